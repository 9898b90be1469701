/*
 * Keeps checksum categories in two forms: a dictionary keyed by each entry's categories value for
 * lookups, and a private list that is the only DataMember, so only the list is serialized. Run
 * RefreshCategoriesList before serializing and RefreshChecksumCategories after deserializing,
 * because neither form updates the other on its own.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;


using RalbeRex.Program;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalbeRex.JsonManager
{
    [DataContract]
    public class ChecksumJson
    {
        private const string json_version = "1.0.0";
        public static string Json_Version
        {
            get
            {
                return json_version;
            }
        }

        [DataMember(Order = 1)]
        private List<ChecksumCategoriesData> categories_list { get; set; }

        public Dictionary<string, ChecksumCategoriesData> checksum_categories { get; set; }

        public ChecksumJson()
        {
            checksum_categories = new Dictionary<string, ChecksumCategoriesData>();
            categories_list = new List<ChecksumCategoriesData>();
        }

        /// <summary>
        /// Rebuilds the list from the dictionary's values; a null or empty dictionary leaves the
        /// list empty.
        /// </summary>
        public void RefreshCategoriesList()
        {
            try
            {
                categories_list.Clear();
                if (checksum_categories != null && checksum_categories.Count > 0)
                {
                    foreach (KeyValuePair<string, ChecksumCategoriesData> item in checksum_categories)
                    {
                        categories_list.Add(item.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }
        }

        public void RefreshChecksumCategories()
        {
            try
            {
                checksum_categories.Clear();
                if (categories_list != null && categories_list.Count > 0)
                {
                    foreach (ChecksumCategoriesData item in categories_list)
                    {
                        // A duplicate or null categories value makes Add throw; the catch logs it,
                        // and the dictionary keeps only the entries added before that item.
                        checksum_categories.Add(item.categories, item);
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }
        }
    }
}
