// Stands in for the V-Library service (the part, OCV and program libraries of a master station and of a server)
// that src/VLibrary talks to: one HTTP server for both levels, answering the client's POST paths from data kept in
// a TableStore, and pushing auto-download notices over the websocket at /v_library/general/ws/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static RalbeRex.VLibraryServer.TableStore;
using WebSocketSharp.Server;

namespace RalbeRex.VLibraryServer
{
    public partial class VLibraryService
    {
        public const int DEFAULT_PORT = 8081;
        public const string WS_PATH = "/v_library/general/ws/";

        /// <summary>
        /// Download chunk size; the client asks chunk after chunk until chunks_total.
        /// </summary>
        const int DOWNLOAD_CHUNK_SIZE = 1 << 20;

        static readonly string[] ASSIGN_TYPES = { "REFDES", "PARTNUMBER", "SHAPE", "NONE" };

        readonly HttpServer _server;
        readonly TableStore _store = new TableStore();
        readonly Dictionary<string, Func<Request, object>> _routes = new Dictionary<string, Func<Request, object>>();
        readonly Dictionary<string, PendingUpload> _uploads = new Dictionary<string, PendingUpload>();

        /// <summary>
        /// One request: the client's GenericRequestModel, the level its path names, and an upload's chunk.
        /// </summary>
        public class Request
        {
            public JObject Envelope;
            public string Level;
            public byte[] Chunk;

            public string Id { get { return Text(Envelope["request_id"]); } }
            public int ChunksId { get { return Envelope.Value<int?>("chunks_id") ?? 1; } }
            public bool IsLastChunk { get { return ChunksId >= (Envelope.Value<int?>("chunks_total") ?? 1); } }
            public bool IsLastTransaction { get { return (Envelope.Value<int?>("transaction_id") ?? 1) >= (Envelope.Value<int?>("transactions_total") ?? 1); } }
            public bool IsServer { get { return Level == "server"; } }

            /// <summary>
            /// The content's payloads: a list's items (a list holding one list: its items), or the one object.
            /// </summary>
            public List<JObject> Items
            {
                get
                {
                    JToken content = Envelope["content"];
                    JArray list = content as JArray;
                    if (list != null && list.Count == 1 && list[0] is JArray)
                    {
                        list = (JArray)list[0];
                    }
                    return list != null ? list.OfType<JObject>().ToList() : content is JObject ? new List<JObject> { (JObject)content } : new List<JObject>();
                }
            }
        }

        class PendingUpload
        {
            public int next_chunk = 2;
            public MemoryStream data = new MemoryStream();
        }

        class ReplyException : Exception
        {
            public ReplyException(string message) : base(message) { }
        }

        class PushBehavior : WebSocketBehavior { }

