/*
 * Turns device records from an algorithm database, or part library JSON, into DeviceInfo,
 * PartLibraryDeviceInfo and LibraryAlgorithmViewModel objects. It also fills fixed-position string
 * rows of inspection settings, and writes part library devices back out as JSON. Database reads go
 * through AlgorithmHelper with a list of extra parameter ids. The root model it returns keeps
 * devices under a "device" list, whose first entry is addressed as "device[0]". The CRB, S and U
 * readers fill caller-owned paramsVal arrays slot by slot using the string constants below. All
 * three share _GetOCV to count enabled OCV devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.Algorithm.JsonLibrary
{
    using System.Diagnostics.CodeAnalysis;
    using Application.GeneralViewModel;
    using Enum;
    using Library;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PartLibrary;
    using V510;

    /// <summary>
    /// Holds no fields besides the constants below, so results leave only through return values,
    /// ref arguments or objects the caller passes in.
    /// </summary>
    public static class JsonDatabaseDeserializer
    {
        /// <summary>
        /// Cell values written into paramsVal rows. ON_RESULT is also compared against inside the U
        /// reader to decide whether an enabled check has extra parameters to read.
        /// </summary>
        public const string ON_RESULT = "ON";
        public const string OFF_RESULT = "OFF";
        /// <summary>
        /// Marks a check that is disabled, gated off or absent. Disabled checks get this value in
        /// places where OFF_RESULT is not used.
        /// </summary>
        public const string NO_RESULT = "-";
        public const string ZERO_RESULT = "0";
        /// <summary>
        /// Written upper-cased, as "2D", into CRB slot 9 when the 3D main switch is off.
        /// </summary>
        public const string TWO_DIMENSION_RESULT = "2d";

        /// <summary>
        /// Deserialize Json Database model definition specific for JobFile device name part
        /// </summary>
        public static List<DeviceInfo> DeserializeJsonDatabase(string databaseName)
        {
            var returnResult = new List<DeviceInfo>();
            // Extra parameter ids requested on top of the base device data. Both
            // DeserializeInfoForDeviceInfo overloads use the same set, so single-device reads see
            // the same fields as this bulk read.
            var extraParameters = new List<int>
                                      {
                                          35,
                                          36,
                                          41,
                                          1
                                      };

            // Requests the whole database's device list with the false flag and the id list above.
            // The part library overload below passes true and no list instead.
            List<JsonDeviceModel> jsonDeviceModels = AlgorithmHelper.RetrieveDeviceParametersByDatabase(databaseName, false, extraParameters).GetModelListByKey("device");

            foreach (var jsonDeviceModel in jsonDeviceModels)
            {
                // _GetBasicInfoForDeviceInfo returns null only for a null model, so the result has
                // one DeviceInfo per entry, in list order, and an empty device list gives an empty
                // result.
                returnResult.Add(_GetBasicInfoForDeviceInfo(jsonDeviceModel));
            }

            return returnResult;
        }

        public static void DeserializeJsonDatabase(string databaseName, ref Dictionary<string, PartLibraryDeviceInfo> devices,
                                                   ref Dictionary<Tuple<eUserType, string>, UserAndDeviceMap> userMap)
        {
            // Both ref arguments are replaced by fresh dictionaries, so whatever the caller passed
            // in is discarded rather than merged.
            devices = new Dictionary<string, PartLibraryDeviceInfo>();
            userMap = new Dictionary<Tuple<eUserType, string>, UserAndDeviceMap>();

            // Uses the true flag and no extra ids, unlike the DeviceInfo read above.
            List<JsonDeviceModel> jsonDeviceModels = AlgorithmHelper.RetrieveDeviceParametersByDatabase(databaseName, true, null).GetModelListByKey("device");

            foreach (var jsonDeviceModel in jsonDeviceModels)
            {
                var partLibDeviceInfo = _GetBasicInfoForPartLibDeviceInfo(jsonDeviceModel);

                // Dictionary.Add throws ArgumentException when two devices share the same id, so
                // device ids must be unique within the database.
                devices.Add(partLibDeviceInfo.DeviceType, partLibDeviceInfo);

                // fill in user devices mapping (taking consideration that user may exist in more than one device)
                foreach (var user in partLibDeviceInfo.Users)
                {
                    // Links on OCV devices are kept on the device but never enter the map; only
                    // regular user assignments are keyed by type and designator.
                    if (!user.IsOCV)
                    {
                        // The key pairs user type with designator, so the same designator under
                        // two different user types gives two separate entries.
                        Tuple<eUserType, string> tuple = new Tuple<eUserType, string>(user.UserType, user.Designator);

                        if (userMap.ContainsKey(tuple))
                        {
                            UserAndDeviceMap userAndDeviceMap = userMap[tuple];

                            // When a key appears on several devices, the one with the later
                            // modified time wins. For example, a user first seen on a device
                            // modified at 10:00 and again on one modified at 11:00 ends up mapped
                            // to the 11:00 device. Equal times keep the earlier device. Because
                            // the times are nullable, a missing time on either side makes the
                            // comparison false and also keeps the existing entry.
                            if ((userAndDeviceMap.Device.ModificationInfo.modified_datetime < devices[partLibDeviceInfo.DeviceType].ModificationInfo.modified_datetime))
                            {
                                userMap[tuple] = new UserAndDeviceMap(user, devices[partLibDeviceInfo.DeviceType]);
                            }
                        }
                        else
                        {
                            userMap.Add(new Tuple<eUserType, string>(user.UserType, user.Designator), new UserAndDeviceMap(user, devices[partLibDeviceInfo.DeviceType]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deserialize Info specific for DeviceInfo
        /// </summary>
        public static DeviceInfo DeserializeInfoForDeviceInfo(string deviceType, string databaseName)
        {
            // Same extra parameter ids as the bulk DeserializeJsonDatabase read.
            var extraParameters = new List<int>
                                      {
                                          35,
                                          36,
                                          41,
                                          1
                                      };

            JsonDeviceModel jsonRootModel = null;

            // jsonRootModel is only usable after a true result; a false result ends the call with
            // null.
            if (!AlgorithmHelper.RetrieveDeviceParametersByDevice(ref jsonRootModel, deviceType, databaseName, extraParameters))
                return null;

            JsonDeviceModel jsonDeviceModel = null;
            // With an empty device list, jsonDeviceModel stays null and _GetBasicInfoForDeviceInfo
            // turns that into a null return. With several devices, only the first is used.
            if (jsonRootModel.GetModelListByKey("device").Count > 0)
            {
                jsonDeviceModel = jsonRootModel.GetModelListByKey("device").First();
            }

            return _GetBasicInfoForDeviceInfo(jsonDeviceModel);
        }

        /// <summary>
        /// Refreshes an existing DeviceInfo in place instead of returning one. When the device
        /// cannot be fetched or has no device entry, device_info is left as it was.
        /// </summary>
        public static void DeserializeInfoForDeviceInfo(DeviceInfo device_info, string deviceType, string databaseName)
        {
            var extraParameters = new List<int>
                                      {
                                          35,
                                          36,
                                          41,
                                          1
                                      }; 
            
            // This overload returns null instead of a flag on failure. The null check in the next
            // line guards the device list lookup.
            JsonDeviceModel jsonRootModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, databaseName, extraParameters);
            JsonDeviceModel jsonDeviceModel = jsonRootModel != null && jsonRootModel.GetModelListByKey("device").Count > 0 ?
                                             jsonRootModel.GetModelListByKey("device").First() : null;

            _UpdateBasicInfoForDeviceInfo(device_info, jsonRootModel, jsonDeviceModel);
        }

        public static void DeserializeCRBType(string databaseName, string deviceType, List<DeviceInfo> ocvs,
                                          ref string[] paramsVal, ref bool isUsedDevice, ref bool is3DEnabled, ref Dictionary<string, int> ocvThres)
        {
            // Slot 0 is written before the fetch, so even a failed read reports the device type.
            // The array is not reset here, so any slot this method does not reach keeps its
            // incoming value. The array needs at least 20 slots, since slot 19 is written below.
            paramsVal[0] = deviceType;

            // Extra parameter ids for the CRB read; the S and U readers request different lists.
            var extraParameters = new List<int>
                                      {
                                          35,
                                          18,
                                          16,
                                          7,
                                          17,
                                          1,
                                          5,
                                          11,
                                          8,
                                          12
                                      };

            JsonDeviceModel jsonRootModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, databaseName, extraParameters);
            // On a failed fetch, every slot other than 0 and both flags keep the values the caller
            // passed in.
            if (jsonRootModel == null)
                return;

            // Only the first device of the result is examined.
            JsonDeviceModel jsonDeviceModel = jsonRootModel.GetModelByKey("device[0]");

            isUsedDevice = jsonDeviceModel.GetModelListByKey("user").Count > 0; // when there is a user in the algo database, then this device is being used

            // The 3D main switch counts as on only for exactly 1. It decides which slots are
            // filled: the 3D branch writes slots 1, 5, 9 to 14 and 17, while the 2D branch writes
            // only 1, 5 and 9.
            is3DEnabled = jsonDeviceModel.GetValueByKey("ctype_3d[0].mainSwitch3D", 0) == 1;

            if (is3DEnabled)
            {
                // With 3D on, slot 1 holds the component height, which the 2D branch replaces with
                // "-".
                paramsVal[1] = jsonDeviceModel.GetValueByKey("ctype_3d[0].componentHeightMic", 0).ToString();
                // Slot 5 carries the image plane prefixed with "3D_", so plane 2 gives "3D_2". It
                // becomes "-" when the key is absent.
                paramsVal[5] = jsonDeviceModel.ContainsKey("ctype_3d[0].imagePlane3D")
                                   ? "3D_" + jsonDeviceModel.GetValueByKey("ctype_3d[0].imagePlane3D", 0)
                                   : NO_RESULT;
                paramsVal[9] = jsonDeviceModel.GetValueByKey("ctype_3d[0].missingThreshold", 0).ToString();
                paramsVal[10] = jsonDeviceModel.GetValueByKey("ctype_3d[0].billboardThreshold", 0).ToString();
                paramsVal[17] = jsonDeviceModel.GetValueByKey("ctype_3d[0].missingAlternate", 0).ToString();
                // Each of these thresholds is reported only when its own enable flag is set,
                // otherwise "-". The horizontal coplanarity flag counts as set for any value above
                // 0, while the damaged threshold flag needs exactly 1.
                paramsVal[12] = jsonDeviceModel.GetValueByKey("ctype_3d[0].coplanThresholdHorizEnable", 0) > 0
                                    ? jsonDeviceModel.GetValueByKey("ctype_3d[0].coplanThresholdHorizontal", 0).ToString()
                                    : NO_RESULT;
                paramsVal[13] = jsonDeviceModel.GetValueByKey("ctype_3d[0].enableDamagedThreshold", 0) == 1
                                    ? jsonDeviceModel.GetValueByKey("ctype_3d[0].damagedThreshold", 0).ToString()
                                    : NO_RESULT;
                // Any non-zero enableForeign value gives ON; zero or a missing key gives OFF.
                paramsVal[14] = jsonDeviceModel.GetValueByKey("joint_3d[0].enableForeign", 0) != 0 ? ON_RESULT : OFF_RESULT;
                // For device types starting with 'b' that carry info_3d, the vertical threshold is
                // gated by the ctype_3d enable flag; for every other type it is copied without a
                // flag check. First() throws on an empty string, so deviceType must be non-empty
                // when 3D is on.
                if (deviceType.First() == 'b' && jsonDeviceModel.ContainsKey("info_3d"))
                {
                    paramsVal[11] = jsonDeviceModel.GetValueByKey("ctype_3d[0].coplanVerticalEnable", 0) > 0
                                        ? jsonDeviceModel.GetValueByKey("info_3d[0].coplanThresholdVertical", 0).ToString()
                                        : NO_RESULT;
                }
                else
                {
                    // When info_3d is absent, this lookup falls back to 0, so slot 11 reads "0"
                    // rather than "-".
                    paramsVal[11] = jsonDeviceModel.GetValueByKey("info_3d[0].coplanThresholdVertical", 0).ToString();
                }
            }
            else
            {
                paramsVal[1] = NO_RESULT;
                paramsVal[9] = TWO_DIMENSION_RESULT.ToUpper();
                // 2D devices report the colour main mode, prefixed with "2D_", in slot 5 instead
                // of an image plane.
                paramsVal[5] = jsonDeviceModel.ContainsKey("colour[0].colour_main_mode") ? "2D_" + jsonDeviceModel.GetValueByKey("colour[0].colour_main_mode", 0) : NO_RESULT;
            }
            // Body dimensions fill slots 2 and 3 whether or not 3D is enabled.
            paramsVal[2] = jsonDeviceModel.GetValueByKey("body[0].body_len_x", 0).ToString();
            paramsVal[3] = jsonDeviceModel.GetValueByKey("body[0].body_len_y", 0).ToString();
            // Slot 4 is the body diagonal, rounded to the nearest integer and computed from the
            // strings just written to slots 2 and 3. For example, 30 and 40 give the square root
            // of 900 + 1600, which is 50. Slots 2 and 3 must therefore hold integer text when this
            // line runs.
            paramsVal[4] = Convert.ToInt32(Math.Round(Math.Sqrt(Math.Pow(Convert.ToInt32(paramsVal[2]), 2) +
                                                                Math.Pow(Convert.ToInt32(paramsVal[3]), 2)))).ToString();
            // Horizontal threshold goes to slot 6 and vertical to slot 7; the S reader uses the
            // reverse order.
            paramsVal[6] = jsonDeviceModel.GetValueByKey("thresh[0].hor_thr", 0).ToString();
            paramsVal[7] = jsonDeviceModel.GetValueByKey("thresh[0].ver_thr", 0).ToString();
            // Orientation reads OFF only when both base offsets are zero, which includes missing
            // keys through the 0 fallback. Otherwise slot 16 shows the orientation mode number.
            if (jsonDeviceModel.GetValueByKey("orient[0].ori_bx", 0) == 0 &&
                                                    jsonDeviceModel.GetValueByKey("orient[0].ori_by", 0) == 0)
                paramsVal[16] = OFF_RESULT;
            else
                paramsVal[16] = jsonDeviceModel.GetValueByKey("orient[0].ori_mode", 0).ToString();

            // The four processing values listed below suppress the skew threshold and write "-" to
            // slot 8. Any other value, including a missing key read as 0, reports
            // thresh[0].skew_thr.
            switch (jsonDeviceModel.GetValueByKey("cam_data[0].proc_parms_0", 0))
            {
                case 17:
                case 49:
                case 16:
                case 48:
                    paramsVal[8] = NO_RESULT;
                    break;
                default:
                    paramsVal[8] = jsonDeviceModel.GetValueByKey("thresh[0].skew_thr", 0).ToString();
                    break;
            }

            // Slot 18 runs opposite to the flag: a non-zero extra_parms_1 gives OFF. A missing
            // "extra" section, a missing key or a zero value gives ON.
            if (jsonDeviceModel.ContainsKey("extra") && jsonDeviceModel.ContainsKey("extra[0].extra_parms_1") && jsonDeviceModel.GetValueByKey("extra[0].extra_parms_1", 0) != 0)
                paramsVal[18] = JsonDatabaseDeserializer.OFF_RESULT;
            else
                paramsVal[18] = JsonDatabaseDeserializer.ON_RESULT;

            // Only an exact 1 turns slot 19 ON; any other value, including a missing key, gives
            // OFF.
            if (jsonDeviceModel.GetValueByKey("ctype_3d[0].billboard2DExtraFlag", 0) == 1)
                paramsVal[19] = JsonDatabaseDeserializer.ON_RESULT;
            else
                paramsVal[19] = JsonDatabaseDeserializer.OFF_RESULT;

            
            // OCV counting runs only when the caller supplies an OCV list. ocvThres receives
            // whatever match scores _GetOCV finds.
            if (ocvs != null)
            {
                var ocvCounts = 0;
                _GetOCV(databaseName, deviceType, ocvs, ref ocvCounts, ref ocvThres);

                // Slot 15 is written only when at least one OCV is enabled, so with none it keeps
                // its incoming value.
                if (ocvCounts > 0)
                {
                    paramsVal[15] = ocvCounts.ToString();
                }
            }
        }

        public static void DeserializeSType(string databaseName, string deviceType, List<DeviceInfo> ocvs,
                                           ref string[] paramsVal, ref bool isUsedDevice, ref Dictionary<string, int> ocvThres)
        {
            // Slots 1 onward start as "-", then slots 13 and 14 get their own defaults and slot 0
            // gets the device type. Unlike in the CRB reader, a failed fetch therefore still
            // leaves a fully defaulted row. The array needs at least 16 slots.
            _InitializeParamsVal(ref paramsVal);
            paramsVal[14] = OFF_RESULT;
            paramsVal[13] = ZERO_RESULT;
            paramsVal[0] = deviceType;

            // Extra parameter ids for the S read.
            var extraParameters = new List<int>
                                      {
                                          35,
                                          2,
                                          16,
                                          4,
                                          5,
                                          15,
                                          14,
                                          11,
                                          18
                                      };

            JsonDeviceModel jsonRootModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, databaseName, extraParameters);
            if (jsonRootModel == null)
                return;

            JsonDeviceModel jsonDeviceModel = jsonRootModel.GetModelByKey("device[0]");

            isUsedDevice = jsonDeviceModel.GetModelListByKey("user").Count > 0; // when there is a user in the algo database, then this device is being used

            paramsVal[7] = jsonDeviceModel.GetValueByKey("leads[0].lead_pitch", 0).ToString();
            // 3D presence and vertical coplanarity each need their own enable flag. Presence needs
            // exactly 1, while coplanarity counts as on for any value of 1 or more.
            var is3DPresenceEnabled = jsonDeviceModel.GetValueByKey("info_3d[0].enable3DPresence", 0) == 1;
            paramsVal[1] = is3DPresenceEnabled ? jsonDeviceModel.GetValueByKey("info_3d[0].presence3DThreshold", 0).ToString() : NO_RESULT;
            paramsVal[11] = (jsonDeviceModel.GetValueByKey("info_3d[0].enableCoplan", 0)) >= 1 
                ? jsonDeviceModel.GetValueByKey("info_3d[0].coplanThresholdVertical", 0).ToString() : NO_RESULT;

            // Slots 3 to 6 hold the per-side pin counts in the same left, right, top, bottom order
            // as DeserializeNumPinsInfo.
            paramsVal[3] = jsonDeviceModel.GetValueByKey("num_pins[0].pin_info_0", 0).ToString();
            paramsVal[4] = jsonDeviceModel.GetValueByKey("num_pins[0].pin_info_1", 0).ToString();
            paramsVal[5] = jsonDeviceModel.GetValueByKey("num_pins[0].pin_info_2", 0).ToString();
            paramsVal[6] = jsonDeviceModel.GetValueByKey("num_pins[0].pin_info_3", 0).ToString();

            // Slot 2 is the total pin count, summed from the strings in slots 3 to 6; for example,
            // 10, 10, 0 and 0 give "20".
            paramsVal[2] = (Convert.ToInt32(paramsVal[3]) + Convert.ToInt32(paramsVal[4]) +
                                                   Convert.ToInt32(paramsVal[5]) + Convert.ToInt32(paramsVal[6])).ToString();
            // Slot 9 holds the horizontal threshold and slot 8 the vertical one, the reverse of
            // the CRB row's order.
            paramsVal[9] = jsonDeviceModel.GetValueByKey("thresh[0].hor_thr", 0).ToString();
            paramsVal[8] = jsonDeviceModel.GetValueByKey("thresh[0].ver_thr", 0).ToString();
            paramsVal[10] = jsonDeviceModel.GetValueByKey("thresh[0].skew_thr", 0).ToString();
            // Slot 15 is "-" when the 3D main switch is 0 or missing. With 3D on, it is ON for any
            // non-zero enableForeignS and OFF otherwise.
            paramsVal[15] = jsonDeviceModel.GetValueByKey("ctype_3d[0].mainSwitch3D", 0) == 0 ? NO_RESULT : jsonDeviceModel.GetValueByKey("info_3d[0].enableForeignS", 0) != 0 ? ON_RESULT : OFF_RESULT;

            // Bit value 2 of proc_parms_0 decides whether slot 12 is filled; for example, 3 has
            // the bit and 1 does not. With the bit set, General_Parms_0 is used when
            // general_params exists, the fixed text "999" when only location_params exists, and
            // "-" when neither does.
            if (jsonDeviceModel.ContainsKey("cam_data") && (jsonDeviceModel.GetValueByKey("cam_data[0].proc_parms_0", 0) & 2) == 2)
            {
                if (jsonDeviceModel.ContainsKey("general_params"))
                {
                    paramsVal[12] = jsonDeviceModel.GetValueByKey("general_params[0].General_Parms_0", 0).ToString();
                }
                else
                {
                    paramsVal[12] = jsonDeviceModel.ContainsKey("location_params") ? "999" : NO_RESULT;
                }
            }
            else
            {
                paramsVal[12] = NO_RESULT;
            }

            // Orientation reads OFF only when both offset keys are missing. Offsets that are
            // present but zero still show the mode, unlike the value test in the CRB reader.
            if (!jsonDeviceModel.ContainsKey("orient[0].ori_bx") && !jsonDeviceModel.ContainsKey("orient[0].ori_by"))
                paramsVal[14] = OFF_RESULT;
            else
                paramsVal[14] = jsonDeviceModel.GetValueByKey("orient[0].ori_mode", 0).ToString();

            // With no enabled OCVs, slot 13 keeps the "0" written at the start. Found match scores
            // are added to the caller's ocvThres.
            if (ocvs != null)
            {
                var ocvCounts = 0;

                _GetOCV(databaseName, deviceType, ocvs, ref ocvCounts, ref ocvThres);

                if (ocvCounts > 0)
                {
                    paramsVal[13] = ocvCounts.ToString();
                }
            }
        }

        public static void DeserializeUType(string databaseName, string deviceType, List<DeviceInfo> ocvs,
                                           ref string[] paramsVal, ref bool isUsedDevice)
        {
            // Every slot from 1 is reset to "-", so checks not found among the algorithm children
            // stay "-". The row needs at least 15 slots, since slot 14 is the highest one written.
            _InitializeParamsVal(ref paramsVal);
            paramsVal[0] = deviceType;

            // Only two extra ids are requested; the second one is the same id _GetOCV uses.
            var extraParameters = new List<int>
                                      {
                                          35,
                                          40
                                      };

            JsonDeviceModel jsonRootModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, databaseName, extraParameters);
            if (jsonRootModel == null)
                return;

            JsonDeviceModel jsonDeviceModel = jsonRootModel.GetModelByKey("device[0]");

            isUsedDevice = jsonDeviceModel.GetModelListByKey("user").Count > 0; // when there is a user in the algo database, then this device is being used

            // Each algorithm child is dispatched by its "id" text to a fixed slot. Unknown ids are
            // ignored, and when the same id appears twice, the later child overwrites the slot.
            List<JsonDeviceModel> children = jsonDeviceModel.GetModelListByKey("algorithm.children");
            if (children != null && children.Count > 0)
            {
                foreach (var child in children)
                {
                    // A child without an "id" yields an empty string, which matches no case.
                    string type = GenericParameterConverter.GetStringValue(child, "id", "");
                    switch (type)
                    {
                        case "presence/absence":
                            paramsVal[1] = _GetParamResult(child);
                            break;
                        case "joint":
                            paramsVal[4] = _GetParamResult(child);
                            break;
                        case "bridge":
                            paramsVal[7] = _GetParamResult(child);
                            break;
                        case "ringer":
                            paramsVal[8] = _GetParamResult(child);
                            break;
                        case "3dboxtobox":
                            paramsVal[9] = _GetParamResult(child);
                            break;
                        case "3dheightcoverage":
                            paramsVal[10] = _GetParamResult(child);
                            break;
                        case "3dmultijoint":
                            paramsVal[11] = _GetParamResult(child);
                            break;
                        case "barcode":
                            paramsVal[12] = _GetParamResult(child);
                            break;
                        case "pth":
                            paramsVal[13] = _GetParamResult(child);
                            break;
                        case "location":
                            // The location state goes to slot 2, and only when that state is ON is
                            // the skew threshold read into slot 3. If several parameter entries
                            // carry m_SkewThresh, the last one wins; if none does, slot 3 stays
                            // "-".
                            if ((paramsVal[2] = _GetParamResult(child)) ==
                                ON_RESULT)
                            {
                                List<JsonDeviceModel> parameters =
                                    child.GetModelListByKey("children.parameters");
                                foreach (JsonDeviceModel parameter in parameters)
                                {
                                    if (parameter.ContainsKey("m_SkewThresh"))
                                        paramsVal[3] =
                                            parameter.GetValueByKey("m_SkewThresh", 0)
                                                     .ToString();
                                }
                            }
                            break;
                        case "polarity":
                            // Polarity follows the same pattern: its state goes to slot 5, and
                            // only when enabled is the calculation mode read into slot 6. The last
                            // matching parameter entry wins.
                            if ((paramsVal[5] = _GetParamResult(child)) == ON_RESULT)
                            {
                                List<JsonDeviceModel> parameters = child.GetModelListByKey("children.parameters");
                                foreach (JsonDeviceModel parameter in parameters)
                                {
                                    if (parameter.ContainsKey("m_iCalcMode"))
                                        paramsVal[6] =
                                            parameter.GetValueByKey("m_iCalcMode", 0).ToString();
                                }
                            }
                            break;
                    }
                }
            }

            if (ocvs != null)
            {
                var ocvCounts = 0;
                // _GetOCV needs a dictionary to write into, so a local one is created here; only
                // the count reaches the row.
                Dictionary<string, int> ocvThres = new Dictionary<string, int>();

                _GetOCV(databaseName, deviceType, ocvs, ref ocvCounts, ref ocvThres);

                if (ocvCounts > 0)
                {
                    // Slot 14 shows the number of enabled OCVs; with none, it stays "-".
                    paramsVal[14] = ocvCounts.ToString();
                }
            }
        }

        /// <summary>
        /// Takes the root model returned by the database helper, so the key starts at device[0]; a
        /// missing value comes back through the 0 fallback.
        /// </summary>
        public static int DeserializeMultiPackageInMultiGeneral(JsonDeviceModel jsonDeviceModel)
        {
            return jsonDeviceModel.GetValueByKey("device[0].multi_general[0].MultiPackage", 0);
        }

        public static int DeserializeProcParms2InCamData(JsonDeviceModel jsonDeviceModel)
        {
            return jsonDeviceModel.GetValueByKey("device[0].cam_data[0].proc_parms_2", 0);
        }

        /// <summary>
        /// Unlike the neighbouring readers, these keys have no device[0] prefix, so the argument
        /// must already be a single device model. _GetBasicInfoForDeviceInfo and
        /// _UpdateBasicInfoForDeviceInfo pass exactly that.
        /// </summary>
        public static Search DeserializeSearchArea(JsonDeviceModel jsonDeviceModel)
        {
            return new Search(jsonDeviceModel.GetValueByKey("search_len_x", 0), jsonDeviceModel.GetValueByKey("search_len_y", 0));  // Search Y
        }

        /// <summary>
        /// Root-model reader like DeserializeMultiPackageInMultiGeneral: each key is addressed
        /// through device[0].body[0].
        /// </summary>
        public static Body DeserializeBodyInfo(JsonDeviceModel jsonDeviceModel)
        {
            var bodyX = jsonDeviceModel.GetValueByKey("device[0].body[0].body_len_x", 0);
            var bodyY = jsonDeviceModel.GetValueByKey("device[0].body[0].body_len_y", 0);
            return new Body(bodyX, bodyY);
        }

        public static Leads DeserializeLeadsInfo(JsonDeviceModel jsonDeviceModel)
        {
            var leadsX = jsonDeviceModel.GetValueByKey("device[0].leads[0].lead_len_x", 0);
            var leadsY = jsonDeviceModel.GetValueByKey("device[0].leads[0].lead_len_y", 0);
            // Lead length in x and y plus the pitch come from the first leads entry; the S reader
            // shows the same pitch in its slot 7.
            var leadPitch = jsonDeviceModel.GetValueByKey("device[0].leads[0].lead_pitch", 0);
            return new Leads(leadsX, leadsY, leadPitch);
        }

        public static Filter DeserializeFilterInfo(JsonDeviceModel jsonDeviceModel)
        {
            // filt_pts_0 and filt_pts_1 become the Filter's shortest and longest length, in that
            // order.
            var filterShortestLength = jsonDeviceModel.GetValueByKey("device[0].filter[0].filt_pts_0", 0);
            var filterLongestLength = jsonDeviceModel.GetValueByKey("device[0].filter[0].filt_pts_1", 0);
            return new Filter(filterShortestLength, filterLongestLength);
        }

        public static NumPins DeserializeNumPinsInfo(JsonDeviceModel jsonDeviceModel)
        {
            // Pin counts map left, right, top and bottom to pin_info_0 through pin_info_3, the
            // same keys the S reader shows in slots 3 to 6.
            var left = jsonDeviceModel.GetValueByKey("device[0].num_pins[0].pin_info_0", 0);
            var right = jsonDeviceModel.GetValueByKey("device[0].num_pins[0].pin_info_1", 0);
            var top = jsonDeviceModel.GetValueByKey("device[0].num_pins[0].pin_info_2", 0);
            var bottom = jsonDeviceModel.GetValueByKey("device[0].num_pins[0].pin_info_3", 0);
            return new NumPins(left, right, top, bottom);
        }

        /// <summary>
        /// Builds a DeviceInfo from one device-level model, or returns null for a null model. OCV
        /// devices take their users from ocv_link entries (assignment type and designator) and get
        /// the OCV algorithm type. All other devices take them from "user" entries (type, id, plx
        /// and mpn) and stay UNKNOWN. The search area is read in both cases.
        /// </summary>
        private static DeviceInfo _GetBasicInfoForDeviceInfo(JsonDeviceModel jsonDeviceModel)
        {
            var algoType = AlgorithmType.UNKNOWN;

            var deviceType = string.Empty;
            var users = new List<User>();

            if (jsonDeviceModel != null)
            {
                var search = DeserializeSearchArea(jsonDeviceModel);

                deviceType = GenericParameterConverter.GetStringValue(jsonDeviceModel, "id", "");

                // The numeric "type" value is cast directly to eTypeOfDevice; a missing value
                // reads as 0.
                var type = (eTypeOfDevice)jsonDeviceModel.GetValueByKey("type", 0);
                if (type == eTypeOfDevice.OCV)
                {
                    algoType = AlgorithmType.OCV;

                    var ocvLinks = jsonDeviceModel.GetModelListByKey("ocv_link");
                    foreach (var jsonOcvLinks in ocvLinks)
                    {
                        // OCV links use assignment_type rather than "type" for the user type, and
                        // carry no plx or mpn.
                        users.Add(new User((eUserType)jsonOcvLinks.GetValueByKey("assignment_type", 0), GenericParameterConverter.GetStringValue(jsonOcvLinks, "designator", "")));
                    }
                }
                else
                {
                    var userList = jsonDeviceModel.GetModelListByKey("user");
                    foreach (var jsonUser in userList)
                    {
                        users.Add(new User((eUserType)jsonUser.GetValueByKey("type", 0), GenericParameterConverter.GetStringValue(jsonUser, "id", ""),
                                           GenericParameterConverter.GetStringValue(jsonUser, "plx", ""), GenericParameterConverter.GetStringValue(jsonUser, "mpn", "")));
                    }
                }

                return new DeviceInfo(deviceType, users, search, algoType);
            }

            return null;
        }

        /// <summary>
        /// Part library variant of the builder. No search area is read, but the device's own JSON
        /// text is handed to the result. Creation and modification details are filled only for
        /// non-OCV devices, so OCV devices keep a default UserModificationInfo. A null model gives
        /// null.
        /// </summary>
        private static PartLibraryDeviceInfo _GetBasicInfoForPartLibDeviceInfo(JsonDeviceModel jsonDeviceModel)
        {
            var algoType = AlgorithmType.UNKNOWN;

            var users = new List<User>();
            var modificationInfo = new UserModificationInfo();

            if (jsonDeviceModel != null)
            {
                var deviceType = GenericParameterConverter.GetStringValue(jsonDeviceModel, "id", "");
                var type = (eTypeOfDevice)jsonDeviceModel.GetValueByKey("type", 0);

                if (type == eTypeOfDevice.OCV)
                {
                    algoType = AlgorithmType.OCV;

                    var ocvLinks = jsonDeviceModel.GetModelListByKey("ocv_link");
                    foreach (var jsonOcvLinks in ocvLinks)
                    {
                        users.Add(new User((eUserType)jsonOcvLinks.GetValueByKey("assignment_type", 0), GenericParameterConverter.GetStringValue(jsonOcvLinks, "designator", "")));
                    }
                }
                else
                {
                    var userList = jsonDeviceModel.GetModelListByKey("user");
                    foreach (var jsonUser in userList)
                    {
                        users.Add(new User((eUserType)jsonUser.GetValueByKey("type", 0), GenericParameterConverter.GetStringValue(jsonUser, "id", ""),
                                           GenericParameterConverter.GetStringValue(jsonUser, "plx", ""), GenericParameterConverter.GetStringValue(jsonUser, "mpn", "")));
                    }
                    // Creator and modifier names fall back to empty strings when the keys are
                    // missing.
                    modificationInfo.creator_name = GenericParameterConverter.GetStringValue(jsonDeviceModel, "created.user", "");
                    // Date and time are joined with a space. When both are missing, the result is
                    // just " ", which IsNullOrWhiteSpace catches, so no parse is attempted. If
                    // only one part is present, the parse gets that part alone with a leading or
                    // trailing space.
                    string createdDateTime  = GenericParameterConverter.GetStringValue(jsonDeviceModel, "created.date", "") + " " +
                            GenericParameterConverter.GetStringValue(jsonDeviceModel, "created.time", "");
                    if (!string.IsNullOrWhiteSpace(createdDateTime))
                    {
                        modificationInfo.created_datetime = DateTime.Parse(createdDateTime);
                    }
                    modificationInfo.modifier_name = GenericParameterConverter.GetStringValue(jsonDeviceModel, "modified.user", "");
                    // The modified time read here is the value the user map in
                    // DeserializeJsonDatabase compares when a user appears on several devices.
                    string modifiedDateTime = GenericParameterConverter.GetStringValue(jsonDeviceModel, "modified.date", "") + " " +
                            GenericParameterConverter.GetStringValue(jsonDeviceModel, "modified.time", "");
                    if (!string.IsNullOrWhiteSpace(modifiedDateTime))
                    {
                        modificationInfo.modified_datetime = DateTime.Parse(modifiedDateTime);
                    }
                }

                // ToJSON is called on this device model alone, so the stored text covers one
                // device rather than the whole database.
                return new PartLibraryDeviceInfo(deviceType, users, algoType, modificationInfo, jsonDeviceModel.ToJSON(false));
            }

            return null;
        }

        /// <summary>
        /// Fills a caller-supplied DeviceInfo through UpdateDeviceInfo instead of building a new
        /// one. Unlike _GetBasicInfoForDeviceInfo, an OCV device is marked OCV only when it has at
        /// least one ocv_link entry. Null lists from GetModelListByKey are tolerated. When either
        /// model is null, the method returns without touching device_info.
        /// </summary>
        private static void _UpdateBasicInfoForDeviceInfo(DeviceInfo device_info, JsonDeviceModel jsonRootModel, JsonDeviceModel jsonDeviceModel)
        {
            var deviceType = string.Empty;
            var users = new List<User>();
            Search search = new Search();
            AlgorithmType algo_type = AlgorithmType.UNKNOWN;

            if (jsonRootModel != null && jsonDeviceModel != null)
            {
                deviceType = GenericParameterConverter.GetStringValue(jsonDeviceModel, "id", "");

                var type = (eTypeOfDevice)jsonDeviceModel.GetValueByKey("type", 0);
                if (type == eTypeOfDevice.OCV)
                {
                    var ocvLinks = jsonDeviceModel.GetModelListByKey("ocv_link");
                    if (ocvLinks != null && ocvLinks.Count > 0)
                    {
                        algo_type = AlgorithmType.OCV;
                        foreach (var jsonOcvLinks in ocvLinks)
                        {
                            users.Add(new User((eUserType)jsonOcvLinks.GetValueByKey("assignment_type", 0), GenericParameterConverter.GetStringValue(jsonOcvLinks, "designator", "")));
                        }
                    }
                }
                else
                {
                    var userList = jsonDeviceModel.GetModelListByKey("user");
                    if (userList != null && userList.Count > 0)
                    {
                        foreach (var jsonUser in userList)
                        {
                            users.Add(new User((eUserType)jsonUser.GetValueByKey("type", 0), GenericParameterConverter.GetStringValue(jsonUser, "id", ""),
                                               GenericParameterConverter.GetStringValue(jsonUser, "plx", ""), GenericParameterConverter.GetStringValue(jsonUser, "mpn", "")));
                        }
                    }
                }

                // The search area is read the same way for OCV and regular devices, after the
                // users are collected.
                search = DeserializeSearchArea(jsonDeviceModel);
                
                if (device_info == null)
                {
                    device_info = new DeviceInfo();
                }

                device_info.UpdateDeviceInfo(deviceType, users, search, algo_type);
            }
        }

        /// <summary>
        /// Resets slots 1 through Length-1 to "-". Slot 0 is left for the device type, which
        /// callers write after this call. A one-slot or empty array is left unchanged.
        /// </summary>
        private static void _InitializeParamsVal(ref string[] paramsVal)
        {
            for (var i = 1; i < paramsVal.Length; i++)
            {
                paramsVal[i] = NO_RESULT;
            }
        }

        /// <summary>
        /// Maps a child's inspection_enabled flag to ON, or to "-" when it is false or missing. It
        /// never yields OFF, so these U row checks show only ON or "-".
        /// </summary>
        private static string _GetParamResult(JsonDeviceModel jsonDeviceModel)
        {
            if (!GenericParameterConverter.GetBoolValue(jsonDeviceModel, "inspection_enabled", false))
                return NO_RESULT;

            return ON_RESULT;
        }
      
        /// <summary>
        /// For each OCV in ocvs, fetches its record and adds one to ocvCounts when m_IsOCVEnabled
        /// is exactly 1. ocvCounts is added to, not reset, so callers start it at 0. OCVs whose
        /// fetch fails are skipped. Any m_MinMatchScore found is stored under the inspected
        /// deviceType, not the OCV's own type, so with several scored OCVs the last one in list
        /// order wins.
        /// </summary>
        private static void _GetOCV(string databaseName, string deviceType, List<DeviceInfo> ocvs, ref int ocvCounts, ref Dictionary<string, int> ocvThres)
        {
            // Only extra id 40 is requested for each OCV record.
            var extraParameters = new List<int>
                                      {
                                          40
                                      };

            foreach (var ocv in ocvs)
            {
                var jsonRootModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(ocv.DeviceType, databaseName, extraParameters);
                if (jsonRootModel != null)
                {
                    var jsonDeviceModel = jsonRootModel.GetModelByKey("device[0]");
                    // An OCV with a match score but without the enabled flag still contributes its
                    // score to ocvThres while adding nothing to the count.
                    if (jsonDeviceModel.GetValueByKey("algorithm.parameters.m_IsOCVEnabled", 0) == 1)
                    {
                        ocvCounts = ocvCounts + 1;
                    }
                    if (jsonDeviceModel.ContainsKey("algorithm.parameters.m_MinMatchScore"))
                    {
                        if (ocvThres.ContainsKey(deviceType))
                        {
                            ocvThres[deviceType] = jsonDeviceModel.GetValueByKey("algorithm.parameters.m_MinMatchScore", 0);
                        }
                        else
                        {
                            ocvThres.Add(deviceType, jsonDeviceModel.GetValueByKey("algorithm.parameters.m_MinMatchScore", 0));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a PartLibraryDeviceInfo from a JSON string or, when the string is null or empty,
        /// from an already parsed JObject; with neither, it returns null. With
        /// is_json_without_device_attribute set, the whole input is treated as one device.
        /// Otherwise the input is a wrapper holding "device" plus model_family and datetime fields.
        /// </summary>
        public static PartLibraryDeviceInfo DeserializePartLibraryJsonModel(string json, bool is_json_without_device_attribute, JObject json_obj = null)
        {
            PartLibraryDeviceInfo plDevInfo;

            JsonDeviceModel jsonDeviceModel = new JsonDeviceModel(eTypeOfDevice.None);

            if (!string.IsNullOrEmpty(json))
                jsonDeviceModel.BuildParameter(json);
            else if (json_obj != null)
                jsonDeviceModel.json_parameter = json_obj;
            else
                return null;

            if (is_json_without_device_attribute)
            {
                plDevInfo = _GetBasicInfoForPartLibDeviceInfo(jsonDeviceModel);
            }
            else
            {
                // When the wrapper has no "device" section, the string is converted through the
                // machine database wrapper into DAT-J format. Only the converted device[0] is
                // grafted in under "device", so the wrapper's other fields stay as they were.
                if (!jsonDeviceModel.ContainsKey("device"))
                {
                    string dat_json = string.Empty;
                    Application.V510Machine.Instance.GetV510ComWrapper().Database().ConvertPartLibJsonToDATJFormat(json, ref dat_json);
                    JsonDeviceModel deviceModel = new JsonDeviceModel(eTypeOfDevice.None);
                    deviceModel.BuildParameter(dat_json);
                    jsonDeviceModel.AddJsonChild("device", deviceModel.GetModelByDirectKey(new List<object> { "device", 0 }));
                }

                // The wrapper's model_family and datetime fields override what the device section
                // supplied, so on this path creation and modification times come from the outer
                // object.
                plDevInfo = _GetBasicInfoForPartLibDeviceInfo(jsonDeviceModel.GetModelByDirectKey("device"));
                plDevInfo.ModelFamily = GenericParameterConverter.GetStringDirect(jsonDeviceModel, "model_family", "");
                plDevInfo.ModificationInfo.created_datetime = DateTime.Parse(GenericParameterConverter.GetStringDirect(jsonDeviceModel, "datetime_creation", ""));
                plDevInfo.ModificationInfo.modified_datetime = DateTime.Parse(GenericParameterConverter.GetStringDirect(jsonDeviceModel, "datetime_modified", ""));
            }

            return plDevInfo;
        }

        public static LibraryAlgorithmViewModel DeserializeToLibraryAlgorithmViewModel(JObject json_obj)
        {
            // Reads an object whose "model_data" child is a device-level object, and returns null
            // when that child is missing. Fields on the outer object take precedence. model_family
            // falls back to the device's own value, while mpn and both datetimes fall back to
            // empty strings. Datetimes that are present are reparsed and rewritten in
            // V510General.DATETIME_FORMAT.
            JsonDeviceModel root_json_model = new JsonDeviceModel(eTypeOfDevice.None) {json_parameter = json_obj};
            JsonDeviceModel json_model_data = root_json_model.GetModelByKey("model_data");

            if (json_model_data != null)
            {
                // An empty string with the flag set routes DeserializePartLibraryJsonModel to its
                // JObject branch and treats model_data as the device itself.
                PartLibraryDeviceInfo plDevInfo = DeserializePartLibraryJsonModel(string.Empty, true, json_model_data.json_parameter);
                LibraryAlgorithmViewModel meta_val = new LibraryAlgorithmViewModel()
                {
                    device_name = plDevInfo.DeviceType,
                    model_family = root_json_model.ContainsKey("model_family") ? root_json_model.GetStringValueByKey("model_family", "") : plDevInfo.ModelFamily,
                    mpn = root_json_model.ContainsKey("mpn") ? root_json_model.GetStringValueByKey("mpn", "") : string.Empty,
                    device = plDevInfo,
                    datetime_creation = root_json_model.ContainsKey("datetime_creation") ? DateTime.Parse(root_json_model.GetStringValueByKey("datetime_creation", "")).ToString(V510General.DATETIME_FORMAT) : string.Empty,
                    datetime_modified = root_json_model.ContainsKey("datetime_modified") ? DateTime.Parse(root_json_model.GetStringValueByKey("datetime_modified", "")).ToString(V510General.DATETIME_FORMAT) : string.Empty
                };

                return meta_val;
            }

            return null;
        }

        public static LibraryAlgorithmViewModel DeserializeToLibraryAlgorithmViewModel(string json, bool is_json_without_device_attribute)
        {
            // Dates are written with the invariant culture in the "dd-MMM-yyyy HH:mm:ss" pattern,
            // and a missing date becomes an empty string. mpn is not set by this overload.
            PartLibraryDeviceInfo plDevInfo = DeserializePartLibraryJsonModel(json, is_json_without_device_attribute);
            LibraryAlgorithmViewModel val = new LibraryAlgorithmViewModel()
                                            {
                                                device_name = plDevInfo.DeviceType,
                                                model_family = plDevInfo.ModelFamily,
                                                device = plDevInfo,
                                                datetime_creation = plDevInfo.ModificationInfo.created_datetime.HasValue ? plDevInfo.ModificationInfo.created_datetime.Value.ToString("dd-MMM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : string.Empty,
                                                datetime_modified = plDevInfo.ModificationInfo.modified_datetime.HasValue ? plDevInfo.ModificationInfo.modified_datetime.Value.ToString("dd-MMM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : string.Empty
                                            };

            return val;
        }

        public static List<LibraryAlgorithmViewModel> DeserializeToLibraryAlgorithmViewModels(string json)
        {
            List<LibraryAlgorithmViewModel> ret_val = new List<LibraryAlgorithmViewModel>();
            JsonDeviceModel auto_save_object = new JsonDeviceModel(eTypeOfDevice.None);
            auto_save_object.BuildParameter(json);

            // Walks the top-level properties of the parsed object. Each property whose value is an
            // object holding a string "model_data" is parsed as a wrapped part library JSON, using
            // the false flag. Every other property is skipped, and results follow property order.
            foreach (var jToken in auto_save_object.json_parameter.Children())
            {
                if (jToken.Type == JTokenType.Property)
                {
                    var jp = (jToken as JProperty);
                    if (jp.Value.Type == JTokenType.Object)
                    {
                        // Here model_data is JSON text nested as a string value, not an object,
                        // which is why it goes through the string overload.
                        JToken cloud_model_data_token = (((jToken as JProperty).Value as JObject)["model_data"]);
                        if (cloud_model_data_token != null && cloud_model_data_token.Type == JTokenType.String)
                        {
                            ret_val.Add(DeserializeToLibraryAlgorithmViewModel(((JValue) cloud_model_data_token).ToString(), false));
                        }
                    }
                }
            }

            return ret_val;
        }

        public static string SerializeLibraryAlgorithmViewModel(LibraryAlgorithmViewModel libraryAlgorithmViewModel)
        {
            // The device JSON is reparsed and its top-level "user" property removed; the value's
            // Parent is the JProperty. The exported text therefore carries no user assignments.
            // mpn is not written to the output.
            JObject devAlgoJObj = JObject.Parse(libraryAlgorithmViewModel.device.DeviceJson);
            if (devAlgoJObj["user"] != null)
            {
                devAlgoJObj["user"].Parent.Remove();
            }

            return new JObject()
                {
                    {"device_name", libraryAlgorithmViewModel.device_name},
                    {"model_family", libraryAlgorithmViewModel.model_family},
                    {"datetime_creation", libraryAlgorithmViewModel.datetime_creation},
                    {"datetime_modified", libraryAlgorithmViewModel.datetime_modified},
                    {"device", devAlgoJObj}
                }.ToString(Formatting.Indented);
        }

        /// <summary>
        /// Wraps each device's stored JSON into one object of the form {"device": [...]}, the same
        /// shape the readers above open with GetModelListByKey("device"). Devices with null or
        /// empty DeviceJson are skipped, and an empty list yields {"device":[]}.
        /// </summary>
        public static string SerializeToDatabase(List<PartLibraryDeviceInfo> devices)
        {
            JArray jArray = new JArray();
            foreach (var device in devices)
            {
                if (!string.IsNullOrEmpty(device.DeviceJson))
                {
                    jArray.Add(JObject.Parse(device.DeviceJson));
                }
            }

            string jsonstring;
            JObject jsonObj = new JObject();
            jsonObj.Add(new JProperty("device", jArray));

            // Output is compact, unlike the indented library export above.
            jsonstring = jsonObj.ToString(Formatting.None);

            return jsonstring;
        }
    }
}
