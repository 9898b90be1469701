/*
 * Wraps one shared HttpClient behind a singleton so callers can post JSON or raw bytes and get
 * back a status object parsed from the server's JSON reply, or download a file. Each request
 * method builds the URL by joining base_url and resource, turns transport errors, timeouts and
 * non-OK replies into a returned status instead of throwing, and leaves the caller to read status
 * and message. Requests built from a GenericRequestModel go through _PostJsonAsync for
 * serialization. The chunked download repeatedly posts the same request with a rising chunks_id
 * and hands each framed reply to _ExtractBinaryResponse, which writes the file piece by piece.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using RalbeRex;
using RalbeRex.VLibrary.TransactionModel;
using RalbeRex.JsonManager;

namespace RalbeRex.Utilities
{
    public class WebRequestManager
    {
        #region SINGLETON LOGIC
        /// <summary>
        /// Built eagerly when the type is first used, so every caller through Instance shares one
        /// object and, through it, one HttpClient.
        /// </summary>
        private static WebRequestManager web_request_manager = new WebRequestManager();
        private const Int32 MAX_RETRY = 3;

        public static WebRequestManager Instance
        {
            get
            {
                return web_request_manager;
            }
        }

        /// <summary>
        /// Private so that Instance is the only way in; it also assigns the static http_client,
        /// which is why that field is ready before any request method runs.
        /// </summary>
        private WebRequestManager()
        {
            http_client = new HttpClient();
            // The client itself never times out; each call limits itself instead, through a
            // CancellationTokenSource built from a TimeSpan or through a token the caller passes
            // in.
            http_client.Timeout = Timeout.InfiniteTimeSpan;
            _requestor_name = String.Empty;
        }
        #endregion

        /// <summary>
        /// Stock timeouts callers can pass to the TimeSpan overloads; the long one is also the
        /// fallback in CustomizeTimeSpan.
        /// </summary>
        public static readonly TimeSpan Default_Timeout = TimeSpan.FromSeconds(10);
        public static readonly TimeSpan Default_Timeout_Long = TimeSpan.FromSeconds(120);

        /// <summary>
        /// Starts empty and is changed only through SetRequestorName; this class only stores it and
        /// hands it back through Requestor.
        /// </summary>
        string _requestor_name;
        public string Requestor { get { return _requestor_name; } }

        /// <summary>
        /// Static and reused for every request rather than created per call.
        /// </summary>
        static HttpClient http_client;

        public void SetRequestorName(string requestor)
        {
            _requestor_name = requestor;
        }

        /// <summary>
        /// Gives five seconds per counted item, so a count of 4 gives 20 seconds; a count of zero
        /// or below falls back to the 120-second long default.
        /// </summary>
        public static TimeSpan CustomizeTimeSpan(Int32 count)
        {
            TimeSpan time = Default_Timeout_Long;
            if (count > 0)
            {
                time = TimeSpan.FromSeconds(5 * count);
            }
            return time;
        }

        /// <summary>
        /// Builds a flat JSON object in list order; a key that repeats makes JObject.Add throw,
        /// because a property with that name already exists.
        /// </summary>
        public static JObject CreateNewJsonObject(List<KeyValuePair<String, Object>> pairs)
        {
            JObject json = new JObject();
            foreach (KeyValuePair<String, Object> kvp in pairs)
            {
                json.Add(new JProperty(kvp.Key, kvp.Value));
            }
            return json;
        }

        /// <summary>
        /// Streams a GET response straight to save_path, replacing any existing file. On an
        /// exception, status keeps the value a new REQSTATUS has and message holds the error text.
        /// </summary>
        public async Task<REQSTATUS> GET_BYTE(String base_url, String resource, String save_path, CancellationToken ct)
        {
            REQSTATUS req_status = new REQSTATUS();
            Stream stream_in = null;
            Stream stream_out = null;
            try
            {
                // ResponseHeadersRead lets the body stream to disk without buffering the whole
                // file in memory. An error status is reported as FailedToSend and nothing is
                // written to save_path.
                using (HttpResponseMessage response = await http_client.GetAsync(base_url + resource, HttpCompletionOption.ResponseHeadersRead, ct))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        req_status.status = RequestStatusCode.FailedToSend;
                        req_status.message = "" + ((int)response.StatusCode) + " " + response.StatusCode.ToString() + "\tURL: " + base_url + resource;
                        return req_status;
                    }
                    stream_in = await response.Content.ReadAsStreamAsync();
                    // Opened only after the status check, so a failed request leaves any existing
                    // file at save_path as it was.
                    stream_out = File.Open(save_path, FileMode.Create);
                    await stream_in.CopyToAsync(stream_out);

                    req_status.status = RequestStatusCode.Success;
                }
                return req_status;
            }
            catch (Exception ex)
            {
                req_status.message = ex.Message;
                return req_status;
            }
            finally
            {
                // Both streams are disposed here on every path; the using block above disposes
                // only the response.
                if (stream_in != null)
                {
                    stream_in.Dispose();
                }
                if (stream_out != null)
                {
                    stream_out.Dispose();
                }
            }
        }

        /// <summary>
        /// Posts with the caller's token and no status-code check: whatever body comes back, even
        /// for an error status, is handed to the deserializer as if it were a REQSTATUS reply.
        /// </summary>
        public async Task<REQSTATUS> EXECUTE_REQUEST(String base_url, String resource, String json_data, CancellationToken ct)
        {
            REQSTATUS req_status = new REQSTATUS();
            try
            {
                // json_data is sent as-is as the raw JSON body.
                using (HttpResponseMessage rsp = await http_client.PostAsync(base_url + resource, new StringContent(json_data, Encoding.UTF8, "application/json"), ct))
                {
                    String json_response = await rsp.Content.ReadAsStringAsync();
                    // Fills req_status in place through ref, so fields the reply lacks keep their
                    // default values.
                    SmartJsonSerializer.DeserializeJsonResponse<REQSTATUS>(json_response, ref req_status);
                    return req_status;
                }
            }
            catch (ThreadAbortException) { return req_status; }
            catch (Exception ex)
            {
                req_status.message = ex.Message;
                return req_status;
            }
        }

        /// <summary>
        /// Same flow as the non-generic overload, but the reply is read as a REQSTATUSCONTENT whose
        /// content type is T.
        /// </summary>
        public async Task<REQSTATUSCONTENT<T>> EXECUTE_REQUEST<T>(String base_url, String resource, String json_data, CancellationToken ct)
        {
            REQSTATUSCONTENT<T> req_status = new REQSTATUSCONTENT<T>();
            try
            {
                using (HttpResponseMessage rsp = await http_client.PostAsync(base_url + resource, new StringContent(json_data, Encoding.UTF8, "application/json"), ct))
                {
                    String json_response = await rsp.Content.ReadAsStringAsync();
                    SmartJsonSerializer.DeserializeJsonResponse<REQSTATUSCONTENT<T>>(json_response, ref req_status);
                    return req_status;
                }
            }
            catch (ThreadAbortException) { return req_status; }
            catch (Exception ex)
            {
                req_status.message = ex.Message;
                return req_status;
            }
        }

        /// <summary>
        /// Posts a serialized request with its own timeout. Only HTTP 200 gets its body parsed; any
        /// other status becomes FailedToSend with the code, its name and the URL in the message.
        /// </summary>
        public async Task<REQSTATUS> EXECUTE_REQUEST(String base_url, String resource, GenericRequestModel request, TimeSpan timeout, Boolean is_convert_enum_to_string = true)
        {
            REQSTATUS req_status = new REQSTATUS();
            try
            {
                // The CancellationTokenSource starts counting at this point, so timeout covers
                // sending the request and receiving the response headers.
                HttpResponseMessage response = await _PostJsonAsync(base_url + resource, request, new CancellationTokenSource(timeout).Token, 
                                                                    is_convert_enum_to_string).ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    String json_response = await response.Content.ReadAsStringAsync();
                    SmartJsonSerializer.DeserializeJsonResponse<REQSTATUS>(json_response, ref req_status);
                }
                else
                {
                    req_status.status = RequestStatusCode.FailedToSend;
                    req_status.message = "" + ((int)response.StatusCode) + " " + response.StatusCode.ToString() + "\tURL: " + base_url + resource;
                }
                return req_status;
            }
            catch (ThreadAbortException) { return req_status; }
            catch (HttpRequestException httprequest_ex)
            {
                // Network-level failures are marked FailedToSend and report the inner exception's
                // text.
                req_status.status = RequestStatusCode.FailedToSend;
                req_status.message = httprequest_ex.InnerException.Message;
                return req_status;
            }
            catch (OperationCanceledException operation_cancel)
            {
                // A timeout lands here; status is not set, so it keeps the value a new REQSTATUS
                // has, and message gets the URL appended.
                req_status.message = operation_cancel.Message + "\tURL: " + base_url + resource;
                return req_status;
            }
            catch (Exception ex)
            {
                req_status.message = ex.Message;
                return req_status;
            }
        }


        /// <summary>
        /// Posts raw bytes and retries only on HttpRequestException, waiting two seconds between
        /// tries; every other outcome returns at once.
        /// </summary>
        public async Task<REQSTATUS> EXECUTE_REQUEST(String base_url, String resource, Byte[] bytes_data, TimeSpan timeout)
        {
            Boolean is_retry = true;
            Int32 retry_count = 0;
            while (true)
            {
                // A fresh status and, below, a fresh timeout token for each attempt, so one
                // attempt's result never leaks into the next and each try gets the full timeout.
                REQSTATUS req_status = new REQSTATUS();
                try
                {
                    HttpResponseMessage response = await http_client.PostAsync(base_url + resource, new ByteArrayContent(bytes_data),
                        new CancellationTokenSource(timeout).Token).ConfigureAwait(false);

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        String json_response = await response.Content.ReadAsStringAsync();
                        SmartJsonSerializer.DeserializeJsonResponse<REQSTATUS>(json_response, ref req_status);
                    }
                    else
                    {
                        req_status.status = RequestStatusCode.FailedToSend;
                        req_status.message = "" + ((int)response.StatusCode) + " " + response.StatusCode.ToString() + "\tURL: " + base_url + resource;
                    }
                    return req_status;
                }
                catch (ThreadAbortException) { return req_status; }
                catch (HttpRequestException httprequest_ex)
                {
                    req_status.status = RequestStatusCode.FailedToSend;
                    req_status.message = httprequest_ex.InnerException.Message;

                    // retry_count is checked before it is incremented, so failures at counts 0
                    // through 3 retry and the fifth consecutive failure, at count 4, gives up: at
                    // most five attempts in all.
                    if (retry_count > MAX_RETRY)
                    {
                        is_retry = false;
                    }
                }
                catch (OperationCanceledException operation_cancel)
                {
                    req_status.message = operation_cancel.Message + "\tURL: " + base_url + resource;
                    return req_status;
                }
                catch (Exception ex)
                {
                    req_status.message = ex.Message;
                    return req_status;
                }

                // Reached only from the HttpRequestException path, since every other branch has
                // already returned.
                if (is_retry)
                {
                    await Task.Delay(TimeSpan.FromSeconds(2));
                    retry_count++;
                }
                else
                {
                    return req_status;
                }
            }
        }


        /// <summary>
        /// Same flow as the REQSTATUS overload, but the reply is a JSON array. Every error path
        /// returns a list holding a single status, so the returned list is never null.
        /// </summary>
        public async Task<List<REQSTATUS>> EXECUTE_REQUEST_LIST(String base_url, String resource, GenericRequestModel request, TimeSpan timeout, Boolean is_convert_enum_to_string = true)
        {
            List<REQSTATUS> req_status_list = new List<REQSTATUS>();
            REQSTATUS req_status = new REQSTATUS();
            try
            {
                HttpResponseMessage response = await _PostJsonAsync(base_url + resource, request, new CancellationTokenSource(timeout).Token,
                                                                    is_convert_enum_to_string).ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    String json_response = await response.Content.ReadAsStringAsync();
                    // Items are added to req_status_list by the deserializer; an OK reply with an
                    // empty array gives an empty list.
                    SmartJsonSerializer.DeserializeJsonResponseList<REQSTATUS>(json_response, ref req_status_list);
                }
                else
                {
                    req_status.status = RequestStatusCode.FailedToSend;
                    req_status.message = "" + ((int)response.StatusCode) + " " + response.StatusCode.ToString() + "\tURL: " + base_url + resource;
                    // A non-OK reply is reported as a one-item list so callers can read the error
                    // in the same shape as a success.
                    req_status_list.Add(req_status);
                }
                return req_status_list;
            }
            catch (ThreadAbortException) { req_status_list.Add(req_status); return req_status_list; }
            catch (HttpRequestException httprequest_ex)
            {
                req_status.status = RequestStatusCode.FailedToSend;
                req_status.message = httprequest_ex.InnerException.Message;
                req_status_list.Add(req_status);
                return req_status_list;
            }
            catch (OperationCanceledException operation_cancel)
            {
                req_status.message = operation_cancel.Message + "\tURL: " + base_url + resource;
                req_status_list.Add(req_status);
                return req_status_list;
            }
            catch (Exception ex)
            {
                req_status.message = ex.Message;
                req_status_list.Add(req_status);
                return req_status_list;
            }
        }

        /// <summary>
        /// Generic form of the timed JSON request, with the same status-code and exception handling
        /// as the REQSTATUS overload.
        /// </summary>
        public async Task<REQSTATUSCONTENT<T>> EXECUTE_REQUEST<T>(String base_url, String resource, GenericRequestModel request, TimeSpan timeout, Boolean is_convert_enum_to_string = true)
        {
            REQSTATUSCONTENT<T> req_status = new REQSTATUSCONTENT<T>();
            try
            {
                HttpResponseMessage response = await _PostJsonAsync(base_url + resource, request, new CancellationTokenSource(timeout).Token,
                                                                    is_convert_enum_to_string).ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    String json_response = await response.Content.ReadAsStringAsync();
                    SmartJsonSerializer.DeserializeJsonResponse<REQSTATUSCONTENT<T>>(json_response, ref req_status);
                }
                else
                {
                    req_status.status = RequestStatusCode.FailedToSend;
                    req_status.message = "" + ((int)response.StatusCode) + " " + response.StatusCode.ToString() + "\tURL: " + base_url + resource;
                }
                return req_status;
            }
            catch (ThreadAbortException) { return req_status; }
            catch (HttpRequestException httprequest_ex)
            {
                req_status.status = RequestStatusCode.FailedToSend;
                req_status.message = httprequest_ex.InnerException.Message;
                return req_status;
            }
            catch (OperationCanceledException operation_cancel)
            {
                req_status.message = operation_cancel.Message + "\tURL: " + base_url + resource;
                return req_status;
            }
            catch (Exception ex)
            {
                req_status.message = ex.Message;
                return req_status;
            }
        }

        /// <summary>
        /// Downloads a file in chunks. Each pass posts the request, writes the returned chunk and
        /// raises request.chunks_id, so the caller's request object is changed. The method returns
        /// the status of the last pass, with the file name in message on success.
        /// </summary>
        public async Task<REQSTATUSCONTENT<BinaryResponseTransactionModel>> GET_BYTE(String base_url, String resource, String save_path, GenericRequestModel request, CancellationToken ct, Boolean is_convert_enum_to_string = true)
        {
            REQSTATUSCONTENT<BinaryResponseTransactionModel> req_status = new REQSTATUSCONTENT<BinaryResponseTransactionModel>();
            Boolean is_chunks_received = false;
            Int32 last_chunk_id = 0;
            String file_name = String.Empty;
            while (true)
            {
                // Reset every pass; only the value from the first successful chunk is kept, in
                // last_chunk_id.
                Int32 total_file_chunks = 0;
                try
                {
                    // Uses only the caller's token; there is no per-call timeout here, and the
                    // client's own timeout is infinite.
                    HttpResponseMessage response = await _PostJsonAsync(base_url + resource, request, ct, is_convert_enum_to_string).ConfigureAwait(false);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Byte[] byte_data_from_server = await response.Content.ReadAsByteArrayAsync();

                        // The out parameter replaces req_status on every pass, so a failed
                        // extraction returns the status _ExtractBinaryResponse built.
                        if (_ExtractBinaryResponse(byte_data_from_server, save_path, out total_file_chunks, out file_name, out req_status))
                        {
                            // Asks for the next chunk on the following pass; this runs even when
                            // the chunk was already on disk and nothing was written.
                            request.chunks_id += 1;
                            req_status.message = file_name;

                            if (!is_chunks_received)
                            {
                                is_chunks_received = true;
                                last_chunk_id = total_file_chunks;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        req_status.status = RequestStatusCode.FailedToSend;
                        req_status.message = "" + ((int)response.StatusCode) + " " + response.StatusCode.ToString() + "\tURL: " + base_url + resource;
                        break;
                    }
                    // Stops after one pass for a single-chunk file. Otherwise, if the caller
                    // starts chunks_id at 1 and the file has 3 chunks, chunks_id reaches 4 after
                    // the third chunk and 3 == 4 - 1 ends the loop.
                    if (last_chunk_id == 1 || last_chunk_id == request.chunks_id - 1)
                    {
                        break;
                    }
                }
                catch (OperationCanceledException oce)
                {
                    req_status.message = oce.Message + "\tURL: " + base_url + resource;
                    return req_status;
                }
                catch (Exception ex)
                {
                    req_status.message = ex.Message;
                    return req_status;
                }
            }
            return req_status;
        }

        /// <summary>
        /// Serializes the request and posts it as UTF-8 JSON; the flag picks whether enums are
        /// written through the converter or without it.
        /// </summary>
        async Task<HttpResponseMessage> _PostJsonAsync(String url, GenericRequestModel request, CancellationToken cancel_token,
                                                       Boolean is_convert_enum_to_string)
        {
            String json = is_convert_enum_to_string ? JsonSerializer<GenericRequestModel>.SerializeObject(request) : JsonSerializer<GenericRequestModel>.SerializeObjectWithoutEnumConverter(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            return await http_client.PostAsync(url, content, cancel_token).ConfigureAwait(false);
        }

        /// <summary>
        /// Parses one framed chunk reply: ten bytes of decimal text giving the JSON header length,
        /// then that JSON header, then file_size bytes of file data. It appends the data to the
        /// named file under destination_zip_file_dir and returns true when the chunk was accepted.
        /// </summary>
        Boolean _ExtractBinaryResponse(Byte[] byte_data_from_server, String destination_zip_file_dir, out Int32 total_file_chunks, out String file_name, out REQSTATUSCONTENT<BinaryResponseTransactionModel> req_status)
        {
            total_file_chunks = 0;
            file_name = String.Empty;
            req_status = new REQSTATUSCONTENT<BinaryResponseTransactionModel>();
            try
            {
                // The length field is always ten bytes; Int32.TryParse accepts leading and
                // trailing spaces, so a padded value such as eight spaces followed by "42" parses.
                Byte[] header_size_buffer = new Byte[10];
                Array.Copy(byte_data_from_server, 0, header_size_buffer, 0, 10);
                Int32 header_size_real;
                if (!Int32.TryParse(Encoding.UTF8.GetString(header_size_buffer), out header_size_real))
                {
                    req_status.message = "Failed to extract the size of JSON response.";
                    return false;
                }

                // With a header length of 42, the JSON occupies bytes 10 to 51 and file data
                // starts at byte 52.
                Byte[] json_buffer = new Byte[header_size_real];
                Array.Copy(byte_data_from_server, 10, json_buffer, 0, header_size_real);

                SmartJsonSerializer.DeserializeJsonResponse<REQSTATUSCONTENT<BinaryResponseTransactionModel>>(Encoding.UTF8.GetString(json_buffer), ref req_status);


                // A non-success status or an empty data list returns false with the parsed status,
                // which stops the caller's loop.
                if (req_status.status == RequestStatusCode.Success && req_status.data.Count > 0)
                {
                    var some_binary_data = req_status.data.First();
                    total_file_chunks = some_binary_data.chunks_total;
                    file_name = some_binary_data.file_name;

                    Byte[] buffer = new Byte[some_binary_data.file_size];
                    // The data offset is 10 plus the header length; copying throws, and lands in
                    // the general catch, if the reply is shorter than file_size bytes past that
                    // offset.
                    Array.Copy(byte_data_from_server, (long)(10 + header_size_real), buffer, 0, some_binary_data.file_size);

                    Directory.CreateDirectory(destination_zip_file_dir);
                    var destination_zip_file = Path.Combine(destination_zip_file_dir, file_name);
                    // A trailing separator is added so the prefix test below matches only paths
                    // inside the directory, not a sibling whose name merely begins with the same
                    // text.
                    String destination_dir_full = Path.GetFullPath(destination_zip_file_dir);
                    if (!destination_dir_full.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        destination_dir_full += Path.DirectorySeparatorChar;
                    }
                    // The combined path is resolved first, so a file_name with ".." parts or a
                    // rooted path that ends up outside the directory is refused with FailedToSend.
                    if (!Path.GetFullPath(destination_zip_file).StartsWith(destination_dir_full, StringComparison.OrdinalIgnoreCase))
                    {
                        req_status.status = RequestStatusCode.FailedToSend;
                        req_status.message = "Invalid file name in response.";
                        return false;
                    }
                    FileInfo file_info = new FileInfo(destination_zip_file);
                    // Writes only when the file is new and this chunk starts at offset 0, or when
                    // the file already ends exactly at start_offset. A chunk already written is
                    // skipped yet still returns true. An absent file with a nonzero offset reaches
                    // file_info.Length, which throws and ends in the general catch.
                    if ((!file_info.Exists && some_binary_data.start_offset == 0) || (file_info.Length == some_binary_data.start_offset))
                    {
                        using (BinaryWriter binary_writer = new BinaryWriter(File.Open(destination_zip_file, FileMode.Append)))
                        {
                            binary_writer.Write(buffer);
                        }
                    }
                    // True here means the chunk was accepted, whether or not bytes were written on
                    // this call.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is logged and returns false without setting a failure status,
                // unlike the general catch below.
                GeneralLog.WriteVLibraryExceptionLog(ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.Message);
                req_status.status = RequestStatusCode.FailedToSend;
                req_status.message = ex.Message;
                return false;
            }
        }
    }
}