        public VLibraryService(int port)
        {
            _server = new HttpServer(port);
            _server.OnPost += (sender, e) => _HandlePost(e);
            _server.AddWebSocketService<PushBehavior>(WS_PATH);

            Route("/general/all/healthcheck/", r => new JArray());
            Route("/general/all/get_data/", r => Ok(_store.Query(r.Items)));
            Route("/general/all/cancel_request/", CancelRequest);
            Route("/general/server/update_notification_subscriber/", r => Replace("email_subscribers", r.Items));
            Route("/general/server/update_general_setting/", r => UpsertAll("cloud_general_settings", r.Items.Select(x => new JObject { ["id"] = "VLibraryService", ["settings"] = x }), "id"));
            Route("/general/master/update_general_settings/", r => UpsertAll("general_settings", r.Items.Select(x => new JObject { ["machine_uuid"] = r.Envelope["machine_uuid"], ["settings"] = x }), "machine_uuid"));
            Route("/general/server/update_mpn_cpn_linkages/", r => UpsertAll("mpn_cpn_cloud_linkages", r.Items, "cpn", "mpn"));
            Route("/general/master/update_mpn_linked_program/", r => UpsertAll("mpn_linked_programs", r.Items, "program_name"));
            Route("/general/server/add_family/", r => UpsertAll("cloud_family_model", r.Items, "model_name"));
            Route("/general/server/remove_family/", r => Delete("cloud_family_model", r.Items, "model_name"));
            Route("/general/master/add_family/", r => UpsertAll("family_model", r.Items, "model_name"));
            Route("/general/master/remove_family/", r => Delete("family_model", r.Items, "model_name"));
            Route("/general/master/update_family_library_linkage/", r => UpsertAll("family_library_linkages", r.Items, "library_name"));
            Route("/general/master/update_auto_assign_family/", r => UpsertAll("family_auto_assign", r.Items));
            Route("/general/server/update_auto_sync/", r => UpsertAll("auto_sync_settings", r.Items.Select(x => new JObject(x) { ["machine_uuid"] = r.Envelope["machine_uuid"] }), "machine_uuid"));
            Route("/general/server/update_access_level/", r => UpsertAll("cloud_authorization", r.Items, "uuid"));
            Route("/general/server/set_default_access_level/", SetDefaultAccessLevel);
            Route("/general/server/remove_access_level/", r => Delete("cloud_authorization", r.Items, "uuid"));
            Route("/general/server/update_user_privilege/", r => UpsertAll("cloud_user_privilege", r.Items, "username"));
            Route("/algo_tracker/master/add_history/", AddAlgoHistory);
            Route("/algo_tracker/master/delete_history/", DeleteAlgoHistory);
            foreach (string level in new[] { "server", "master" })
            {
                _RoutePartLibrary(level);
                _RouteOcvLibrary(level);
            }
            _RouteProgramLibrary();
        }

        public int Port { get { return _server.Port; } }

        public void Start()
        {
            _server.Start();
        }

        public void Stop()
        {
            _server.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DEFAULT_PORT;
            VLibraryService service = new VLibraryService(port);
            service.Start();
            Console.WriteLine("V-Library server replacement listening on port " + port);
            Thread.Sleep(Timeout.Infinite);
        }

        void Route(string path, Func<Request, object> handler)
        {
            _routes["/v_library" + path] = handler;
        }

        void _HandlePost(HttpRequestEventArgs e)
        {
            string path = e.Request.Url.AbsolutePath.EndsWith("/") ? e.Request.Url.AbsolutePath : e.Request.Url.AbsolutePath + "/";
            Func<Request, object> handler;
            if (!_routes.TryGetValue(path, out handler))
            {
                e.Response.StatusCode = 404;
                e.Response.Close();
                return;
            }
            object reply;
            try
            {
                MemoryStream body = new MemoryStream();
                e.Request.InputStream.CopyTo(body);
                Request request = path.Contains("/create_file") ? _ParseBinaryRequest(body.ToArray()) : new Request { Envelope = _ParseObject(Encoding.UTF8.GetString(body.ToArray())) };
                request.Level = path.Split('/')[3];
                lock (_store)
                {
                    reply = handler(request);
                }
            }
            catch (Exception ex)
            {
                JObject failed = new JObject { ["status"] = 0, ["message"] = ex.Message };
                reply = path.Contains("/read_file") ? (object)_Frame(failed, new byte[0], 0, 0) : failed;
            }
            byte[] bytes = reply as byte[] ?? Encoding.UTF8.GetBytes(((JToken)reply).ToString(Formatting.None));
            e.Response.ContentType = reply is byte[] ? "application/octet-stream" : "application/json; charset=utf-8";
            e.Response.ContentLength64 = bytes.Length;
            e.Response.OutputStream.Write(bytes, 0, bytes.Length);
            e.Response.Close();
        }

        static JObject _ParseObject(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                JObject request = JToken.ReadFrom(reader) as JObject;
                if (request == null)
                {
                    throw new ReplyException("The body is not a JSON request object.");
                }
                return request;
            }
        }

