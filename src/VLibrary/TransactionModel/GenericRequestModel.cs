/*
 * Builds the envelope that wraps a library transaction for sending: request id, transaction and
 * chunk counters, the sending machine's name and registry-stored id, library type and level,
 * requestor, and a content payload. Every constructor fills every field. The two parameterized
 * constructors wrap the payload in a single-element list unless told not to. SerializeToJson hands
 * the whole object to the project's JSON serializer. ShouldSerializeoperation is there to keep
 * operation out of that output.
 */
using RalbeRex.JsonManager;
using RalbeRex.Utilities;
using RalbeRex.V510;
using System;
using System.Collections.Generic;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class GenericRequestModel
    {
        /// <summary>
        /// Shared by request ids and fallback machine ids: year, month, day, hour, minute, second
        /// and milliseconds run together into 17 digits.
        /// </summary>
        public static readonly string guid_datetime_format = "yyyyMMddHHmmssfff";

        public string request_id;
        /// <summary>
        /// The counters are 1 of 1 in the default and short constructors, meaning a single
        /// transaction sent in a single chunk.
        /// </summary>
        public int transactions_total;
        public int transaction_id;
        public int chunks_total;
        public int chunks_id;
        public string machine_name;
        public string machine_uuid;
        public string library_type;
        public string library_level;        
        public string operation;
        public string requestor;
        /// <summary>
        /// Typed as object so any model can ride in it; the parameterized constructors normally
        /// store a one-element List&lt;object&gt;.
        /// </summary>
        public object content;

        /// <summary>
        /// Wire values for library_type.
        /// </summary>
        public static readonly string LIB_TYPE_PROGRAM = "program_lib";
        public static readonly string LIB_TYPE_PART = "part_lib";
        public static readonly string LIB_TYPE_OCV = "ocv_lib";
        public static readonly string LIB_TYPE_ALGOTRACKER = "algo_tracker";

        /// <summary>
        /// Wire values for library_level.
        /// </summary>
        public static readonly string LIB_LEVEL_MASTER = "master";
        public static readonly string LIB_LEVEL_SERVER = "server";
        /// <summary>
        /// Newtonsoft.Json looks up ShouldSerialize plus the member name; returning false omits
        /// operation from output, even though every constructor sets it.
        /// </summary>
        public bool ShouldSerializeoperation()
        {
            return false;
        }


        /// <summary>
        /// Leaves request_id and requestor empty, and content is a bare object rather than a list,
        /// unlike the other constructors.
        /// </summary>
        public GenericRequestModel()
        {
            request_id = string.Empty;
            machine_name = Environment.MachineName;
            machine_uuid = _GetMachineUUID();
            transactions_total = 1;
            transaction_id = 1;
            chunks_total = 1;
            chunks_id = 1;
            library_type = string.Empty;
            library_level = string.Empty;
            operation = string.Empty;
            requestor = string.Empty;
            content = new object();
        }

        /// <summary>
        /// Used when the caller manages the request id and the transaction and chunk numbers
        /// itself. A null or empty requestor_name falls back to
        /// WebRequestManager.Instance.Requestor.
        /// </summary>
        public GenericRequestModel(string req_id, int tr_total, int tr_id, int tr_chunk_total, int tr_chunk_id, string tr_lib_type, string tr_lib_level, object tr_content, string requestor_name = "", bool is_init_list_for_content = true)
        {
            request_id = req_id;
            machine_name = Environment.MachineName;
            machine_uuid = _GetMachineUUID();
            transactions_total = tr_total;
            transaction_id = tr_id;
            chunks_total = tr_chunk_total;
            chunks_id = tr_chunk_id;
            library_type = tr_lib_type;
            library_level = tr_lib_level;
            operation = string.Empty;
            requestor = string.IsNullOrEmpty(requestor_name) ? WebRequestManager.Instance.Requestor : requestor_name;
            // When is_init_list_for_content is true, a single payload p becomes [p]. Pass false
            // when tr_content already has its final shape, such as a list, so that it is not
            // nested one level deeper.
            content = is_init_list_for_content ? new List<object>() { tr_content } : tr_content;
        }

        /// <summary>
        /// Single-shot request: it generates a fresh id and marks itself as transaction 1 of 1 and
        /// chunk 1 of 1.
        /// </summary>
        public GenericRequestModel(string tr_lib_type, string tr_lib_level, object tr_content, bool is_init_list_for_content = true)
        {
            request_id = GenerateRequestID();
            machine_name = Environment.MachineName;
            machine_uuid = _GetMachineUUID();
            transactions_total = 1;
            transaction_id = 1;
            chunks_total = 1;
            chunks_id = 1;
            library_type = tr_lib_type;
            library_level = tr_lib_level;
            operation = string.Empty;
            requestor = WebRequestManager.Instance.Requestor;
            content = is_init_list_for_content ? new List<object>() { tr_content } : tr_content;
        }

        /// <summary>
        /// The id is the 17-digit local timestamp, an underscore, then a new GUID. Ids therefore
        /// begin with their creation time and still differ within the same millisecond.
        /// </summary>
        public static string GenerateRequestID()
        {
            return $"{DateTime.Now.ToString(guid_datetime_format)}_{Guid.NewGuid()}";
        }

        public string SerializeToJson()
        {
            return JsonSerializer<GenericRequestModel>.SerializeObject(this);
        }

        /// <summary>
        /// Reads the machine id from the registry. If the read fails, it returns a freshly
        /// generated timestamp-plus-GUID value; nothing is written back here, so each constructor
        /// call then produces a different id.
        /// </summary>
        private string _GetMachineUUID()
        {
            string reg_uuid = string.Empty;
            if (!RegistryManager.ReadBaseValue("SOFTWARE\\\\SyviLix\\\\JetPower\\\\", "PL_Registered_UUID", out reg_uuid))
            {
                reg_uuid = $"{DateTime.Now.ToString(guid_datetime_format)}_{Guid.NewGuid()}";
            }
            return reg_uuid;
        }
    }
}
