// Stand-in for the algorithm part of the machine's inspection engine, reached over COM through
// V510ComWrapper.Algorithm(). OCV models are devices of the current database (DatabaseWrapper);
// the recognition (DNN) model the program sets is kept and turns the AI option on.
namespace V510Com.Wrapper
{
    public class AlgorithmWrapper
    {
        private readonly DatabaseWrapper _database;
        private string _aiDnnModel = string.Empty;

        internal AlgorithmWrapper(DatabaseWrapper database)
        {
            _database = database;
        }

        public bool IsUOCVModelNameExists(string modelName)
        {
            return _database.HasDevice(modelName);
        }

        public void Set_AiDNNModel(string recognitionMethod)
        {
            _aiDnnModel = recognitionMethod ?? string.Empty;
        }

        /// <summary>
        /// 1 when a recognition model is set, else 0.
        /// </summary>
        public int GetAiEnableButton()
        {
            return string.IsNullOrEmpty(_aiDnnModel) ? 0 : 1;
        }
    }
}
