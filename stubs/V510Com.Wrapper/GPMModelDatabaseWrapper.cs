// Stand-in for the GPM (pattern-matching) model database of the machine's inspection engine,
// reached over COM through V510ComWrapper.GPMModelDatabase(). A model exists when the current
// database holds its OCV device (DatabaseWrapper). The stand-in keeps no model files and no
// references from designators to models, so those answers are empty and the values passed in stay.
using System.Collections.Generic;

namespace V510Com.Wrapper
{
    public class GPMModelDatabaseWrapper
    {
        private readonly DatabaseWrapper _database;

        internal GPMModelDatabaseWrapper(DatabaseWrapper database)
        {
            _database = database;
        }

        public void IsModelNameExists(string modelName, ref bool isExist)
        {
            isExist = _database.HasDevice(modelName);
        }

        public void IsExistingReference(ref string designator, ref string modelName, ref bool hasReference)
        {
        }

        public void GetInfoFromModelName(string modelName, ref List<string> models, ref List<string> designators, ref List<string> designatorTypes)
        {
        }

        public void RemoveModelReference(string modelName, string designator)
        {
        }

        /// <summary>
        /// The ports of the cameras' OCV service and its repeat count; no service runs here.
        /// </summary>
        public void UpdateGPMSharedMemory(ref int camera1Port, ref int camera2Port, ref int repeat)
        {
        }

        /// <summary>
        /// The model that the engine's OCV editor opens next; the stand-in has no editor.
        /// </summary>
        public void SetCurrentOCVModel(string modelName)
        {
        }

        /// <summary>
        /// The engine reloads the model's files after the editor saved them; the stand-in keeps none.
        /// </summary>
        public void ReloadDataForOCV(string modelName)
        {
        }
    }
}
