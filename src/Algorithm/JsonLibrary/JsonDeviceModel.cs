/*
 * Wraps a Newtonsoft JObject so device and OCV model data can be read, built and edited as a tree
 * of JsonDeviceModel nodes. Lookups by path, by literal key or by a list of keys and indexes
 * return child models. Missing nodes become empty objects and missing values become caller
 * defaults. Builder methods add properties and array items. The OCV methods find entries in the
 * top-level "device" array by "id" and "type" 2 and edit their "ocv_link" lists and "algorithm"
 * node. Results leave as compact or indented JSON strings, as files, or as a checksum comparison
 * against a RawJsonDeviceModel.
 */
using RalbeRex.Algorithm.Enum;
using RalbeRex.Application.GeneralViewModel;
using RalbeRex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace RalbeRex.Algorithm.JsonLibrary
{
    public class JsonDeviceModel
    {
        /// <summary>
        /// Root object that every lookup and edit works on; sub-models from the lookup methods wrap
        /// nodes of this same tree, while Clone makes an independent copy.
        /// </summary>
        private JObject _json_parameter;
        private eTypeOfDevice _type;        

        public JObject json_parameter
        {
            get
            {
                return _json_parameter;
            }
            set
            {
                _json_parameter = value;
            }
        }

        public eTypeOfDevice lib_type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Starts with an empty object, so lookups on a fresh model fall back to their defaults
        /// until BuildParameter or the Add methods fill it.
        /// </summary>
        public JsonDeviceModel(eTypeOfDevice stype)
        {
            _type = stype;
            _json_parameter = new JObject();       
        }

        /// <summary>
        /// Null, empty or whitespace input leaves the current object untouched; otherwise the
        /// parsed text replaces it entirely, and JObject.Parse throws when the text is not valid
        /// JSON or its root is not an object.
        /// </summary>
        public void BuildParameter(string json_content)
        {
            if (!String.IsNullOrWhiteSpace(json_content))
            {
                json_parameter = JObject.Parse(json_content);
            }
        }

        /// <summary>
        /// key is a JSONPath expression for SelectToken, e.g. "device[0]" reaches the first item of
        /// the "device" array. A missing node, or one that is not an object such as an array or a
        /// number, yields a model over a new empty object, so callers never get null. A found
        /// object is wrapped as is, so edits through the returned model also change this one.
        /// </summary>
        public JsonDeviceModel GetModelByKey(string key)
        {
            JObject obj = _json_parameter.SelectToken(key) as JObject;
            if (obj == null)
            {
                obj = new JObject();
            }
            JsonDeviceModel newmodel = new JsonDeviceModel(_type);
            newmodel._json_parameter = obj;
            return newmodel;
        }

        /// <summary>
        /// Unlike GetModelByKey, the key is a literal property name of the root, so "a.b" looks for
        /// a property with a dot in its name rather than a nested path.
        /// </summary>
        public JsonDeviceModel GetModelByDirectKey(string key)
        {
            JObject obj = _json_parameter[key] as JObject;
            if (obj == null)
            {
                obj = new JObject();
            }
            JsonDeviceModel newmodel = new JsonDeviceModel(_type);
            newmodel._json_parameter = obj;
            return newmodel;
        }

        /// <summary>
        /// Walks the tree one step per element: an int indexes an array, a string reads a property,
        /// and elements of any other type are skipped. Example: ["device", 0, "algorithm"] reaches
        /// root["device"][0]["algorithm"]. Once a step finds nothing, the remaining elements are
        /// ignored and the result wraps a new empty object.
        /// </summary>
        public JsonDeviceModel GetModelByDirectKey(List<object> obj)
        {
            JToken obj_val = _json_parameter;
            foreach (object element in obj)
            {
                if (obj_val != null)
                {
                    if (element is int)
                        obj_val = obj_val[(int)element];
                    else if (element is string)
                        obj_val = obj_val[(string)element];
                }
            }

            if (obj_val == null)
            {
                obj_val = new JObject();
            }
            JsonDeviceModel newmodel = new JsonDeviceModel(_type);
            newmodel._json_parameter = (JObject)obj_val;
            return newmodel;
        }

        /// <summary>
        /// Returns default_value only when the path matches nothing; a match goes through
        /// Json.NET's explicit int conversion, which throws when the value cannot be converted.
        /// </summary>
        public int GetValueByKey(string key, int default_value=0)
        {
            if (_json_parameter.SelectToken(key) != null)
            {
                return (int)_json_parameter.SelectToken(key);
            }
            return default_value;            
        }

        /// <summary>
        /// Same lookup as GetValueByKey; a match goes through Json.NET's explicit string conversion
        /// instead of falling back to the default.
        /// </summary>
        public string GetStringValueByKey(string key, string default_value = "")
        {
            if (_json_parameter.SelectToken(key) != null)
            {
                return (string)_json_parameter.SelectToken(key);
            }
            return default_value;
        }

        /// <summary>
        /// Same lookup as GetValueByKey with a double conversion, so a stored 3 comes back as 3.0.
        /// </summary>
        public double GetDoubleValueByKey(string key, double default_value = 0)
        {
            if (_json_parameter.SelectToken(key) != null)
            {
                return (double)_json_parameter.SelectToken(key);
            }
            return default_value;
        }

        /// <summary>
        /// True when the path matches any token, including a property whose value is JSON null.
        /// </summary>
        public bool ContainsKey(string key)
        {
            return _json_parameter.SelectToken(key) != null;
        }

        /// <summary>
        /// A missing path, or a node that is not an array, gives an empty list; otherwise there is
        /// one model per array item, in array order, each wrapping that item.
        /// </summary>
        public List<JsonDeviceModel> GetModelListByKey(string key)
        {
            List<JsonDeviceModel> modellist = new List<JsonDeviceModel>();
            JArray arr = _json_parameter.SelectToken(key) as JArray;
            int arr_num = arr == null ? 0 : arr.Count();
            for (int i = 0; i < arr_num; i++)
            {
                JsonDeviceModel newmodel = new JsonDeviceModel(_type);
                newmodel._json_parameter = arr[i] as JObject;
                modellist.Add(newmodel);
            }

            return modellist;
        }

        /// <summary>
        /// JObject.Add throws when name already exists in the root, so an old property must be
        /// removed first, as UpdateModifiedContent does for "modified".
        /// </summary>
        public void AddJsonChild(string name, JsonDeviceModel node_model)
        {
            _json_parameter.Add(new JProperty(name, node_model.json_parameter));
        }

        public void AddChild<T>(string name, T value)
        {
            _json_parameter.Add(new JProperty(name, value));
        }

        public void AddEmptyJsonChildArray(string name)
        {
            _json_parameter.Add(new JProperty(name, new JArray()));
        }

        /// <summary>
        /// Creates the named array on first use, so repeated calls append to one list; if the
        /// property already exists it has to be an array.
        /// </summary>
        public void AddJsonChildIntoArray(string name, JsonDeviceModel node_model)
        {
            if (!_json_parameter.ContainsKey(name))
            {
                AddEmptyJsonChildArray(name);
            }
            JArray arr = _json_parameter[name] as JArray;
            arr.Add(node_model.json_parameter);
        }

        /// <summary>
        /// Writes indented JSON and overwrites any file already at file_path.
        /// </summary>
        public void SaveJsonData(string file_path)
        {
            File.WriteAllText(file_path, _json_parameter.ToString());
        }

        /// <summary>
        /// With needToAddDeviceTag the object becomes the only item of a "device" array, e.g.
        /// {"id":"A"} becomes {"device":[{"id":"A"}]}, the shape the OCV methods below search.
        /// Either way the output has no whitespace.
        /// </summary>
        public string ToJSON(bool needToAddDeviceTag = false)
        {
            if (needToAddDeviceTag)
            {             
                JsonDeviceModel device_list_model = new JsonDeviceModel(eTypeOfDevice.None);
                device_list_model.json_parameter.Add("device", new JArray(this.json_parameter));

                return device_list_model.json_parameter.ToString(Formatting.None);
            }
            return _json_parameter.ToString(Formatting.None);
        }

        /// <summary>
        /// Compares checksums of text, not JSON trees: this model is serialized without whitespace
        /// and hashed, then checked against the checksum the raw model took from its stored string.
        /// </summary>
        public bool IsJsonContentIdentical(RawJsonDeviceModel cmp_model)
        {
            string cur_device_json_content = this.json_parameter.ToString(Formatting.None);
            string current_json_checksum = string.Empty;
            current_json_checksum = ChecksumManager.EncodedChecksum(cur_device_json_content);            
            return cmp_model.device_checksum == current_json_checksum;
        }

        /// <summary>
        /// Deep copy, so the clone and this model can be edited independently; the device type is
        /// carried over.
        /// </summary>
        public JsonDeviceModel Clone()
        {
            JsonDeviceModel newmodel = new JsonDeviceModel(this.lib_type);
            newmodel._json_parameter = (JObject)_json_parameter.DeepClone();
            return newmodel;
        }

        /// <summary>
        /// Only the first entry of the top-level "device" array is trimmed, and this model itself
        /// is changed, not a copy. The returned string is indented, unlike ToJSON.
        /// </summary>
        public string RemoveUnusedNode()
        {
            JObject jo = (JObject)_json_parameter.SelectToken("device[0]");// need to remove created, modified and comments from json
            if (jo != null)
            {
                if (jo.ContainsKey("created"))
                {
                    jo.Property("created").Remove();
                }                
                if (jo.ContainsKey("modified"))
                {
                    jo.Property("modified").Remove();
                }
                if (jo.ContainsKey("comment"))
                {
                    jo.Property("comment").Remove();
                }
            }
            return _json_parameter.ToString();
        }

        /// <summary>
        /// Takes the first object in "device" whose "id" text equals deviceType, keeps a deep copy
        /// of it and removes it from the array. Returning right after the removal keeps the loop
        /// from going on over the changed array. With no match, or no "device" array, an empty
        /// model comes back and nothing changes.
        /// </summary>
        public JsonDeviceModel RemoveDevice(string deviceType)
        {            
            JToken tkn = _json_parameter["device"];
            if (tkn != null && tkn.Type == JTokenType.Array)
            {
                foreach (JToken jt in ((tkn as JArray).Children()))
                {
                    if (jt.Type == JTokenType.Object && jt["id"].ToString() == deviceType)
                    {
                        JsonDeviceModel model = new JsonDeviceModel(_type);
                        model.json_parameter = jt.DeepClone() as JObject;
                        (tkn as JArray).Remove(jt);
                        return model;
                    }
                }
            }
            return new JsonDeviceModel(_type);
        }

        /// <summary>
        /// Looks for the property on the root first and only then on the first "device" item, so at
        /// most one property is removed. Any exception, such as indexing [0] of an empty "device"
        /// array, is logged and reported as false, the same as not finding the node.
        /// </summary>
        public bool RemoveNode(string node)
        {
            try
            {
                if (_json_parameter.ContainsKey(node))
                {
                    _json_parameter.Property(node).Remove();
                    return true;
                }
                JToken devices = _json_parameter["device"];
                if (devices != null)
                {
                    JObject jo = (JObject)devices[0];
                    if (jo != null && jo.ContainsKey(node))
                    {
                        jo.Property(node).Remove();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Rebuilds "user" from scratch: RemoveNode drops the old node from the root, or else from
        /// the first device, and a new array is added to the root. An empty users list still writes
        /// an empty array.
        /// </summary>
        public void UpdateUserContent(List<User> users)
        {
            RemoveNode("user");

            JArray js = new JArray();  
            foreach( User us in users)
            {
                // Every entry has "id" and a numeric "type"; "plx" is added only for user type 0
                // with a file name, and "mpn" only when one is set. Example: a type 0 user with
                // designator "U1", plx "a.plx" and no MPN gives
                // {"id":"U1","type":0,"plx":"a.plx"}.
                JProperty id = new JProperty("id", us.Designator);
                JProperty type = new JProperty("type", Convert.ToInt32(us.UserType));
                JProperty plx = (int)us.UserType == 0 && !String.IsNullOrEmpty(us.AssosciatedPLXFile) ? new JProperty("plx", us.AssosciatedPLXFile) : null;
                JProperty mpn = !String.IsNullOrEmpty(us.MPN) ? new JProperty("mpn", us.MPN) : null;

                JObject obj = new JObject();
                obj.Add(id);
                obj.Add(type);
                if (plx != null)
                {
                    obj.Add(plx);
                }
                if (mpn != null)
                {
                    obj.Add(mpn);
                }                
                js.Add(obj);
            }

            _json_parameter.Add("user", js);
        }

        /// <summary>
        /// Replaces any earlier "modified" object with one holding the modifier name and two
        /// strings. "date" is a two-digit day, a three-letter English month and a four-digit year,
        /// separated by dashes, and "time" is 24-hour. The invariant culture keeps the month names
        /// English on any machine. modified_datetime must have a value, or .Value throws.
        /// </summary>
        public void UpdateModifiedContent(UserModificationInfo mod)
        {
            if (_json_parameter.ContainsKey("modified"))
            {
                _json_parameter.Property("modified").Remove();
            }
            JObject jobj = new JObject();
            JProperty username = new JProperty("user", mod.modifier_name);
            JProperty date = new JProperty("date", mod.modified_datetime.Value.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture));
            JProperty time = new JProperty("time", mod.modified_datetime.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            jobj.Add(username);
            jobj.Add(date);
            jobj.Add(time);
            _json_parameter.Add("modified", jobj);            
        }

        /// <summary>
        /// The links are searched from last to first. The matching device is cloned before the link
        /// is removed, so the returned copy still holds that link. With remove_model_if_no_link the
        /// device is dropped when its last link goes.
        /// </summary>
        public JsonDeviceModel RemoveOCVLink(string ocv_model_name, string designator, int assign_type, bool remove_model_if_no_link)
        {
            // Only objects whose "type" is 2 and whose "id" text equals ocv_model_name are
            // searched. The first link that matches both the designator text and assignment_type
            // ends the search.
            JToken tkn = _json_parameter["device"];
            if (tkn != null && tkn.Type == JTokenType.Array)
            {
                foreach (JToken jt in ((tkn as JArray).Children()))
                {
                    if (jt.Type == JTokenType.Object && jt["id"].ToString() == ocv_model_name && (int)jt["type"] == 2)
                    {
                        JArray arrLink = jt["ocv_link"] as JArray;
                        int len = arrLink == null ? 0 : arrLink.Count();
                        for (int i = len - 1; i >= 0; i--)
                        {
                            if (arrLink[i]["designator"].ToString() == designator && (int)arrLink[i]["assignment_type"] == assign_type)
                            {
                                JsonDeviceModel model = new JsonDeviceModel(_type);
                                model.json_parameter = jt.DeepClone() as JObject;
                                arrLink.RemoveAt(i);
                                // len is the link count before RemoveAt, so len == 1 means the
                                // array is now empty. For example, with links [X], removing X also
                                // drops the device, while with [X, Y] the device stays with [Y].
                                if (len == 1 && remove_model_if_no_link)
                                {
                                    (tkn as JArray).Remove(jt);
                                }
                                return model;
                            }
                        }
                    }
                }
            }
            // Reached when no device or link matches; the empty model signals that nothing was
            // removed, and this model is unchanged.
            return new JsonDeviceModel(_type);
        }

        /// <summary>
        /// Replaces the "algorithm" node of the first matching type 2 device with the one from
        /// ocv_model_data. When no device matches, the whole ocv_model_data object is appended to
        /// "device". Nothing happens when the root has no "device" array.
        /// </summary>
        public void UpdateOCV(string ocv_model_name, JsonDeviceModel ocv_model_data)
        {
            JToken tkn = _json_parameter["device"];
            if (tkn != null && tkn.Type == JTokenType.Array)
            {
                bool toClone = false;
                foreach (JToken jt in ((tkn as JArray).Children()))
                {
                    if (jt.Type == JTokenType.Object && jt["id"].ToString() == ocv_model_name && (int)jt["type"] == 2)
                    {
                        toClone = true;
                        JObject algo = (JObject)jt["algorithm"];
                        if (algo == null) {
                            (jt as JObject).Add("algorithm", ocv_model_data.json_parameter["algorithm"]);
                        }
                        else {
                            jt["algorithm"] = ocv_model_data.json_parameter["algorithm"];
                        }
                           
                        // Returning here means the code after the loop runs only when no device
                        // matched.
                        return;
                    }
                }
                if (!toClone)
                {
                    JArray algoArr = (JArray)tkn;
                    algoArr.Add(ocv_model_data.json_parameter);
                }
            }
        }

        /// <summary>
        /// Adds a {designator, assignment_type} link to each type 2 device whose "id" matches,
        /// creating "ocv_link" when it is absent. A link with the same designator and
        /// assignment_type is not added twice. Unlike RemoveOCVLink, the loop does not stop at the
        /// first matching device.
        /// </summary>
        public void AddOCVLink(string ocv_model_name, string designator, int assign_type)
        {
            JToken tkn = _json_parameter["device"];
            if (tkn != null && tkn.Type == JTokenType.Array)
            {                
                foreach (JToken jt in ((tkn as JArray).Children()))
                {
                    if (jt.Type == JTokenType.Object && jt["id"].ToString() == ocv_model_name && (int)jt["type"] == 2)
                    {
                        bool designatorAlreadyExists = false;
                        JArray arrLink = jt["ocv_link"] as JArray;
                        if (arrLink == null)
                        {
                            JArray arr = new JArray();
                            (jt as JObject).Add("ocv_link", arr);
                            arrLink = jt["ocv_link"] as JArray;
                        }
                        else
                        {
                            for (int i = 0; i < arrLink.Count(); i++)
                            {
                                if (arrLink[i]["designator"].ToString() == designator && (int)arrLink[i]["assignment_type"] == assign_type)
                                {
                                    designatorAlreadyExists = true;
                                    break;
                                }
                            }
                        }
                        if (!designatorAlreadyExists)
                        {
                            JProperty d = new JProperty("designator", designator);
                            JProperty a = new JProperty("assignment_type", assign_type);
                            JObject linkObj = new JObject();
                            linkObj.Add(d);
                            linkObj.Add(a);
                            arrLink.Add(linkObj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each "device" item's "id" text to that item's indented JSON; Dictionary.Add throws
        /// ArgumentException when an id repeats.
        /// </summary>
        public Dictionary<string, string> GetAllModelsByID()
        {
            Dictionary<string, string> models = new Dictionary<string, string>();
            if (json_parameter.ContainsKey("device"))
            {
                JArray arr = json_parameter["device"] as JArray;
                if (arr != null)
                {
                    foreach (JToken element in arr.Children())
                    {
                        models.Add(element["id"].ToString(), element.ToString());
                    }
                }
            }

            return models;
        }
    }
}
