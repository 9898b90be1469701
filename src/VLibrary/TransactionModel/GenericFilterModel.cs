/*
 * Carries one filter condition for a table query: the table and column type, the filter mode, the
 * key and value to match, and an optional related table. The constructor copies each argument into
 * its matching property unchanged.
 */
using RalbeRex.V510;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class GenericFilterModel
    {
        public string table { get; set; }
        public DBColumnType column_type { get; set; }
        public FilterMode filter_type { get; set; }
        public string filter_key { get; set; }
        public string filter_value { get; set; }
        public string foreign_table { get; set; }

        /// <summary>
        /// foreign_table becomes an empty string, not null, when the caller omits it.
        /// </summary>
        public GenericFilterModel(string m_table, DBColumnType m_column_type, FilterMode m_filter_type, string m_filter_key, string m_filter_value, string m_foreign_table = "")
        {
            table = m_table;
            column_type = m_column_type;
            filter_type = m_filter_type;
            filter_key = m_filter_key;
            filter_value = m_filter_value;
            foreign_table = m_foreign_table;
        }
   }
}