        /// <summary>
        /// Upload body: 10 ASCII digits = byte length L of the JSON request, L bytes of it, then the chunk.
        /// </summary>
        static Request _ParseBinaryRequest(byte[] body)
        {
            int length;
            if (body.Length < 10 || !int.TryParse(Encoding.ASCII.GetString(body, 0, 10), out length) || length < 0 || 10 + length > body.Length)
            {
                throw new ReplyException("The body does not start with 10 digits giving the length of the JSON request that follows.");
            }
            byte[] chunk = new byte[body.Length - 10 - length];
            Array.Copy(body, 10 + length, chunk, 0, chunk.Length);
            return new Request { Envelope = _ParseObject(Encoding.UTF8.GetString(body, 10, length)), Chunk = chunk };
        }

        /// <summary>
        /// Download reply: 10 digits = header length, the JSON header, then count bytes of data from offset.
        /// </summary>
        static byte[] _Frame(JObject header, byte[] data, int offset, int count)
        {
            byte[] json = Encoding.UTF8.GetBytes(header.ToString(Formatting.None));
            MemoryStream frame = new MemoryStream();
            frame.Write(Encoding.ASCII.GetBytes(json.Length.ToString("D10")), 0, 10);
            frame.Write(json, 0, json.Length);
            frame.Write(data, offset, count);
            return frame.ToArray();
        }

        /// <summary>
        /// The request's chunk of a file, framed with its place in the file.
        /// </summary>
        static byte[] Download(Request request, byte[] file, string file_name)
        {
            int total = Math.Max(1, (file.Length + DOWNLOAD_CHUNK_SIZE - 1) / DOWNLOAD_CHUNK_SIZE);
            if (request.ChunksId < 1 || request.ChunksId > total)
            {
                throw new ReplyException("There is no chunk " + request.ChunksId + " of " + total + " in " + file_name + ".");
            }
            int start = (request.ChunksId - 1) * DOWNLOAD_CHUNK_SIZE, size = Math.Min(DOWNLOAD_CHUNK_SIZE, file.Length - start);
            JObject chunk = new JObject { ["chunks_total"] = total, ["start_offset"] = start, ["end_offset"] = start + size, ["file_size"] = size, ["file_name"] = file_name };
            return _Frame(Ok(new[] { chunk }), file, start, size);
        }

        /// <summary>
        /// Appends the request's chunk to its upload (chunks in chunks_id order per request_id); returns the
        /// whole file after the last chunk, else null.
        /// </summary>
        byte[] Assemble(Request request)
        {
            PendingUpload upload;
            if (request.ChunksId == 1)
            {
                upload = new PendingUpload();
                _uploads[request.Id] = upload;
            }
            else if (!_uploads.TryGetValue(request.Id, out upload) || upload.next_chunk != request.ChunksId)
            {
                throw new ReplyException("Chunk " + request.ChunksId + " of request " + request.Id + " does not follow the chunks received.");
            }
            else
            {
                upload.next_chunk++;
            }
            upload.data.Write(request.Chunk, 0, request.Chunk.Length);
            if (!request.IsLastChunk)
            {
                return null;
            }
            _uploads.Remove(request.Id);
            return upload.data.ToArray();
        }

        object CancelRequest(Request request)
        {
            foreach (JObject item in request.Items)
            {
                _uploads.Remove(Text(item["request_id"]));
            }
            return Ok();
        }

        /// <summary>
        /// Tells every websocket client that the history row request.Id of a server library is stored.
        /// </summary>
        void Push(Request request, string library_type)
        {
            JObject message = new JObject
            {
                ["request_id"] = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid(),
                ["transactions_total"] = 1, ["transaction_id"] = 1, ["chunks_total"] = 1, ["chunks_id"] = 1,
                ["machine_name"] = Environment.MachineName, ["machine_uuid"] = request.Envelope["machine_uuid"],
                ["library_type"] = library_type, ["library_level"] = "server", ["operation"] = "AutoDownload",
                ["requestor"] = request.Envelope["requestor"], ["content"] = new JObject { ["request_id"] = request.Id }
            };
            _server.WebSocketServices[WS_PATH].Sessions.BroadcastAsync(message.ToString(Formatting.None), null);
        }

