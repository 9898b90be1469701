/*
 * Static helpers around the V510 COM wrapper singleton that fetch device and OCV parameters as
 * JSON, validate and generate device and OCV model names, and manage OCV model files, logs and the
 * external editor. Each retrieval method asks the wrapper's database for a JSON string and loads
 * it into a JsonDeviceModel through BuildParameter; some overloads also strip nodes with
 * RemoveUnusedNode and wrap the result in a RawJsonDeviceModel. The name helpers query the wrapper
 * for existing names, so their answers depend on the current database. The OCV helpers share a
 * per-database model folder, derived from the current database name, for deleting and checking
 * model files.
 */
using RalbeRex.Algorithm.Data;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Application;
using RalbeRex.Application.Enum;
using RalbeRex.Library;
using RalbeRex.Utilities;
using RalbeRex.V510;
using JlibSystem;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using V510Com.Wrapper;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace RalbeRex.Algorithm
{
    public static class AlgorithmHelper
    {
        #region Algo

        /// <summary>
        ///  Get the parameters for algorithm
        /// </summary>
        public static bool RetrieveDeviceParametersByDevice(string device_name, ref RawJsonDeviceModel raw_device_model, ref JsonDeviceModel device_model)
        {
            // Fails early on a blank name or a null output model, because the model is filled in
            // place rather than created here.
            if (string.IsNullOrWhiteSpace(device_name)) { return false; }
            if (device_model == null) { return false; }
            string parameters = string.Empty;
            // The single-entry list {-1} is passed as the attribute filter; the other retrieval
            // methods use the same list as their default.
            V510Machine.Instance.GetV510ComWrapper().Database().GetDeviceOfCurrentDatabase(device_name, new List<int>() { -1 }, ref parameters);
            if (string.IsNullOrEmpty(parameters)) { return false; }
            device_model.BuildParameter(parameters);
            // RemoveUnusedNode returns the pruned JSON as a string, and that string becomes the
            // raw model; an empty result is treated as failure.
            parameters = device_model.RemoveUnusedNode();
            if (string.IsNullOrWhiteSpace(parameters)) { return false; }
            raw_device_model = new RawJsonDeviceModel(parameters);

            return true;
        }

        /// <summary>
        /// Get the algo parameters of a device
        /// </summary>
        /// <param name="deviceName">The device name</param>
        /// <param name="databaseName">The database name</param>
        /// <param name="parameters">Algo attributes</param>
        /// <returns>Model JSON</returns>
        public static JsonDeviceModel RetrieveDeviceParametersByDevice(
            string deviceName, string databaseName, List<int> parameters = null)
        {
            // Default
            JsonDeviceModel model = new JsonDeviceModel(eTypeOfDevice.None);

            // A null filter is replaced with the default {-1} list before the database call.
            if (parameters == null) { parameters = new List<int>() { -1 }; }

            // With a blank device name no query runs and the empty None-typed model is returned,
            // whereas an empty reply from the database returns null; callers must handle both.
            if (!string.IsNullOrWhiteSpace(deviceName))
            {
                string deviceParameters = string.Empty;
                V510Machine.Instance.GetV510ComWrapper().Database()
                              .GetDeviceOfGivenDatabase(databaseName, deviceName, parameters, ref deviceParameters);

                if (string.IsNullOrEmpty(deviceParameters)) { return null; }

                model.BuildParameter(deviceParameters);
            }

            return model;
        }

        /// <summary>
        /// Get the algo parameters of a device
        /// </summary>
        /// <param name="model">The json device model</param>
        /// <param name="deviceName">The device name</param>
        /// <param name="databaseName">The database name</param>
        /// <param name="parameters">Algo attributes</param>
        /// <returns>Model JSON</returns>
        public static bool RetrieveDeviceParametersByDevice(
            ref JsonDeviceModel model, string deviceName, string databaseName, List<int> parameters = null)
        {
            // Default
            model = new JsonDeviceModel(eTypeOfDevice.None);

            // The caller's model has already been replaced with a new None-typed model, so it is
            // overwritten even when this method returns false.
            if (parameters == null) { parameters = new List<int>() { -1 }; }

            if (!string.IsNullOrWhiteSpace(deviceName))
            {
                string deviceParameters = string.Empty;
                V510Machine.Instance.GetV510ComWrapper().Database()
                              .GetDeviceOfGivenDatabase(databaseName, deviceName, parameters, ref deviceParameters);

                // An empty database reply returns false, leaving the caller with the empty default
                // model.
                if (string.IsNullOrEmpty(deviceParameters)) { return false; }

                model.BuildParameter(deviceParameters);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Get the algo parameters of a database
        /// </summary>
        /// <param name="databaseName">The database name</param>
        /// <param name="isForceReload">Force Reload Database</param>
        /// <param name="parameters">Algo attributes</param>
        /// <returns>Model JSON</returns>
        public static JsonDeviceModel RetrieveDeviceParametersByDatabase(
            string databaseName, bool isForceReload = false, List<int> parameters = null)
        {
            JsonDeviceModel model = new JsonDeviceModel(eTypeOfDevice.None);

            if (parameters == null) { parameters = new List<int>() { -1 }; }

            string deviceParameters = string.Empty;
            // isForceReload is passed straight through to the wrapper, and the reply is loaded
            // without an emptiness check, unlike the per-device overloads.
            V510Machine.Instance.GetV510ComWrapper().Database()
                          .GetAllDevicesOfGivenDatabase(databaseName, parameters, ref deviceParameters, isForceReload);

            model.BuildParameter(deviceParameters);

            return model;

        }


        #endregion Algo


        #region OCV

        /// <summary>
        ///  Get OCV Models 
        /// </summary>
        public static bool RetrieveOCVParametersByOCVModel(string ref_des, string part_number, ref RawJsonDeviceModel raw_ocv_model, ref JsonDeviceModel ocv_model)
        {
            // Both the designator and the part number must be non-blank, and the output model must
            // already exist because it is filled in place.
            if (string.IsNullOrWhiteSpace(ref_des)) { return false; }
            if (string.IsNullOrWhiteSpace(part_number)) { return false; }
            if (ocv_model == null) { return false; }

            string parameters = string.Empty;
            V510Machine.Instance.GetV510ComWrapper().Database().GetOCVDevicesOfCurrentDatabase(ref_des, part_number, ref parameters);

            // BuildParameter runs on whatever string comes back; emptiness is judged only after
            // RemoveUnusedNode has pruned the model.
            ocv_model.BuildParameter(parameters);
            parameters = ocv_model.RemoveUnusedNode();
            if (string.IsNullOrWhiteSpace(parameters)) { return false; }
            raw_ocv_model = new RawJsonDeviceModel(parameters);

            return true;
        }

        /// <summary>
        /// Get the OCV model parameters of a given database
        /// </summary>
        /// <param name="databaseName">The database name</param>
        /// <param name="ref_des">Current ref_des is selected (default: "")</param>
        /// <param name="part_number">Current part_number is selected (default: "")</param>
        /// <returns>Model JSON</returns>
        public static JsonDeviceModel RetrieveOCVParametersByOCVModelOfGivenDatabase(string databaseName,
                                                                                     string ref_des = "",
                                                                                     string part_number = "")
        {
            string parameters = string.Empty;
            JsonDeviceModel model = new JsonDeviceModel(eTypeOfDevice.None);

            // The default empty designator and part number are passed on as they are, leaving the
            // selection to the wrapper.
            V510Machine.Instance.GetV510ComWrapper().Database()
                          .GetOCVDevicesOfGivenDatabase(databaseName, ref_des, part_number, ref parameters);

            model.BuildParameter(parameters);

            return model;
        }

        /// <summary>
        /// Get a OCV model by its name
        /// </summary>
        public static bool RetrieveOCVModelFromJson(JsonDeviceModel root, string model_name, ref JsonDeviceModel parameters)
        {
            if (root == null) { return false; }
            if (string.IsNullOrWhiteSpace(model_name)) { return false; }

            // Runs a JSONPath filter over the "device" array, keeping entries whose id equals
            // model_name; for "oabc" the query is $.device[?(@.id == 'oabc')].
            parameters = root.GetModelByKey(
                "$.device[?(@.id == '" + model_name + "')]"
            );

            // A match is reported only when the returned model holds at least one parameter node.
            return parameters.json_parameter.Count > 0;
        }

        /// <summary>
        /// Writes the whole device back to the current database, serialised without the device tag.
        /// </summary>
        public static bool SetDevice(JsonDeviceModel device_model)
        {
            if (device_model == null) { return false; }

            V510Machine.Instance.GetV510ComWrapper().Database().SetCompleteDeviceOfCurrentDatabase(device_model.ToJSON(false));
            return true;
        }

        /// <summary>
        /// Same as SetDevice but uses the database's update call, and lets the caller choose
        /// whether ToJSON adds the device tag.
        /// </summary>
        public static bool UpdateDevice(JsonDeviceModel device_model, bool needToAddDeviceTag = false)
        {
            if (device_model == null) { return false; }

            V510Machine.Instance.GetV510ComWrapper().Database().UpdateDeviceOfCurrentDatabase(device_model.ToJSON(needToAddDeviceTag));
            return true;
        }

        #endregion OCV

        #region General

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, putting an identifier
        /// string in errorMsg and its values in msgParams. On success both stay empty. Example:
        /// "c1-a_" with algoType 'c' passes the length, first-digit, character-set, prefix and
        /// maximum-length checks, then fails on its trailing underscore.
        /// </summary>
        public static bool IsValidAlgorithmName(string algoName, char algoType,
                                                out string errorMsg, out object[] msgParams,
                                                bool is_algo = true)
        {
            msgParams = new object[0];
            errorMsg = "";

            // at least one char
            if (algoName.Length <= 1)
            {
                errorMsg = "dev_name_at_least_1_char_alert";
                return false;
            }

            // starting with char
            int number;
            // Parses only the first character, so any name beginning with a digit 0 to 9 is
            // rejected here.
            bool isNumber = Int32.TryParse(algoName[0].ToString(), out number);
            if (isNumber)
            {
                errorMsg = "dev_name_start_with_numeric_alert";
                return false;
            }

            // acceptable char
            string validCharacters = "^[a-zA-Z0-9-_]*$";
            // The pattern is anchored at both ends, so every character must belong to the class,
            // not just one.
            if (!JlibRegex.IsExist(algoName, validCharacters))
            {
                errorMsg = "dev_name_contain_alert";
                msgParams = new object[] { "a-z 0-9 - _" };
                return false;
            }

            // starting character
            if (algoName[0] != algoType)
            {
                // The OCV message for 'o' takes no parameters, while the general message reports
                // the expected and actual first characters.
                if (algoType == 'o')
                {
                    errorMsg = "dev_name_ocv_fail_convert_alert";
                }
                else
                {
                    errorMsg = "dev_name_fail_convert_alert";
                    msgParams = new object[] { algoType, algoName[0] };
                }
                return false;
            }

            // max size used
            if (algoName.Length > AlgorithmGlobal.MAX_DEVICENAME_LENGTH)
            {
                errorMsg = "dev_name_exceeds_char_alert";
                msgParams = new object[] { AlgorithmGlobal.MAX_DEVICENAME_LENGTH, algoName.Length };
                return false;
            }

            // last character
            if (algoName[algoName.Length - 1] == '-' || algoName[algoName.Length - 1] == '_')
            {
                errorMsg = "dev_name_end_with_alert";
                msgParams = new object[] { "- _" };
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if a algoName exists in the datababase
        /// </summary>
        /// <param name="algoName">Name of the algorithm</param>
        /// <returns></returns>
        public static bool IsAlgoNameExist(string algoName)
        {
            try
            {
                // -999 is a sentinel; any index of zero or more returned by the lookup means the
                // name is taken.
                int device_index = -999;
                V510ComWrapper v510Wrapper = V510Machine.Instance.V510ComWrapper;
                v510Wrapper.Database().GetDeviceIDByName(algoName, ref device_index);

                if (device_index >= 0) { return true; }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Check if the OCV name already exists or not
        /// </summary>
        /// <param name="ocvName">Name of the OCV model</param>
        public static bool IsOCVNameExist(string ocvName)
        {
            try
            {
                // The name is lowercased before the lookup, matching GenerateDefaultAlgoName,
                // which lowercases the names it produces.
                return V510Machine.Instance.GetV510ComWrapper().Algorithm().IsUOCVModelNameExists(ocvName.ToLower());
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsOCVNameHasReference(string part_number, string ocvName)
        {
            try
            {
                bool isHasReference = false;
                // Both strings are passed by reference to the wrapper; the reassigned values stay
                // local to this method.
                V510Machine.Instance.GetV510ComWrapper().GPMModelDatabase().IsExistingReference(ref part_number, ref ocvName, ref isHasReference);
                return isHasReference;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Check if the device type is supported
        /// </summary>
        public static bool IsSupportedDeviceType(string device_type)
        {
            if (string.IsNullOrWhiteSpace(device_type)) { return false; }

            string suportedDeviceType = "scrub";
            // Takes the lowercase first character of the type and tests whether it appears
            // anywhere in the string; "C..." passes because 'c' is in it, and "x..." fails.
            return suportedDeviceType.Contains(device_type.ToLower()[0]);
        }

        /// <summary>
        /// Generate default device name based on the algo type, the default txt
        /// and the board name from the simulator.
        /// </summary>
        public static bool GenerateDefaultAlgoName(char algoType, string defaultText,
                                                   out string algoName,
                                                   bool is_algo = true)
        {
            algoName = string.Empty;

            // A null character means no prefix, so no name is generated.
            if (algoType == '\0') { return false; }

            algoName = algoType + defaultText;
            if (algoName.Length >= AlgorithmGlobal.MAX_DEVICENAME_LENGTH)
            {
                // Max length is "FIXED_MAXSIZE(64)-1"
                algoName = algoName.Substring(0, 61);
            }

            // Invalid char
            string invalidCharacters = "[^a-zA-Z0-9-_]+";
            // Characters outside the allowed class, such as spaces, are removed, then the name is
            // lowercased.
            string newAlgoName = JlibRegex.Replace(algoName, invalidCharacters, string.Empty);
            newAlgoName = newAlgoName.ToLower();

            // Attached digit
            int num = 0;
            int available = 100;
            bool isExist = false;
            // Strips trailing '-' and '_' one at a time while at least two characters remain,
            // because IsValidAlgorithmName rejects names ending in either.
            for (; newAlgoName.Length >= 2 && (newAlgoName[newAlgoName.Length - 1] == '_' || newAlgoName[newAlgoName.Length - 1] == '-'); newAlgoName = newAlgoName.Remove(newAlgoName.Length - 1))
            {
            }

            do
            {
                // When the base, the dash and the counter digits would reach the maximum, the base
                // is cut to 61 minus the digit count; for num 12 the base becomes 59 characters
                // and "-12" brings it to 62.
                if (newAlgoName.Length + num.ToString().Length + 1 >= AlgorithmGlobal.MAX_DEVICENAME_LENGTH)
                {
                    int length = 61 - num.ToString().Length;
                    newAlgoName = newAlgoName.Substring(0, length);
                }

                // The first attempt (num 0) uses the bare name; later attempts add "-num".
                if (num > 0)
                {
                    algoName = string.Format("{0}-{1}", newAlgoName, num);
                }
                else
                {
                    algoName = newAlgoName;
                }

                num++;
                available--;

                // is_algo selects which store is checked: the device database or the OCV model
                // names.
                if (is_algo)
                {
                    isExist = IsAlgoNameExist(algoName);
                }
                else
                {
                    isExist = IsOCVNameExist(algoName);
                }

            } while (available > 0 && isExist != false);

            // Found an available key?
            if (available != 0)
            {
                if (algoName.Length >= AlgorithmGlobal.MAX_DEVICENAME_LENGTH)  // cover legacy names
                {
                    algoName = algoName.Substring(0, 62);
                }
                return true;
            }

            // No available key, default
            algoName = algoType + defaultText;

            return false;
        }

        /// <summary>
        ///  Validate OCV model name
        /// </summary>
        public static bool ValidateOCVModel(string model_name, string designator, out string error_msg, out object[] msg_params)
        {
            error_msg = string.Empty;

            // Uses 'o' as the required first character. If this check passes, msg_params stays the
            // empty array it set, so the later failures report no parameters.
            if (!IsValidAlgorithmName(model_name, 'o', out error_msg, out msg_params, false)) { return false; }

            if (IsOCVNameExist(model_name))
            {
                error_msg = "ocv_already_exists_alert";
                return false;
            }

            // OCV Model is already assigned
            if (IsOCVNameHasReference(designator, model_name))
            {
                error_msg = "ocv_already_assigned_alert";
                return false;
            }
            return true;

        }

        /// <summary>
        /// Writes an action log for an OCV model, but only when the registry value Enable under the
        /// AI_OCV key is 1. A missing value is created as 0, so logging stays off until it is set.
        /// </summary>
        public static void AppendOCVLogForVOne(string model_name, ApplicationEnum.EOCVaction action, bool loopDesignator = false)
        {
            string subKey = @"Software\Wow6432Node\AI_OCV";
            string keyName = "Enable";
            int value = 0;

            if (!RegistryManager.ReadValue(subKey, keyName, 0, out value))
            {
                RegistryManager.WriteValue(subKey, keyName, 0, RegistryValueKind.DWord);
            }

            if (value != 1) { return; }

            V510ComWrapper wrapper = V510Machine.Instance.GetV510ComWrapper();
            string currentBoardName = wrapper.Board().GetBoardTemplate();

            // Logs go to a per-board folder named after the current board template.
            string folderPath = @"c:\cpi\ocv\models\" + currentBoardName + @"\AI_OCV";

            // Each call writes a new file named day-month-year-hour-minute-second-hundredths; the
            // writer opens with append false, so an existing file of that name would be replaced.
            string timeNow = DateTime.Now.ToString("ddMMyyyyHHmmssff") + ".log";
            string filePath = folderPath + @"\" + timeNow;

            string strAction = EnumManager.GetDescription(action, false);

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // For a creation event nothing is logged unless the GPM model database already holds
            // the model name.
            if (action == ApplicationEnum.EOCVaction.OnCreateOCVModel)
            {
                bool isExist = false;
                wrapper.GPMModelDatabase().IsModelNameExists(model_name, ref isExist);

                if (!isExist)
                {
                    return;
                }
            }

            // In loop mode one line is written per designator that references the model, taken
            // from the GPM database; creation events always use the single-designator branch.
            if (loopDesignator && action != ApplicationEnum.EOCVaction.OnCreateOCVModel)
            {
                List<string> listModel = new List<string>();
                List<string> listDesignator = new List<string>();
                wrapper.GPMModelDatabase().GetInfoFromModelName(model_name, ref listModel, ref listDesignator, ref listModel);

                using (var writer = new StreamWriter(filePath, false))
                {
                    foreach (var item in listDesignator)
                    {
                        writer.WriteLine(string.Format("{0} {1} {2}", strAction, model_name, item));
                    }
                }
            }
            else
            {
                string szDesignator = string.Empty; // Designator
                string szTemp = string.Empty;
                // Only the designator output is used here; the other reference outputs all share
                // one scratch variable.
                wrapper.Database().GetCurrentData(ref szTemp, ref szDesignator, ref szTemp, ref szTemp, ref szTemp);

                using (var writer = new StreamWriter(filePath, false))
                {
                    writer.WriteLine(string.Format("{0} {1} {2}", strAction, model_name, szDesignator));
                }
            }
        }

        /// <summary>
        /// Draw OCV log err/success to backup file
        /// </summary>
        /// <param name="model_name">OCV Model Name</param>
        /// <param name="designator_type">Type of designator</param>
        /// <param name="designator">Designator</param>
        /// <param name="status">Assign OCV/Erase OCV</param>
        public static void AppendOCVStatusToBackupFile(string model_name, string designator_type, string designator, string status)
        {
            // Appends one status line to a backup file named after the current database, with '/'
            // turned into '\' so the name works as a relative path under c:\cpi\ocv\.
            string strLogStatus = string.Empty;
            string backupTempPath = @"c:\cpi\ocv\";
            string backupTempPathCad = @"c:\cpi\ocv\cad";
            string backupTempPathData = @"c:\cpi\ocv\data";
            string backupTemp2LogOCVStatus = string.Empty;
            string algoName = V510Machine.Instance.GetV510ComWrapper().Database().GetCurrentDatabaseName();
            algoName = algoName.Replace('/', '\\');
            backupTemp2LogOCVStatus = backupTempPath + algoName;

            // The status text is built only when designator_type equals "PartNumber"; for any
            // other value an empty line is appended.
            if (designator_type.Equals("PartNumber"))
            {
                strLogStatus = status + " " + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss tt") + "-<OCV[" + model_name + "]> <Model[" + model_name + "]> <Designator[" + designator + "]> <Type[1]>";
            }

            // Creates the root folder and, depending on whether the database name starts with cad\
            // or data\, the matching subfolder, so the StreamWriter can create the file.
            if (!Directory.Exists(backupTempPath))
            {
                // create folder if not exists
                Directory.CreateDirectory(backupTempPath);

                if (algoName.StartsWith(@"cad\"))
                {
                    Directory.CreateDirectory(backupTempPathCad);
                }
                else if (algoName.StartsWith(@"data\"))
                {
                    Directory.CreateDirectory(backupTempPathData);
                }
            }
            else if (algoName.StartsWith(@"cad\") && !Directory.Exists(backupTempPathCad))
            {
                Directory.CreateDirectory(backupTempPathCad);
            }
            else if (algoName.StartsWith(@"data\") && !Directory.Exists(backupTempPathData))
            {
                Directory.CreateDirectory(backupTempPathData);
            }

            //result directory setting
            using (var writer = new StreamWriter(backupTemp2LogOCVStatus, true))
            {
                writer.WriteLine(strLogStatus);
            }

        }

        /// <summary>
        /// Erases OCV Model from V510
        /// </summary>
        /// <param name="model_name">OCV model name</param>
        public static void DeleteOCVModel(string model_name)
        {
            try
            {
                V510ComWrapper wrapper = V510Machine.Instance.GetV510ComWrapper();

                AppendOCVLogForVOne(model_name, ApplicationEnum.EOCVaction.OnEraseOCVModel, true);

                List<string> listModel = new List<string>();
                List<string> listDesignator = new List<string>();
                List<string> listPartNo = new List<string>();

                wrapper.GPMModelDatabase().GetInfoFromModelName(model_name, ref listModel, ref listDesignator, ref listPartNo);

                // Indexes all three lists with i, so the wrapper is expected to return lists of
                // equal length.
                for (int i = 0; i < listModel.Count; i++)
                {
                    wrapper.GPMModelDatabase().RemoveModelReference(listModel[i], listDesignator[i]);

                    // The part number from listPartNo is passed as designator_type, so the backup
                    // line is filled only when that value is "PartNumber".
                    AppendOCVStatusToBackupFile(listModel[i], listPartNo[i], listDesignator[i], "Erase OCV ");
                }

                // Remove Model from algo
                wrapper.Database().DeleteDeviceType(ref model_name);

                //OCV Model file Searching filePath
                string rootFolder = @"c:\cpi\data\ocv\Models\";
                string serial = string.Empty;
                // The folder name comes from the last '/' segment of the database name up to its
                // first dot; "cad/board1.db" gives "board1".
                string algoName = V510Machine.Instance.GetV510ComWrapper().Database().GetCurrentDatabaseName();
                algoName = algoName.Split('/').Last();
                algoName = algoName.Split('.').First();

                serial = rootFolder + algoName;

                // Deletes the model file for each valid OCV extension, skipping any that do not
                // exist.
                foreach (string ext in LibraryViewModel.OCV_MODEL_VALID_EXTENSIONS)
                {
                    string filePath = serial + @"\" + model_name + ext;

                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }
        }

        /// <summary>
        /// Checks for one model file with the given extension, using the same folder derivation as
        /// DeleteOCVModel; errors are shown, logged and reported as false.
        /// </summary>
        public static bool IsOCVModelFileExists(string model_name, string extension)
        {
            try
            {
                //OCV Model file Searching filePath
                string rootFolder = @"c:\cpi\data\ocv\Models\";
                string serial = string.Empty;
                string algoName = V510Machine.Instance.GetV510ComWrapper().Database().GetCurrentDatabaseName();
                algoName = algoName.Split('/').Last();
                algoName = algoName.Split('.').First();

                serial = rootFolder + algoName;

                string filePath = serial + @"\" + model_name + extension;

                return File.Exists(filePath);

            }
            catch (Exception ex)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the camera ports from GPM shared memory, sets the recognition method, reads the AI
        /// enable flag, then runs the editor executable and blocks until it exits.
        /// </summary>
        private static bool LaunchEOCV(string model_name, string model_path, int orientation)
        {
            string eOCVExe = @"eOCVGUI.exe";
            string recog_method = @"aiocr";

            int camera1_port = 0;
            int camera2_port = 0;

            int repeat = 0;
            int isDNNEnable = 0;

            V510ComWrapper wrapper = V510Machine.Instance.GetV510ComWrapper();

            //get GPM EOCV port
            wrapper.GPMModelDatabase().UpdateGPMSharedMemory(ref camera1_port, ref camera2_port, ref repeat);
            wrapper.Algorithm().Set_AiDNNModel(recog_method);
            isDNNEnable = wrapper.Algorithm().GetAiEnableButton();

            string argument = string.Empty;
            string curDir = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory normally ends with a separator, so GetDirectoryName returns that same
            // directory without it, and the executable path joins it with a single backslash.
            string appDir = Path.GetDirectoryName(curDir);
            // Arguments are space-separated: model path plus name, camera 1 port, camera 2 port,
            // orientation and the AI flag. A path containing spaces would split into several
            // arguments.
            argument = model_path + model_name + " " + camera1_port + " " + camera2_port + " " + orientation + " " + isDNNEnable;

            try
            {
                Process eocvProcess = new Process();
                eocvProcess.StartInfo.FileName = appDir + @"\" + eOCVExe;
                eocvProcess.StartInfo.Arguments = argument;
                eocvProcess.EnableRaisingEvents = true;
                eocvProcess.Start();
                eocvProcess.WaitForExit();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Selects the model in the GPM database before launching, so the editor and the reload
        /// refer to the same model.
        /// </summary>
        public static bool LaunchOCVEditor(string model_name, int orientation)
        {
            string algoName = string.Empty;
            V510ComWrapper wrapper = V510Machine.Instance.GetV510ComWrapper();
            wrapper.GPMModelDatabase().SetCurrentOCVModel(model_name);
            RalbeRex.V510.V510Database.Instance.GetDatabaseName(wrapper.Database().GetCurrentDatabaseName(), out algoName);
            // Models live in a folder named after the database name resolved by V510Database.
            string modelPath = @"C:\cpi\data\OCV\models\" + algoName + @"\";

            if (LaunchEOCV(model_name, modelPath, orientation))
            {
                // Model data is reloaded only after the editor has exited normally, so changes
                // saved in the editor are picked up.
                wrapper.GPMModelDatabase().ReloadDataForOCV(model_name);
                return true;
            }
            return false;
        }

        #endregion General


        #region Others

        /// <summary>
        /// Renames the device by setting the id of the first entry in the "device" array, the same
        /// field RetrieveOCVModelFromJson matches on; the model must already have a non-empty
        /// "device" array.
        /// </summary>
        public static void ChangeDeviceType(JsonDeviceModel jsonDeviceModel, string newDeviceType)
        {
            JArray algorithm = jsonDeviceModel.json_parameter["device"] as JArray;
            algorithm.First["id"] = newDeviceType;
        }

        #endregion Others





        #region Temporary

        /// <summary>
        /// Pass-through to the database's revert of changes on the current database.
        /// </summary>
        public static void RevertModificationOnCurrentDatabase()
        {
            V510Machine.Instance.GetV510ComWrapper().Database().RevertModificationOnCurrentDatabase();
        }

        /// <summary>
        /// Pass-through that discards the database's temporary copy kept for reverting.
        /// </summary>
        public static void ClearTempCopyForRevertModification()
        {
            V510Machine.Instance.GetV510ComWrapper().Database().ClearTempCopyForRevertModification();
        }

        #endregion


    }
}
