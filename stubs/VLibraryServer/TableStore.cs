// Stands in for the V-Library service: its database. Tables (name -> rows, each row a JSON object) and stored
// files (bytes by name) live in memory for the life of the process; Query answers /general/all/get_data/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalbeRex.VLibraryServer
{
    public class TableStore
    {
        // The client's FilterMode and DBColumnType go out as these texts; an int is read as the position.
        static readonly string[] FILTER_MODES = { "LIKE", "SIMILAR TO", "=", ">", ">=", "<", "<=", "IN", "MAX", "" };
        static readonly string[] COLUMN_TYPES = { "json", "string", "datetime", "int", "bool", "" };

        readonly Dictionary<string, List<JObject>> _tables = new Dictionary<string, List<JObject>>();

        /// <summary>
        /// Uploaded files by name; names ignore case, as the client's family names do.
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public List<JObject> Table(string name)
        {
            List<JObject> rows;
            if (!_tables.TryGetValue(name, out rows))
            {
                rows = new List<JObject>();
                _tables[name] = rows;
            }
            return rows;
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value as text: "" for a missing or null value, compact JSON for an object or array.
        /// </summary>
        public static string Text(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null)
            {
                return string.Empty;
            }
            JValue value = token as JValue;
            return value != null ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) : token.ToString(Formatting.None);
        }

        public static bool SameKey(JObject a, JObject b, string[] keys)
        {
            return keys.All(key => Text(a[key]) == Text(b[key]));
        }

        /// <summary>
        /// Stores row, or merges it into the row with the same values under keys (no keys: the table's one
        /// row). Merged fields replace the stored ones; a stored datetime_creation stays.
        /// </summary>
        public JObject Upsert(string table, JObject row, params string[] keys)
        {
            JObject existing = Table(table).FirstOrDefault(x => SameKey(x, row, keys));
            if (existing == null)
            {
                Table(table).Add(row);
                return row;
            }
            if (existing["datetime_creation"] != null)
            {
                row.Remove("datetime_creation");
            }
            existing.Merge(row, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge });
            return existing;
        }

        /// <summary>
        /// Removes the matching rows from the table and returns them.
        /// </summary>
        public List<JObject> Take(string table, Func<JObject, bool> match)
        {
            List<JObject> taken = Table(table).Where(match).ToList();
            Table(table).RemoveAll(row => taken.Contains(row));
            return taken;
        }

        /// <summary>
        /// The rows of the first filter's table that pass every filter (ANDed); MAX filters go last and keep
        /// the rows holding the largest value among the others' matches.
        /// </summary>
        public List<JObject> Query(List<JObject> filters)
        {
            if (filters.Count == 0)
            {
                return new List<JObject>();
            }
            IEnumerable<JObject> rows = Table(Text(filters[0]["table"]));
            foreach (JObject filter in filters.Where(x => Name(x["filter_type"], FILTER_MODES) != "MAX"))
            {
                rows = rows.Where(row => _Matches(row, filter)).ToList();
            }
            foreach (JObject filter in filters.Where(x => Name(x["filter_type"], FILTER_MODES) == "MAX"))
            {
                string key = Text(filter["filter_key"]), type = Name(filter["column_type"], COLUMN_TYPES);
                List<JObject> valued = rows.Where(row => Text(_Value(row, key, type)) != string.Empty).ToList();
                JObject best = null;
                foreach (JObject row in valued)
                {
                    if (best == null || _Compare(type, _Value(row, key, type), Text(_Value(best, key, type))) > 0)
                    {
                        best = row;
                    }
                }
                rows = valued.Where(row => _Compare(type, _Value(row, key, type), Text(_Value(best, key, type))) == 0).ToList();
            }
            return rows.Select(row => (JObject)row.DeepClone()).ToList();
        }

        static string Name(JToken token, string[] names)
        {
            return token != null && token.Type == JTokenType.Integer ? names[(int)token] : Text(token);
        }

        bool _Matches(JObject row, JObject filter)
        {
            string key = Text(filter["filter_key"]), type = Name(filter["column_type"], COLUMN_TYPES);
            string mode = Name(filter["filter_type"], FILTER_MODES), operand = Text(filter["filter_value"]);
            if (key == string.Empty || mode == string.Empty)
            {
                return true;
            }
            JToken value = _Value(row, key, type);
            switch (mode)
            {
                case "=": return _Compare(type, value, operand) == 0;
                case ">": return _Compare(type, value, operand) > 0;
                case ">=": return _Compare(type, value, operand) >= 0;
                case "<": return _Compare(type, value, operand) < 0;
                case "<=": return _Compare(type, value, operand) <= 0;
                case "IN": return _InList(operand).Any(item => _Compare(type, value, item) == 0);
                case "LIKE": return Regex.IsMatch(Text(value), "^" + Regex.Escape(operand).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.Singleline);
                default: throw new ArgumentException("unknown filter_type " + mode);
            }
        }

        /// <summary>
        /// A json column's key is looked up in the row, then inside the row's model_data object.
        /// </summary>
        static JToken _Value(JObject row, string key, string type)
        {
            JToken value = row[key];
            JObject model_data = row["model_data"] as JObject;
            return value == null && type == "json" && model_data != null ? model_data[key] : value;
        }

        /// <summary>
        /// Compares a row value with a filter operand as the column type says (int, datetime, bool), else
        /// as ordinal text; values that do not parse as the type compare as text.
        /// </summary>
        static int _Compare(string type, JToken value, string operand)
        {
            string text = Text(value);
            decimal number_a, number_b;
            DateTime date_a, date_b;
            bool flag_a, flag_b;
            if (type == "int" && decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number_a)
                && decimal.TryParse(operand, NumberStyles.Any, CultureInfo.InvariantCulture, out number_b))
            {
                return number_a.CompareTo(number_b);
            }
            if (type == "datetime" && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date_a)
                && DateTime.TryParse(operand, CultureInfo.InvariantCulture, DateTimeStyles.None, out date_b))
            {
                return date_a.CompareTo(date_b);
            }
            if (type == "bool" && bool.TryParse(operand, out flag_b))
            {
                bool.TryParse(text, out flag_a);
                return flag_a.CompareTo(flag_b);
            }
            return string.CompareOrdinal(text, operand);
        }

        /// <summary>
        /// "('a', 'O''Neil')" or "(a)" -> the listed values.
        /// </summary>
        static List<string> _InList(string operand)
        {
            string list = operand.Trim();
            if (list.StartsWith("(") && list.EndsWith(")"))
            {
                list = list.Substring(1, list.Length - 2);
            }
            return Regex.Matches(list, "'((?:[^']|'')*)'|([^,\\s][^,]*)").Cast<Match>()
                .Select(match => match.Groups[1].Success ? match.Groups[1].Value.Replace("''", "'") : match.Groups[2].Value.Trim()).ToList();
        }
    }
}