        static JObject Ok(IEnumerable<JToken> data = null)
        {
            JObject reply = new JObject { ["status"] = 1, ["message"] = string.Empty };
            if (data != null)
            {
                reply["data"] = new JArray(data);
            }
            return reply;
        }

        object UpsertAll(string table, IEnumerable<JObject> rows, params string[] keys)
        {
            foreach (JObject row in rows)
            {
                _store.Upsert(table, (JObject)row.DeepClone(), keys);
            }
            return Ok();
        }

        object Delete(string table, List<JObject> rows, string key)
        {
            foreach (JObject row in rows)
            {
                _store.Take(table, x => Text(x[key]) == Text(row[key]));
            }
            return Ok();
        }

        object Replace(string table, List<JObject> rows)
        {
            _store.Table(table).Clear();
            _store.Table(table).AddRange(rows.Select(x => (JObject)x.DeepClone()));
            return Ok();
        }

        object SetDefaultAccessLevel(Request request)
        {
            foreach (JObject item in request.Items.Where(x => x.Value<bool?>("is_default") == true))
            {
                foreach (JObject row in _store.Table("cloud_authorization"))
                {
                    row["is_default"] = Text(row["uuid"]) == Text(item["uuid"]);
                }
            }
            return Ok();
        }

        /// <summary>
        /// Each entry becomes the next revision of its device type in its database.
        /// </summary>
        object AddAlgoHistory(Request request)
        {
            List<JObject> table = _store.Table("algo_tracker_history");
            foreach (JObject item in request.Items)
            {
                JObject row = (JObject)item.DeepClone();
                row["revision_id"] = table.Where(x => SameKey(x, row, new[] { "device_type", "database_name" })).Select(x => (int)x["revision_id"]).DefaultIfEmpty(0).Max() + 1;
                row["datetime_creation"] = Now();
                table.Add(row);
            }
            return Ok();
        }

        object DeleteAlgoHistory(Request request)
        {
            Func<JToken, DateTime> date = x => DateTime.Parse(Text(x), CultureInfo.InvariantCulture);
            foreach (JObject item in request.Items)
            {
                switch (EnumIndex(item["mode"], "By_Revision", "By_Date_Range", "By_Auto_Delete"))
                {
                    case 0:
                        _store.Take("algo_tracker_history", x => SameKey(x, item, new[] { "revision_id", "device_type", "database_name" }));
                        break;
                    case 1:
                        _store.Take("algo_tracker_history", x => date(x["datetime_creation"]) >= date(item["start_date"]) && date(x["datetime_creation"]) <= date(item["end_date"]));
                        break;
                    default:
                        DateTime oldest = DateTime.Now.AddDays(-(item.Value<int?>("auto_delete_duration") ?? 0));
                        _store.Take("algo_tracker_history", x => item.Value<bool?>("auto_delete_enabled") == true && date(x["datetime_creation"]) < oldest);
                        break;
                }
            }
            return Ok();
        }

        /// <summary>
        /// An enum value sent as an int or as one of names (any case): its position.
        /// </summary>
        static int EnumIndex(JToken token, params string[] names)
        {
            string text = Text(token);
            int index;
            if (text == string.Empty || int.TryParse(text, out index))
            {
                return text == string.Empty ? 0 : int.Parse(text);
            }
            index = Array.FindIndex(names, name => string.Equals(name, text, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new ReplyException("Unknown value " + text + "; expected one of " + string.Join(", ", names) + ".");
            }
            return index;
        }
    }
}
