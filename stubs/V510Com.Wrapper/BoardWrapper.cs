// Stand-in for the board part of the machine's inspection engine, reached over COM through
// V510ComWrapper.Board(): the template (program) of the board that is loaded.
namespace V510Com.Wrapper
{
    public class BoardWrapper
    {
        private string _boardTemplate = string.Empty;

        public string GetBoardTemplate()
        {
            return _boardTemplate;
        }

        /// <summary>
        /// Set when the engine loads a program (DatabaseWrapper.ReloadCurrentDatabase).
        /// </summary>
        internal void SetBoardTemplate(string programName)
        {
            _boardTemplate = programName ?? string.Empty;
        }
    }
}
