/*
 * Loads OCV model data from files into JsonDeviceModel instances and writes edits back. The shared
 * model_info.ocv file in a model directory, or a per-model "<name>_model_info.ocv" file, is read
 * and parsed. When that file is missing, the database wrapper from V510Machine is first asked to
 * convert into it, and the file is checked again. Link removal loads the shared file, edits it
 * through JsonDeviceModel.RemoveOCVLink, rewrites it and can also save the removed device as a
 * backup.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalbeRex.Algorithm.Data;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Utilities;
using RalbeRex.Application;

namespace RalbeRex.Algorithm.JsonLibrary
{
    public static class JsonOCVDeserializer
    {
        /// <summary>
        /// Returns false when the file is still missing after the conversion attempt, or is empty;
        /// model_info is filled only on true. Invalid JSON throws from BuildParameter.
        /// </summary>
        public static bool InitializeModelInfo(string dir_path, JsonDeviceModel model_info)
        {
            string path = Path.Combine(dir_path, "model_info.ocv");
            if (!File.Exists(path))
            {
                V510Machine.Instance.GetV510ComWrapper().Database().ConvertToModelInfoOCV(dir_path);
            }
            if (!File.Exists(path))
            {
                return false;
            }
            string raw_content = File.ReadAllText(path);
            if (!string.IsNullOrEmpty(raw_content))
            {
                model_info.BuildParameter(raw_content);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses ocv_model_data directly without touching the disk; null or empty data leaves
        /// model_info untouched and returns false.
        /// </summary>
        public static bool InitializeModelInfo(string dir_path, string model_name, string ocv_model_data, JsonDeviceModel model_info)
        {   
            if (!string.IsNullOrEmpty(ocv_model_data))
            {
                model_info.BuildParameter(ocv_model_data);
                return true;
            }
            return false;
        }

        /// <summary>
        /// For model "A" the file is "A_model_info.ocv". When it is absent, conversion is tried
        /// only if "A.infoOCV" exists; otherwise false comes back at once.
        /// </summary>
        public static bool InitializeSingleModelInfo(string dir_path, string model_name, JsonDeviceModel model_info)
        {
            string path = Path.Combine(dir_path, model_name + "_model_info.ocv");
            if (!File.Exists(path))
            {
                /*fall back to v3 ocvs*/
                string path2 = Path.Combine(dir_path, model_name + ".infoOCV");
                if (!File.Exists(path2))
                {
                    return false;
                }
                V510Machine.Instance.GetV510ComWrapper().Database().ConvertToModelInfoOCVForSingleOCV(dir_path, model_name);
            }
            if (!File.Exists(path))
            {
                return false;
            }
            string raw_content = File.ReadAllText(path);
            if (!string.IsNullOrEmpty(raw_content))
            {
                model_info.BuildParameter(raw_content);
                return true;
            }
            return false;
        }

        /// <summary>
        /// ocvs is replaced with one model per "device" item only on success; on failure the
        /// caller's list is left as passed.
        /// </summary>
        public static bool GetAllOCVInModelInfo(string dir_path, ref List<JsonDeviceModel> ocvs)
        {
            JsonDeviceModel model = new JsonDeviceModel(eTypeOfDevice.None);
            if (InitializeModelInfo(dir_path, model))
            {                
                ocvs = model.GetModelListByKey("device");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads model_info.ocv without any conversion and hands back its first "device" item, or
        /// an empty model when there is none.
        /// </summary>
        public static bool GetBackupOCVInfo(string dir_path, ref JsonDeviceModel ocv, string model_name)
        {
            JsonDeviceModel model = new JsonDeviceModel(eTypeOfDevice.None);
            string path = Path.Combine(dir_path, "model_info.ocv");
            if (!File.Exists(path))
            {
                return false;
            }
            string raw_content = File.ReadAllText(path);
            if (!string.IsNullOrEmpty(raw_content))
            {
                model.BuildParameter(raw_content);
                ocv = model.GetModelByKey("device[0]");
                return true;
            }
            return false;
        }

        /// <summary>
        /// The shared file is rewritten even when no link matched. With isBackUp, the removed
        /// device is saved wrapped in a "device" array at save_path, or an empty object when
        /// nothing matched. Path.Combine resolves save_path against dir_path unless save_path is
        /// absolute.
        /// </summary>
        public static void RemoveOCVLinkFromModelInfo(string dir_path, string save_path, string part_number, int assign_type, string model_name, bool isBackUp, bool remove_model_if_no_link)
        {
            JsonDeviceModel model = new JsonDeviceModel(eTypeOfDevice.OCV);
            if (InitializeModelInfo(dir_path, model))
            {
                JsonDeviceModel jmodel = model.RemoveOCVLink(model_name, part_number, assign_type, remove_model_if_no_link);
                File.WriteAllText(Path.Combine(dir_path, "model_info.ocv"), model.ToJSON());
                if (isBackUp)
                {     
                    File.WriteAllText(Path.Combine(dir_path, save_path), jmodel.ToJSON(true));
                }
            }
        }
    }
}
