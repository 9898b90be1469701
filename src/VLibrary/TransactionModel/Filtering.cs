/*
 * Filter operators and database column types, both written to JSON as strings by
 * StringEnumConverter using each EnumMember value. FilterMode's texts are SQL-style operators such
 * as = or >=, plus MAX and an empty string. DBColumnType's texts drop the column_ prefix.
 */
using RalbeRex.Library.Matcher;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using RalbeRex.JsonManager;

namespace RalbeRex.VLibrary.TransactionModel
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FilterMode 
    { 
        [EnumMember(Value = "LIKE")]
        LIKE,

        [EnumMember(Value = "SIMILAR TO")]
        SIMILAR_TO,

        [EnumMember(Value = "=")]
        EQUALS,

        [EnumMember(Value = ">")]
        MORE_THAN,

        [EnumMember(Value = ">=")]
        MORE_THAN_EQUAL,

        [EnumMember(Value = "<")]
        LESS_THAN,

        [EnumMember(Value = "<=")]
        LESS_THAN_EQUAL, 

        [EnumMember(Value = "IN")]
        IN, 

        [EnumMember(Value = "MAX")]
        MAX,

        /// <summary>
        /// EMPTY is written as an empty string, as is DBColumnType.empty.
        /// </summary>
        [EnumMember(Value = "")]
        EMPTY,
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum DBColumnType 
    { 
        /// <summary>
        /// column_json is 0, so an unset DBColumnType serializes as json.
        /// </summary>
        [EnumMember(Value = "json")]
        column_json, 

        [EnumMember(Value = "string")]
        column_string, 

        [EnumMember(Value = "datetime")]
        column_datetime, 

        [EnumMember(Value = "int")]
        column_int,

        [EnumMember(Value = "bool")]
        column_bool,

        [EnumMember(Value = "")]
        empty
    }
}
