/*
 * Holds the settings of one OCV model and fills them from one of three sources: the entry with a
 * matching id in a JSON device list, the OCV data of a library view model, or a text file with the
 * .infoocv extension that has one tag per line. Both LoadOCVModel overloads first copy the
 * settings into the fields, then read the trained regions from a sibling .ocv3lt file into the
 * OCVModelROIData instance, and stop at the first step that fails. Every loader catches
 * exceptions, reports them as warnings through CEventSetManager and returns false. The public
 * properties are read-only views of the private fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalbeRex.Utilities;
using System.Windows;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.Data;
using RalbeRex.AOI_CEventSet;
using RalbeRex.Library;
using Newtonsoft.Json;
using RalbeRex.Algorithm.JsonLibrary;

namespace RalbeRex.Algorithm.GeneralViewModel
{
    public class BasicOcvVM
    {
        #region member variable

        private string _model_name;
        private bool _is_model_enabled;
        private bool _allow_180_rotation;
        private bool _check_polarity;
        /// <summary>
        /// Whole-number settings; the text loader leaves 0 when a value does not parse, and the
        /// JSON loaders pass 0 as the default for a missing key.
        /// </summary>
        private int _minimum_score;
        private int _search_area;
        private int _no_match_gives_polarity;
        private int _sample_rate;
        private Custom _custom;
        private OCVModel _ocv_model;
        /// <summary>
        /// Holds the trained regions; only LoadOCVModel fills it, through its own OCVParser, after
        /// the settings have been copied.
        /// </summary>
        private OCVModelROIData _ocv_model_roi_data;

        #endregion

        #region Public Properties

        public string ModelName
        {
            get { return _model_name; }
        }

        public bool IsModelEnabled
        {
            get { return _is_model_enabled; }
        }

        public bool Allow180Rotation
        {
            get { return _allow_180_rotation; }
        }

        public bool CheckPolarity
        {
            get { return _check_polarity; }
        }

        public int MinimumScore
        {
            get { return _minimum_score; }
        }

        public int SearchArea
        {
            get { return _search_area; }
        }

        public int NoMatchGivesPolarity
        {
            get { return _no_match_gives_polarity; }
        }

        public int SampleRate
        {
            get { return _sample_rate; }
        }

        public Custom Custom
        {
            get { return _custom; }
        }

        public OCVModel OCVModel
        {
            get { return _ocv_model; }
        }

        public OCVModelROIData OCVModelRoiData
        {
            get { return _ocv_model_roi_data; }
        }

        #endregion

        /// <summary>
        /// Reset gives every field a starting value, so on a fresh instance the Custom, OCVModel
        /// and ROI data getters return objects, not null.
        /// </summary>
        public BasicOcvVM()
        {
            Reset();
        }

        /// <summary>
        /// The three child objects are replaced with new instances rather than cleared, so objects
        /// a caller took from the properties earlier are no longer the ones this instance updates.
        /// </summary>
        public void Reset()
        {
            _model_name = string.Empty;
            _is_model_enabled = false;
            _allow_180_rotation = false;
            _check_polarity = false;
            _minimum_score = 0;
            _search_area = 0;
            _no_match_gives_polarity = 0;
            _sample_rate = 0;
            _custom = new Custom();
            _ocv_model = new OCVModel();
            _ocv_model_roi_data = new OCVModelROIData();
        }

        /// <summary>
        /// Reset is not called first, so if no entry in model_info matches, false is returned and
        /// all earlier field values remain. The region file path is parent_dir combined with
        /// ocv_model plus .ocv3lt; for example, parent_dir "models" and ocv_model "A1" give
        /// "models/A1.ocv3lt" with the platform's separator.
        /// </summary>
        public bool LoadOCVModel(string parent_dir, string ocv_model, JsonDeviceModel model_info)
        {
            try
            {
                string root_path = Path.Combine(parent_dir, ocv_model);
                string ocv_trained_path = root_path + ".ocv3lt";

                // The settings are taken before the region file is touched, so if the region file
                // then fails, the new settings stay in place even though false is returned.
                if (!ModelListParser(model_info, ocv_model))
                { return false; }

                if (!_ocv_model_roi_data.OCVParser(ocv_trained_path))
                { return false; }

                return true;
            }
            catch (Exception e)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(e.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Builds an OCV-type JsonDeviceModel from either the server-side or the local OCV data of
        /// the library entry, chosen by is_server_model. It then copies the settings, using the
        /// entry's part_number as designator and its assign_type as assignment type.
        /// </summary>
        public bool LoadOCVModel(string parent_dir, string ocv_model, LibraryViewModel model_info, bool is_server_model)
        {
            try
            {
                string root_path = Path.Combine(parent_dir, ocv_model);
                string ocv_trained_path = root_path + ".ocv3lt";

                RalbeRex.Algorithm.JsonLibrary.JsonDeviceModel alg = new RalbeRex.Algorithm.JsonLibrary.JsonDeviceModel(eTypeOfDevice.OCV);
                // BuildParameter has to run before ModelParser, because ModelParser reads its keys
                // from the model built here.
                alg.BuildParameter(is_server_model ? model_info.mserver_ocv_data : model_info.model_ocv_data);
                if(!ModelParser(alg, ocv_model, model_info.part_number, (int)model_info.assign_type))
                { return false; }

                if (!_ocv_model_roi_data.OCVParser(ocv_trained_path))
                { return false; }

                return true;
            }
            catch (Exception e)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(e.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the settings from a text file in which each relevant line starts with '&lt;'
        /// followed by a three-letter tag. Reset runs before the checks, so a missing file or a
        /// wrong extension leaves the instance emptied as well as returning false. The extension
        /// check ignores case, so "A1.INFOOCV" passes.
        /// </summary>
        public bool OCVParser(string path)
        {
            try
            {
                #region if_conditions
                Reset();

                if (!File.Exists(path))
                { return false; }

                if (Path.GetExtension(path).ToLower() != ".infoocv")
                { return false; }
                #endregion

                using (StreamReader sr = new StreamReader(path))
                {
                    //other variables
                    String temp;
                    XmlParameter param = new XmlParameter();
                    bool is_start_params = false;

                    //main loop
                    while ((temp = sr.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(temp) && temp[0] == '<')
                        {
                            // Takes the three characters after '<'; for example, "<Alg ..." gives
                            // "Alg". A line shorter than four characters throws here, and the
                            // catch turns that into a false result.
                            String start_char = temp.Substring(1, 3);
                            switch (start_char)
                            {
                                case "Alg":
                                    {
                                        // The first Alg line whose type is ocv, in any case, names
                                        // the model; Alg lines of other types are skipped while no
                                        // name is set. Any Alg line that comes after the name is
                                        // set marks the end of this model's parameters.
                                        if (string.IsNullOrWhiteSpace(_model_name))
                                        {
                                            //PARSING ALGORITHM NODE < ALG >
                                            XmlAlgorithm algorithm = new XmlAlgorithm();
                                            algorithm.Decode(temp);
                                            if (!algorithm.AlgoType.ToLower().Equals("ocv"))
                                            { continue; }
                                            _model_name = algorithm.AlgoName;
                                        }
                                        else
                                        {
                                            is_start_params = true;
                                        }
                                        break;
                                    }
                                case "Par":
                                    {
                                        // Once that closing Alg line has been seen, every later
                                        // Par line is ignored. Par lines before the first Alg line
                                        // are still read, because the flag is only set afterwards.
                                        if (is_start_params)
                                        { continue; }

                                        //PARSING PARAMETERS NODE AREA < PAR >;
                                        param = new XmlParameter();
                                        param.Decode(temp);
                                        // Each parameter's value is read from AlgoList[1]; a list
                                        // with fewer than two entries throws and the parse ends
                                        // with false. Parameter names not listed here fall to
                                        // default and are ignored.
                                        switch (param.ParamName)
                                        {
                                             case "OCV Model Enabled":
                                                // A flag is false only for a null value or "0"; any
                                                // other text, such as "1" or "true", makes it true.
                                                _is_model_enabled = (param.AlgoList[1].Value == null || param.AlgoList[1].Value == "0" ? false : true);
                                                break;
                                            case "Allow 180 Rotation?":
                                                _allow_180_rotation = (param.AlgoList[1].Value == null || param.AlgoList[1].Value == "0" ? false : true);
                                                break;
                                            case "Check Polarity":
                                                _check_polarity = (param.AlgoList[1].Value == null || param.AlgoList[1].Value == "0" ? false : true);
                                                break;
                                            case "Minimum Score (%)":
                                                // A null value leaves the field unchanged. Otherwise
                                                // int.TryParse writes 0 into the field when the text
                                                // is not a whole number, so "abc" or "12.5" end up
                                                // as 0.
                                                if (param.AlgoList[1].Value != null)
                                                { int.TryParse(param.AlgoList[1].Value, out _minimum_score); }
                                                break;
                                            case "OCV Search Area":
                                                if (param.AlgoList[1].Value != null)
                                                { int.TryParse(param.AlgoList[1].Value, out _search_area); }
                                                break;
                                            case "No Match Gives Polarity":
                                                if (param.AlgoList[1].Value != null)
                                                { int.TryParse(param.AlgoList[1].Value, out _no_match_gives_polarity); }
                                                break;
                                            case "Sample Rate (%)":
                                                if (param.AlgoList[1].Value != null)
                                                { int.TryParse(param.AlgoList[1].Value, out _sample_rate); }
                                                break;
                                            case "Custom":
                                                // The whole AlgoList, not a single value, is passed
                                                // to the Custom instance that Reset created.
                                                _custom.OCVParser(param.AlgoList);
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                case "OCV":
                                    {
                                        //PARSING LIST OF DESIGNATOR < OCV >
                                        XmlOcv ocv = new XmlOcv();
                                        ocv.Decode(temp);
                                        // OCV lines are read wherever they appear relative to the
                                        // Alg lines, and every one is passed to the same OCVModel
                                        // instance.
                                        _ocv_model.OCVParser(ocv.AlgoList);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Reaching the end of the file counts as success even when no ocv Alg line was
                // found; in that case ModelName stays empty.
                return true;//return if success
            }
            catch (Exception e)
            {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(e.ToString(), "WARNING", RalbeRex.Application.Enum.MessageIndicator.Warning, true);
            }
            return false;
        }

        /// <summary>
        /// Scans the entries under the "device" key and uses the first one whose id string equals
        /// ocv_model_name exactly, with case significant. Integer flags become booleans through
        /// Convert.ToBoolean, so any non-zero value is true. The designator and assignment type
        /// come from the first ocv_link entry, with 3 passed as the default assignment type. If no
        /// id matches, false is returned and no field is changed.
        /// </summary>
        private bool ModelListParser(JsonDeviceModel model_list, string ocv_model_name)
        {
            List<JsonDeviceModel> list_of_model = model_list.GetModelListByKey("device");
            foreach (JsonDeviceModel model in list_of_model)
            {
                if (GenericParameterConverter.GetStringValue<JsonDeviceModel>(model, "id", "") == ocv_model_name)
                {
                    _model_name = ocv_model_name;
                    _is_model_enabled = Convert.ToBoolean(model.GetValueByKey("algorithm.parameters.m_IsOCVEnabled", 0));
                    _allow_180_rotation = Convert.ToBoolean(model.GetValueByKey("algorithm.parameters.m_Allow180Rotation", 0));
                    _check_polarity = Convert.ToBoolean(model.GetValueByKey("algorithm.parameters.m_CheckPolarity", 0));
                    _minimum_score = model.GetValueByKey("algorithm.parameters.m_MinMatchScore", 0);
                    _search_area = model.GetValueByKey("algorithm.parameters.m_SearchAreaType", 0);
                    _no_match_gives_polarity = model.GetValueByKey("algorithm.parameters.m_FlagPolarityForNonMatch", 0);
                    _sample_rate = model.GetValueByKey("algorithm.parameters.m_SampleRate", 0);
                    _custom = new Custom(
                                model.GetValueByKey("algorithm.parameters.m_CustomOffsetX", 0),
                                model.GetValueByKey("algorithm.parameters.m_CustomOffsetY", 0),
                                model.GetValueByKey("algorithm.parameters.m_CustomSizeX", 0),
                                model.GetValueByKey("algorithm.parameters.m_CustomSizeY", 0));
                    _ocv_model = new OCVModel(ocv_model_name, GenericParameterConverter.GetStringValue<JsonDeviceModel>(model, "ocv_link[0].designator", ""),
                                         model.GetValueByKey("ocv_link[0].assignment_type", 3));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same field mapping as ModelListParser, but the keys sit directly under
        /// "parameters." instead of "algorithm.parameters.". The designator and assignment type
        /// come from the caller instead of an ocv_link entry. It always returns true.
        /// </summary>
        private bool ModelParser(JsonDeviceModel model, string ocv_model_name, string designator, int assignment_type)
        {
            _model_name = ocv_model_name;
            _is_model_enabled = Convert.ToBoolean(model.GetValueByKey("parameters.m_IsOCVEnabled", 0));
            _allow_180_rotation = Convert.ToBoolean(model.GetValueByKey("parameters.m_Allow180Rotation", 0));
            _check_polarity = Convert.ToBoolean(model.GetValueByKey("parameters.m_CheckPolarity", 0));
            _minimum_score = model.GetValueByKey("parameters.m_MinMatchScore", 0);
            _search_area = model.GetValueByKey("parameters.m_SearchAreaType", 0);
            _no_match_gives_polarity = model.GetValueByKey("parameters.m_FlagPolarityForNonMatch", 0);
            _sample_rate = model.GetValueByKey("parameters.m_SampleRate", 0);
            _custom = new Custom(
                        model.GetValueByKey("parameters.m_CustomOffsetX", 0),
                        model.GetValueByKey("parameters.m_CustomOffsetY", 0),
                        model.GetValueByKey("parameters.m_CustomSizeX", 0),
                        model.GetValueByKey("parameters.m_CustomSizeY", 0));
            _ocv_model = new OCVModel(ocv_model_name, designator, assignment_type);
            return true;
        }
    }
}
