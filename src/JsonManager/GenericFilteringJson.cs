/*
 * Describes a filter request as a data contract: a table name, the column names, and a list of
 * FilterRules. Each rule pairs a key type and key values with a filter type and a filter value.
 * Both classes hold only strings or string lists, so the typed FilterRules constructor turns its
 * key type and filter type into text with ToString before storing them. The parameterless
 * constructors give empty text and empty lists, and a new rule defaults to the text of
 * FilterType.EQUALS.
 */
#region Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion // Using Directives
namespace RalbeRex.JsonManager
{
    [DataContract]
    public class GenericFilteringJson
    {
        private const string json_version = "1.0.0";

        #region Property

        public static string Json_Version
        {
            get
            {
                return json_version;
            }
        }

        [DataMember(Order = 1)]
        public string table_name { get; set; }

        [DataMember(Order = 2)]
        public List<string> column_names { get; set; }

        [DataMember(Order = 3)]
        public List <FilterRules> filter_rules { get; set; }

        #endregion // Property

        #region Constructor

        public GenericFilteringJson()
        {
            table_name = string.Empty;
            column_names = new List<string>();
            filter_rules = new List<FilterRules>();
        }

        /// <summary>
        /// Stores the caller's list references as they are, so later changes the caller makes to
        /// columnsName or filterRules also show up in this object.
        /// </summary>
        public GenericFilteringJson(string tableName, List<string> columnsName, List <FilterRules> filterRules)
        {
            table_name = tableName;
            column_names = columnsName;
            filter_rules = filterRules;
        }

        #endregion // Constructor
    }

    [DataContract]
    public class FilterRules
    {
        [DataMember(Order = 1)]
        public string key_type { get; set; }

        [DataMember(Order = 2)]
        public List <string> key_value { get; set; }

        [DataMember(Order = 3)]
        public string filter_type { get; set; }

        [DataMember(Order = 4)]
        public string filter_value { get; set; }

        public FilterRules()
        {
            key_type = string.Empty;
            key_value = new List<string>();
            // Stored in the same ToString text form that the typed constructor writes, so both
            // constructors produce matching filter_type values.
            filter_type = FilterType.EQUALS.ToString();
            filter_value = string.Empty;
        }

        public FilterRules(DBContentValue keyType, List <string> keyValue, FilterType filterType, string filterValue)
        {
            key_type = keyType.ToString();
            // Keeps the caller's list reference, as the table constructor does.
            key_value = keyValue;
            filter_type = filterType.ToString();
            filter_value = filterValue;
        }
    }
}
