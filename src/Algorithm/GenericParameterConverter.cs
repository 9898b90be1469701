/*
 * Moves parameter values between WPF controls and the JSON tree in a JsonDeviceModel's
 * json_parameter, and adds small helpers for integer ranges and XY mapping. The getters find a
 * value by a JSONPath string, a top-level property name or a pre-split list of segments. When the
 * value is missing or does not parse, they return the caller's default. The setters take a value
 * from a control and write it either through _AddJsonObject, which builds the parent objects or
 * arrays described by a ControlNode, or through _GetParameters, which follows a dotted key. Every
 * method is static and keeps no state of its own, so each call acts only on the JObject it is
 * handed.
 */
using ControlBase;
using RalbeRex.Algorithm.JsonLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalbeRex.Application.Enum;
using System.Windows;
using RalbeRex.Utilities;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// Control-based getters and setters choose their branch by typeof(T), the compile-time type
    /// argument, not by the runtime type of the control. A TextBox passed as a Control therefore
    /// matches no branch and yields the default.
    /// </summary>
    public class GenericParameterConverter
    {
        /// <summary>
        /// Splits a path into property names (strings) and array indexes (ints), the same shape the
        /// list overloads of GetIntDirect and GetStringDirect walk. Tracing "a.b[2].c": "a" is
        /// added at the dot, then "b[2].c" adds "b" and 2, then ".c" adds nothing at its leading
        /// dot, and "c" is added at the end, giving ["a", "b", 2, "c"]. A null list is created
        /// here, which is why it is passed by ref.
        /// </summary>
        static void RecursiveParam(string str_param, ref List<object> parameters)
        {
            if (parameters == null)
            {
                parameters = new List<object>();
            }

            // The scan acts only on the first '[' or '.' it meets and then returns. The rest of
            // the path is handled by the recursive call.
            for (int index = 0; index < str_param.Length; index++)
            {
                // Array
                if (str_param[index] == '[')
                {
                    // Because the loop stops at the first special character, IndexOf('[') finds
                    // this same position. The closing bracket taken is the first ']' in the text.
                    // If there is no ']', nothing is added and the rest of the text is dropped.
                    int iStartIndex = str_param.IndexOf('[');
                    int iCloseIndex = str_param.IndexOf(']');

                    if (iStartIndex != -1 && iCloseIndex != -1)
                    {
                        parameters.Add(str_param.Substring(0, iStartIndex));

                        int iIndexNumber = 0;
                        // A non-numeric index such as "a[x]" adds 0, because TryParse writes 0
                        // when it fails.
                        int.TryParse(str_param.Substring(iStartIndex + 1, iCloseIndex - iStartIndex - 1), out iIndexNumber);
                        parameters.Add(iIndexNumber);

                        // The remainder starts right after ']', so "[2].c" continues as ".c" and
                        // the dot branch consumes it.
                        RecursiveParam(str_param.Substring(iCloseIndex + 1, str_param.Length - (iCloseIndex) - 1), ref parameters);
                    }

                    return;
                }

                // Object 
                else if (str_param[index] == '.')
                {
                    int iComma = str_param.IndexOf('.');
                    // With a leading dot, as in the ".c" left after "b[2]", iComma is 0 and no
                    // empty name is added.
                    if (iComma > 0)
                    {
                        parameters.Add(str_param.Substring(0, iComma));
                    }

                    RecursiveParam(str_param.Substring(iComma + 1, str_param.Length - iComma - 1), ref parameters);

                    return;
                }
            }

            // Reached only when no '[' or '.' remains, so the whole text is the last name. An
            // empty or whitespace remainder adds nothing.
            if (!string.IsNullOrWhiteSpace(str_param))
            {
                parameters.Add(str_param);
            }
        }

        /// <summary>
        /// Resolves a JSONPath against the given object. Newtonsoft returns null when nothing
        /// matches, and every caller treats null as a missing node.
        /// </summary>
        static JToken ParseToken(JObject jroot, string str_param)
        {
            return jroot.SelectToken(str_param);
        }

        /// <summary>
        /// Writes default_val at a dotted token. It walks one segment per call and creates each
        /// missing object on the way. Tracing "a.b.c" = 5 on an empty root: "a" is created, then
        /// "a.b", then the leaf c:5 is added, giving {"a":{"b":{"c":5}}}. Existing nodes are looked
        /// up from jroot through the accumulated root_path, while new ones are attached to jparams,
        /// the current level. The leaf is added with JObject.Add, which throws if a property of
        /// that name already exists.
        /// </summary>
        static void _GetParameters<T>(JObject jroot, string root_path, JObject jparams, string token, T default_val)
        {
            int comma_idx = token.IndexOf('.');

            // Object 
            if (comma_idx != -1)
            {
                string node_name = token.Substring(0, comma_idx);
                string new_token = token.Substring(comma_idx + 1);

                // Builds "a", then "a.b" and so on: the recursive calls below pass the full path.
                root_path += string.IsNullOrWhiteSpace(root_path) ? node_name : "." + node_name;
                // Each existing segment must resolve to an object, because a value or an array
                // here makes the cast throw.
                JObject child_object = (JObject)ParseToken(jroot, root_path);

                // Brackets are handled only in segments followed by a dot. A final segment such as
                // "x[0]" becomes a property literally named "x[0]".
                int array_idx = node_name.IndexOf('[');
                if (array_idx == -1)
                {
                    if (child_object == null)
                    {
                        child_object = new JObject();
                        jparams.Add(new JProperty(node_name, child_object));
                    }

                    _GetParameters(jroot, root_path, child_object, new_token, default_val);
                }
                else
                {
                    // For "items[3]" the array is named "items". The number inside the brackets
                    // does not choose the slot: a missing element is appended to the end of the
                    // array, which is created when absent.
                    string array_node_name = node_name.Substring(0, array_idx);

                    if (child_object == null)
                    {
                        child_object = new JObject();

                        if (!jparams.ContainsKey(array_node_name))
                            jparams[array_node_name] = new JArray();

                        (jparams[array_node_name] as JArray).Add(child_object);
                    }

                    _GetParameters(jroot, root_path, child_object, new_token, default_val);
                }
            }
            else
            {
                // No dot is left, so token is the leaf name under the current object.
                jparams.Add(new JProperty(token, default_val));
            }
        }
        /// <summary>
        /// Sets a value under param at a dotted node_name, either creating it or overwriting it.
        /// When the path is missing, it creates each missing object level and then adds the leaf.
        /// When the path exists, it replaces the token in place. Tracing "p.q" = 3 on {}: "p" is
        /// created and q:3 is added, giving {"p":{"q":3}}. A second call with 4 finds p.q and
        /// replaces it.
        /// </summary>
        static void _AddJsonNode<T>(JObject param, string node_name, T default_val)
        {
            JToken token = ParseToken(param, node_name);

            if (token == null)
            {
                // Splitting on '.' treats node_name as plain names, so bracket or filter syntax is
                // not expanded here.
                string[] node_paths = node_name.Split('.');
                if (node_paths.Length > 1)
                {
                    for (int index = 0; index < node_paths.Length - 1; index++)
                    {
                        // Each name is resolved against the object reached so far, because param
                        // is moved down a level at the end of each pass.
                        JObject json_child = (JObject)ParseToken(param, node_paths[index]);
                        if (json_child == null)
                        {
                            json_child = new JObject();
                            param.Add(new JProperty(node_paths[index], json_child));
                        }

                        param = json_child;
                    }

                    // The leaf goes onto the deepest object reached, which is new or was just
                    // checked, so this Add does not collide.
                    param.Add(new JProperty(node_paths[node_paths.Length - 1], default_val));
                }
                else
                {
                    param.Add(new JProperty(node_name, default_val));
                }
            }
            else
            {
                // Only int, bool, string and float values overwrite an existing token. For any
                // other T, an existing node is left unchanged.
                Type t = typeof(T);
                if (t == typeof(int))
                    token.Replace((int)(object)default_val);
                else if (t == typeof(bool))
                    token.Replace((bool)(object)default_val);
                else if (t == typeof(string))
                    token.Replace((string)(object)default_val);
                else if (t == typeof(float))
                    token.Replace((float)(object)default_val);
            }
        }
        /// <summary>
        /// Writes a value for the ControlNode's parent and child names, in the shape given by
        /// json_type. In JObject mode, the parent object at parent_node_name is found or built, and
        /// then the child is added with JObject.Add, so writing the same child twice throws. In
        /// JArray mode, the parent array is found or built, an element is picked by array_index,
        /// and the child is upserted through _AddJsonNode. Any other json_type writes nothing.
        /// </summary>
        static void _AddJsonObject<T>(ControlNode control_node, JObject jparams, T default_val)
        {
            if (control_node.json_type == EnumAlgorithm.JsonType.JObject)
            {
                // The path lookup succeeds for nested parents, but a found parent that is not an
                // object makes the cast throw.
                JObject param = (JObject)ParseToken(jparams, control_node.parent_node_name);
                if (param == null)
                {
                    // The loop runs over every segment, including the last, so for "a.b" both a
                    // and a.b are made into objects and param ends on a.b.
                    string[] node_paths = control_node.parent_node_name.Split('.');
                    if (node_paths.Length > 1)
                    {
                        JObject json_child = new JObject();
                        param = jparams;
                        for (int index = 0; index < node_paths.Length; index++)
                        {
                            json_child = (JObject)ParseToken(param, node_paths[index]);
                            if (json_child == null)
                            {
                                json_child = new JObject();

                                param.Add(new JProperty(node_paths[index], json_child));
                            }

                            param = json_child;
                        }
                    }
                    else
                    {
                        param = new JObject();
                        jparams.Add(new JProperty(control_node.parent_node_name, param));
                    }
                }

                param.Add(new JProperty(control_node.child_node_name, default_val));
            }
            else if (control_node.json_type == EnumAlgorithm.JsonType.JArray)
            {
                // This mode supports a single array level. The parent path must end in the array,
                // and the child is written into one object element of it.
                JObject param = new JObject();
                JObject json_child2 = new JObject();

                JArray param_prev = (JArray)ParseToken(jparams, control_node.parent_node_name);
                if (param_prev == null)
                {
                    string[] node_paths = control_node.parent_node_name.Split('.');
                    if (node_paths.Length > 1)
                    {
                        param = jparams;
                        for (int index = 0; index < node_paths.Length; index++)
                        {
                            json_child2 = (JObject)ParseToken(param, node_paths[index]);
                            if (json_child2 == null)
                            {
                                json_child2 = new JObject();


                                // Only the last segment becomes an array. It is seeded with one
                                // empty object, which param then moves into, so a new array always
                                // takes the value in element 0 whatever array_index is.
                                if (index == node_paths.Length - 1)
                                {
                                    param[node_paths[index]] = new JArray();
                                    ((JArray)param[node_paths[index]]).Add(json_child2);
                                }
                                else
                                    param.Add(new JProperty(node_paths[index], json_child2));
                            }

                            param = json_child2;
                        }
                    }
                    else
                    {
                        // A single-segment parent gets a new array holding one empty object, and
                        // the value goes into that object.
                        param = new JObject();
                        jparams[control_node.parent_node_name] = new JArray();
                        ((JArray)jparams[control_node.parent_node_name]).Add(param);
                    }
                }
                else
                {
                    // The array grows by at most one element per call. For Count 2 and array_index
                    // 2, one object is appended and element 2 is used. For array_index 4, the
                    // indexer below would be out of range.
                    if (param_prev.Count <= control_node.array_index)
                    {
                        param = new JObject();
                        param_prev.Add(param);
                    }

                    param = (JObject)param_prev[control_node.array_index];
                }

                // Inside the element, the child is upserted rather than added, so repeated writes
                // to the same array slot overwrite the value.
                _AddJsonNode(param, control_node.child_node_name, default_val);

            }
        }

        /// <summary>
        /// Json Array Legacy
        /// </summary>
        public static void AddLegacyArrayObject<T>(JsonDeviceModel json_model, string parent_node_name, string child_node_name, T default_val)
        {
            // Writes into the first object of the array at parent_node_name. A missing array is
            // created with one empty object, and an existing array must have at least one element,
            // because element 0 is taken.
            JObject param = json_model.json_parameter;

            JArray param_prev = (JArray)ParseToken(param, parent_node_name);
            JObject json_child = new JObject();
            if (param_prev == null)
            {                
                // The indexer makes a top-level property with the literal name, so a dotted
                // parent_node_name that is missing is not built as nested objects.
                param[parent_node_name] = new JArray();
                ((JArray)param[parent_node_name]).Add(json_child);
            }
            else
            {
                json_child = (JObject)param_prev[0];
            }

            // The child is upserted, so calling this again for the same child overwrites it
            // instead of failing.
            _AddJsonNode(json_child, child_node_name, default_val);
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static int GetIntValue<T>(T control, string key, int default_val = 0)
        {
            // Reads an int from a JSON path or a control, and returns default_val for a null
            // control, an unsupported T, no selection or text that does not parse.
            Type t = typeof(T);
            if (control != null)
            {
                int int_val = 0;
                if (t == typeof(JsonDeviceModel))
                {
                    JsonDeviceModel json_model = control as JsonDeviceModel;
                    JObject param = json_model.json_parameter;

                    // The explicit string cast turns a missing token into null and a numeric JSON
                    // value into its text. That lets 7 and "7" both parse to 7.
                    string str_val = (string)ParseToken(param, key);
                    if (!string.IsNullOrWhiteSpace(str_val) && int.TryParse(str_val, out int_val))
                    {
                        return int_val;
                    }
                }
                else if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null && int.TryParse(textbox.Text, out int_val))
                    {
                        return int_val;
                    }
                }
                else if (t == typeof(ComboBox))
                {
                    ComboBox combobox = control as ComboBox;
                    if (combobox != null && combobox.SelectedIndex != -1)
                    {
                        // An int item list yields the selected value directly. Otherwise, ToolTip
                        // must hold the enum Type, and the selected item's text is passed with it
                        // to EnumManager.GetValueFromDescription.
                        if (combobox.ItemsSource is List<int>)
                        {
                            return (int)combobox.SelectedValue;
                        }
                        else
                        {
                            Type tooltip_type = combobox.ToolTip as Type;
                            return EnumManager.GetValueFromDescription(tooltip_type, combobox.SelectedItem.ToString());
                        }
                    }
                }
                else if (t == typeof(RadioButton))
                {
                    RadioButton radio = control as RadioButton;
                    // RadioButton and Button carry their integer in ToolTip text, so ToolTip "3"
                    // returns 3.
                    if (radio != null && radio.ToolTip != null && int.TryParse(radio.ToolTip.ToString(), out int_val))
                    {
                        return int_val;
                    }
                }
                else if (t == typeof(Button))
                {
                    Button button = control as Button;
                    if (button != null && button.ToolTip != null && int.TryParse(button.ToolTip.ToString(), out int_val))
                    {
                        return int_val;
                    }
                }
            }

            return default_val;
        }

        /// <summary>
        /// Walks a segment list from RecursiveParam through the JSON tree. A string selects a
        /// property and an int selects an array element. Tracing ["items", 1, "id"] over
        /// {"items":[{"id":"3"},{"id":"7"}]} reaches "7" and returns 7. Index 5 there returns
        /// default_val.
        /// </summary>
        public static int GetIntDirect(JsonDeviceModel control, List<object> obj, int default_val = 0)
        {
            if (control != null)
            {
                var model = control;

                var param = model.json_parameter;
                JToken param_prev = param;
                foreach (var v in obj)
                {
                    // A property lookup that found nothing sets param_prev to null. The walk then
                    // stops, and the null cast below yields default_val.
                    if (param_prev == null)
                        break;

                    if (v is int)
                    {
                        // An index past the end of the array gives default_val.
                        if (param_prev is JArray && param_prev.Count() > (int)v)
                        {
                            param_prev = param_prev[(int)v];
                        }
                        else
                        {
                            return default_val;
                        }
                    }
                    else if (v is string)
                    {
                        param_prev = param_prev[(string)v];
                    }
                }

                string str_val = (string)param_prev;
                int int_val = 0;
                if (!string.IsNullOrWhiteSpace(str_val) && int.TryParse(str_val, out int_val))
                {
                    return int_val;
                }
            }

            return default_val;
        }

        /// <summary>
        /// Json Value  
        /// </summary>
        public static string GetStringValue<T>(T control, string key, string default_val = "")
        {
            // Returns the string at a JSON path, or a TextBox's text. Missing, empty or whitespace
            // JSON values give default_val, but a TextBox's empty Text is returned as is.
            Type t = typeof(T);
            if (control != null)
            {
                if (t == typeof(JsonDeviceModel))
                {
                    JsonDeviceModel json_model = control as JsonDeviceModel;
                    JObject param = json_model.json_parameter;

                    string str_val = (string)ParseToken(param, key);
                    if (!string.IsNullOrWhiteSpace(str_val))
                    {
                        return str_val;
                    }
                }
                else if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null)
                    {
                        return textbox.Text;
                    }
                }
            }

            return default_val;
        }

        /// <summary>
        /// Unlike GetStringValue, key is a single top-level property name, not a path, so "a.b"
        /// looks for a property literally named "a.b".
        /// </summary>
        public static string GetStringDirect<T>(T control, string key, string default_val = "")
        {
            Type t = typeof(T);
            if (control != null)
            {
                if (t == typeof(JsonDeviceModel))
                {
                    JsonDeviceModel json_model = control as JsonDeviceModel;
                    JObject param = json_model.json_parameter;

                    string str_val = (string)param[key];
                    if (!string.IsNullOrWhiteSpace(str_val))
                    {
                        return str_val;
                    }
                }
                else if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null)
                    {
                        return textbox.Text;
                    }
                }
            }

            return default_val;
        }

        /// <summary>
        /// Same walk as the int overload of GetIntDirect, but the reached value is returned as
        /// text. Empty or whitespace text falls back to default_val.
        /// </summary>
        public static string GetStringDirect(JsonDeviceModel control, List<object> obj, string default_val = "")
        {
            if (control != null)
            {
                var model = control;

                var param = model.json_parameter;
                JToken param_prev = param;
                foreach (var v in obj)
                {
                    if (param_prev == null)
                        break;

                    if (v is int)
                    {
                        if (param_prev is JArray && param_prev.Count() > (int)v)
                        {
                            param_prev = param_prev[(int)v];
                        }
                        else
                        {
                            return default_val;
                        }
                    }
                    else if (v is string)
                    {
                        param_prev = param_prev[(string)v];
                    }
                }

                string str_val = (string)param_prev;
                if (!string.IsNullOrWhiteSpace(str_val))
                {
                    return str_val;
                }
            }

            return default_val;
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static float GetFloatValue<T>(T control, string key, float default_val = 0)
        {
            // Reads a float from a JSON path or a TextBox. float.TryParse uses the current
            // culture, so the decimal separator accepted depends on the machine settings.
            Type t = typeof(T);
            if (control != null)
            {
                float float_val = 0;
                if (t == typeof(JsonDeviceModel))
                {
                    JsonDeviceModel json_model = control as JsonDeviceModel;
                    JObject param = json_model.json_parameter;

                    string str_val = (string)ParseToken(param, key);
                    if (!string.IsNullOrWhiteSpace(str_val) && float.TryParse(str_val, out float_val))
                    {
                        return float_val;
                    }
                }
                else if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null && float.TryParse(textbox.Text, out float_val))
                    {
                        return float_val;
                    }
                }
            }

            return default_val;
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static bool GetBoolValue<T>(T control, string key, bool default_val = false)
        {
            // Reads a bool from a JSON path or a CheckBox. JSON text is tried first as
            // "true"/"false" and then as an integer where any nonzero value is true, so "2" gives
            // true and "x" gives default_val.
            Type t = typeof(T);
            if (control != null)
            {
                if (t == typeof(JsonDeviceModel))
                {
                    JsonDeviceModel json_model = control as JsonDeviceModel;
                    JObject param = json_model.json_parameter;

                    string str_val = (string)ParseToken(param, key);

                    if (!string.IsNullOrWhiteSpace(str_val))
                    {
                        bool bool_val = false;
                        int int_val = 0;
                        if (bool.TryParse(str_val, out bool_val))
                        {
                            return bool_val;
                        }
                        else if (int.TryParse(str_val, out int_val))
                        {
                            return int_val != 0;
                        }
                    }
                }
                else if (t == typeof(CheckBox))
                {
                    CheckBox checkbox = control as CheckBox;
                    if (checkbox != null)
                    {
                        // IsChecked must not be null; an indeterminate three-state CheckBox makes
                        // .Value throw.
                        return checkbox.IsChecked.Value;
                    }
                }
            }

            return default_val;
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static void SetIntValue<T>(JsonDeviceModel json_model, T control, ControlNode key)
        {
            // Writes the control's integer into the JSON through _AddJsonObject, using the
            // ControlNode for placement. A control that is null, unparsed, unselected or of an
            // unhandled T makes the final line write key.default_value instead. In JObject mode, a
            // second write of the same node throws.
            JObject param = json_model.json_parameter;
            string str_val = string.Empty;

            Type t = typeof(T);
            if (control != null)
            {
                int int_val = 0;
                if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null && int.TryParse(textbox.Text, out int_val))
                    {
                        _AddJsonObject(key, param, int_val);
                        return;
                    }
                }
                else if (t == typeof(ComboBox))
                {
                    ComboBox combobox = control as ComboBox;
                    if (combobox != null && combobox.SelectedIndex != -1)
                    {
                        // Here an integer list is recognised by ToolTip being typeof(List<int>).
                        // Otherwise ToolTip must hold the enum Type used to resolve the selected
                        // item's text.
                        if (combobox.ToolTip as Type == typeof(List<int>))
                        {
                            _AddJsonObject(key, param, int.Parse(combobox.SelectedValue.ToString()));
                            return;
                        }
                        else
                        {
                            Type tooltip_type = combobox.ToolTip as Type;
                            _AddJsonObject(key, param, EnumManager.GetValueFromDescription(tooltip_type, combobox.SelectedItem.ToString()));
                            return;
                        }
                    }
                }
                else if (t == typeof(RadioButton))
                {
                    RadioButton radio = control as RadioButton;
                    if (radio != null && radio.ToolTip != null && int.TryParse(radio.ToolTip.ToString(), out int_val))
                    {
                            _AddJsonObject(key, param, int_val);
                            return;
                    }
                }
                else if (t == typeof(Button))
                {
                    Button button = control as Button;
                    if (button != null && button.ToolTip != null && int.TryParse(button.ToolTip.ToString(), out int_val))
                    {
                        _AddJsonObject(key, param, int_val);
                        return;
                    }
                }
                else if (t == typeof(CheckBox))
                {
                    CheckBox checkbox = control as CheckBox;
                    if (checkbox != null)
                    {
                        // Booleans from a CheckBox or from a bool value are stored as 1 or 0.
                        _AddJsonObject(key, param, checkbox.IsChecked.Value ? 1 : 0);
                        return;
                    }
                }
                else if (t == typeof(bool) || t == typeof(bool?))
                {
                    bool? bool_val = control as bool?;
                    if (bool_val.HasValue)
                    {
                        _AddJsonObject(key, param, (bool_val.Value && bool_val != null) ? 1 : 0);
                        return;
                    }
                }
            }

            _AddJsonObject(key, param, (int)key.default_value);
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static void SetStringValue<T>(JsonDeviceModel json_model, T control, ControlNode key)
        {
            // Writes the Text of a TextBox or TextBlock. Any other case writes key.default_value
            // as a string.
            JObject param = json_model.json_parameter;
            string str_val = string.Empty;

            Type t = typeof(T);
            if (control != null)
            {
                if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null)
                    {
                        _AddJsonObject(key, param, textbox.Text);
                        return;
                    }
                }
                else if (t == typeof(TextBlock))
                {
                    TextBlock textbox = control as TextBlock;
                    if (textbox != null)
                    {
                        _AddJsonObject(key, param, textbox.Text);
                        return;
                    }
                }
            }

            _AddJsonObject(key, param, (string)key.default_value);
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static void SetFloatValue<T>(JsonDeviceModel json_model, T control, ControlNode key)
        {
            // Writes a float parsed from a TextBox with the current culture. Text that does not
            // parse writes key.default_value instead.
            JObject param = json_model.json_parameter;
            string str_val = string.Empty;

            Type t = typeof(T);
            if (control != null)
            {
                float float_val = 0;
                if (t == typeof(TextBox))
                {
                    TextBox textbox = control as TextBox;
                    if (textbox != null && float.TryParse(textbox.Text, out float_val))
                    {
                        _AddJsonObject(key, param, float_val);
                        return;
                    }
                }
            }

            _AddJsonObject(key, param, (float)key.default_value);
        }

        /// <summary>
        /// Json Value 
        /// </summary>
        public static void SetBoolValue<T>(JsonDeviceModel json_model, T control, ControlNode key)
        {
            // Writes a true/false JSON value from a CheckBox or a bool. This differs from
            // SetIntValue, which stores booleans as 1 or 0.
            JObject param = json_model.json_parameter;
            string str_val = string.Empty;

            Type t = typeof(T);
            if (control != null)
            {
                if (t == typeof(CheckBox))
                {
                    CheckBox checkbox = control as CheckBox;
                    if (checkbox != null)
                    {
                        _AddJsonObject(key, param, checkbox.IsChecked.Value);
                        return;
                    }
                }
                else if (t == typeof(bool) || t == typeof(bool?))
                {
                    bool? bool_val = control as bool?;
                    if (bool_val.HasValue)
                    {
                        _AddJsonObject(key, param, bool_val.Value && bool_val != null);
                        return;
                    }
                }
            }

            _AddJsonObject(key, param, (bool)key.default_value);
        }

        /// <summary>
        /// Writes val at a dotted key from the root through _GetParameters. The leaf must not exist
        /// yet, and missing parents are created.
        /// </summary>
        public static void SetIntValue(JsonDeviceModel json_model, string key, int val)
        {
            JObject param = json_model.json_parameter;
            _GetParameters<int>(param, "", param, key, val);
        }

        public static void SetStringValue(JsonDeviceModel json_model, string key, string val)
        {
            JObject param = json_model.json_parameter;
            _GetParameters<string>(param, "", param, key, val);
        }

        public static void SetFloatValue(JsonDeviceModel json_model, string key, float val)
        {
            JObject param = json_model.json_parameter;
            _GetParameters<float>(param, "", param, key, val);
        }

        public static void SetBoolValue(JsonDeviceModel json_model, string key, bool val)
        {
            JObject param = json_model.json_parameter;
            _GetParameters<bool>(param, "", param, key, val);
        }

        /// <summary>
        /// ToolTip MinMax
        /// </summary>
        public static bool GetMinMaxRange(Control control, out int min, out int max)
        {
            // Reads a "min:max" range from the control's ToolTip, so "0:255" gives 0 and 255. Each
            // half that does not parse stays 0 but still returns true, and parts after the second
            // colon are ignored. Without a colon or a ToolTip, both are 0 and the result is false.
            // The control itself must not be null.
            min = 0;
            max = 0;

            if (control.ToolTip != null)
            {
                string str_range = control.ToolTip.ToString();
                string[] range = str_range.Split(':');
                if (range.Length >= 2)
                {
                    int.TryParse(range[0], out min);
                    int.TryParse(range[1], out max);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clamps value into [min, max]. Because the min test runs first, min 10, max 5 and value 7
        /// return 10.
        /// </summary>
        public static int GetIntRangeValue(int value, int min, int max)
        {
            if (value < min)
                return min;
            else if (value > max)
                return max;

            return value;
        }

        /// <summary>
        /// Tooltip min:max
        /// </summary>
        public static int GetIntRangeValue(Control control, int value)
        {
            // Applies the ToolTip range when there is one, so "1:100" turns 150 into 100. Without
            // a range, value is returned unchanged.
            int min = 0, max = 0;
            if (GetMinMaxRange(control, out min, out max))
            {
                if (value < min)
                    return min;
                else if (value > max)
                    return max;

                return value;
            }

            return value;
        }

        /// <summary>
        /// xy
        /// </summary>
        public static void SwapXY<T>(ref T x, ref T y, bool is_swap=false)
        {
            // Exchanges x and y only when is_swap is set. Otherwise both stay as they are.
            if (is_swap)
            {
                T tmp = x;
                x = y;
                y = tmp;
            }
        }

        /// <summary>
        /// Copies the size into the outputs, crossing width and length when is_swap is set.
        /// </summary>
        public static void MapSizeXY<T>(T width, T length, ref T new_width, ref T new_length, bool is_swap = false)
        {
            if (is_swap)
            {
                new_width = length;
                new_length = width;
            }
            else
            {
                new_width = width;
                new_length = length;
            }
        }

        /// <summary>
        /// X always adds the offset. Y adds it when is_nolp_state is set and subtracts it
        /// otherwise. Tracing comp (10, 20) with offset (3, 4): true gives (13, 24) and false gives
        /// (13, 16).
        /// </summary>
        public static void MapOffsetXY(double comp_x, double comp_y, double offset_x, double offset_y, ref double new_offset_x, ref double new_offset_y, bool is_nolp_state)
        {
            if (is_nolp_state)
            {
                new_offset_y = comp_y + offset_y;
                new_offset_x = comp_x + offset_x;
            }
            else
            {
                new_offset_y = comp_y - offset_y;
                new_offset_x = comp_x + offset_x;
            }
        }

        /// <summary>
        /// Inverse of MapOffsetXY when offset_x and offset_y hold the mapped position. Mapped (13,
        /// 16) with comp (10, 20) and false recovers (3, 4). Math.Round rounds midpoints to even,
        /// so 2.5 becomes 2.
        /// </summary>
        public static void MapReverseOffsetXY(double comp_x, double comp_y, double offset_x, double offset_y, ref int new_offset_x, ref int new_offset_y, bool is_nolp_state)
        {
            if (is_nolp_state)
            {
                new_offset_y = (int)Math.Round(offset_y - comp_y);
                new_offset_x = (int)Math.Round(offset_x - comp_x);
            }
            else
            {
                new_offset_y = (int)Math.Round(comp_y - offset_y);
                new_offset_x = (int)Math.Round(offset_x - comp_x);
            }
        }

        /// <summary>
        /// Appends each child's json_parameter to the array at key, creating the array when
        /// missing. The array is created and read through the indexer, so key must be a top-level
        /// property name, and an existing non-array value there makes the cast throw.
        /// </summary>
        static public void AppendArrayJson(string key, JsonDeviceModel root_json_model, List<JsonDeviceModel>child_json_model)
        {
            JObject param = root_json_model.json_parameter;

            JArray param_prev = (JArray)ParseToken(root_json_model.json_parameter, key);
            if (param_prev == null)
                param[key] = new JArray();

            if (child_json_model != null)
            {
                foreach (JsonDeviceModel json_model in child_json_model)
                {
                    ((JArray)param[key]).Add(json_model.json_parameter);
                }
            }
        }

        /// <summary>
        /// Param Array JSON Object
        /// </summary>
        static public bool UpdateJsonObjectByArrayFilter(JsonDeviceModel model, string node, string filter_key, string filter_val, string filter_new_val, string val_key, int new_val)
        {
            try
            {
                // Finds the one element of the top-level array node whose filter_key equals
                // filter_val. Both are put into the path text as they are, so a quote in them
                // breaks the expression. A missing node, no match or several matches, which make
                // SelectToken throw, all lead to false.
                JObject root = (JObject)model.json_parameter[node].SelectToken("$.[?(@." + filter_key + "=='" + filter_val + "')]");
                if (root == null)
                    return false;

                // For node "lanes" holding [{"name":"A","w":1}], filter name 'A', new "B" and w 5,
                // the element becomes {"name":"B","w":5}.
                root[filter_key] = filter_new_val;
                root[val_key] = new_val;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Param Array JSON Object
        /// </summary>
        static public int GetJsonValueByArrayFilter(JsonDeviceModel model, string node, string filter_key, string filter_val, string val_key)
        {
            try
            {
                // Uses the same single-match lookup as UpdateJsonObjectByArrayFilter. A missing
                // node, no match, several matches or a val_key that is missing or not an int all
                // return -1, so a stored -1 cannot be told apart from failure.
                JObject root = (JObject)model.json_parameter[node].SelectToken("$.[?(@." + filter_key + "=='" + filter_val + "')]");
                if (root == null)
                    return -1;

                return (int)root[val_key];
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Removes a top-level property by its literal name. A missing key leaves the object
        /// unchanged.
        /// </summary>
        static public void RemoveJsonObject(string key, JsonDeviceModel root_json_model)
        {
            JObject param = root_json_model.json_parameter;
            param.Remove(key);
        }
    }
}
