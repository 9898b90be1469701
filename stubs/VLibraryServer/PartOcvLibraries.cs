// Stands in for the V-Library service: its part and OCV libraries at both levels (by assignment and via MPN):
// model, device and linkage rows, their _backup tables, history rows, the program trackers of a package, and
// the OCV model zips out of each uploaded family zip.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static RalbeRex.VLibraryServer.TableStore;

namespace RalbeRex.VLibraryServer
{
    public partial class VLibraryService
    {
        static readonly string[] LINKAGE_KEYS = { "model_family", "ocv_model_name", "part_model_name", "assign_type", "mpn" };

        /// <summary>
        /// The client's table names: MPN_ for via-MPN data, CLOUD_ for the server level, in lower case.
        /// </summary>
        static string TableName(string level, bool mpn, string kind)
        {
            return (mpn ? "mpn_" : string.Empty) + (level == "server" ? "cloud_" : string.Empty) + kind;
        }

        static string[] PartKeys(bool mpn)
        {
            return mpn ? new[] { "model_family", "model_name", "mpn" } : new[] { "model_family", "model_name", "assign_type", "program_name" };
        }

        static string[] DeviceKeys(bool mpn)
        {
            return mpn ? new[] { "model_family", "device_name", "mpn" } : new[] { "model_family", "device_name" };
        }

        static string[] OcvKeys(bool mpn)
        {
            return mpn ? new[] { "model_family", "model_name", "mpn" } : new[] { "model_family", "model_name" };
        }

        void _RoutePartLibrary(string level)
        {
            string root = "/part_lib/" + level + "/";
            Route(root + "create/", r => PartCreate(r, false));
            Route(root + "create_via_mpn/", r => PartCreate(r, true));
            Route(root + "remove/", r => PartMove(r, false, string.Empty, "_backup"));
            Route(root + "remove_backup/", r => PartMove(r, false, "_backup", null));
            Route(root + "remove_via_mpn/", r => PartMove(r, true, string.Empty, "_backup"));
            Route(root + "restore/", r => PartMove(r, false, "_backup", string.Empty));
        }

        void _RouteOcvLibrary(string level)
        {
            string root = "/ocv_lib/" + level + "/";
            foreach (bool mpn in new[] { false, true })
            {
                string via = mpn ? "_via_mpn/" : "/";
                Route(root + "create" + via, r => OcvCreate(r, mpn));
                Route(root + "create_file" + via, r => OcvCreateFile(r, mpn));
                Route(root + "read_ocv_by_models" + via, r => OcvReadByModels(r, mpn));
                Route(root + "read_ocv_by_designators" + via, r => OcvReadByDesignators(r, mpn));
                Route(root + "read_file" + via, r => OcvReadFile(r, mpn));
            }
            Route(root + "remove/", r => OcvMove(r, false, string.Empty, "_backup"));
            Route(root + "remove_backup/", r => OcvMove(r, false, "_backup", null));
            Route(root + "remove_via_mpn/", r => OcvMove(r, true, string.Empty, "_backup"));
            Route(root + "restore/", r => OcvMove(r, false, "_backup", string.Empty));
        }

        #region Part library

        /// <summary>
        /// Stores each model (without its devices) and each device of its model_data.
        /// </summary>
        object PartCreate(Request request, bool mpn)
        {
            string models = TableName(request.Level, mpn, "part_models"), devices = TableName(request.Level, mpn, "device_models");
            JArray history_models = new JArray();
            foreach (JObject item in request.Items)
            {
                JObject row = _Normalized(item);
                row.Remove("model_data");
                history_models.Add(row.DeepClone());
                _store.Upsert(models, _Stamped(row), PartKeys(mpn));

                List<JObject> device_changes = new List<JObject>();
                foreach (JObject device in _Array(item["model_data"]).OfType<JObject>())
                {
                    JObject device_row = new JObject
                    {
                        ["model_family"] = item["model_family"], ["mpn"] = item["mpn"] ?? string.Empty, ["device_name"] = device["id"], ["model_data"] = device,
                        ["device"] = new JObject { ["DeviceType"] = device["id"], ["DeviceJson"] = device.ToString(Formatting.None), ["ModelFamily"] = item["model_family"] }
                    };
                    JObject old = _store.Table(devices).FirstOrDefault(x => SameKey(x, device_row, DeviceKeys(mpn)));
                    device_changes.Add(new JObject { ["device_name"] = device["id"], ["old_model_data"] = old?["model_data"], ["new_model_data"] = device });
                    _store.Upsert(devices, _Stamped(device_row), DeviceKeys(mpn));
                }
                if (Text(row["package_uuid"]) != string.Empty)
                {
                    JObject tracker = _PackageTracker("program_part_tracker", row, "part_trace_uuid");
                    ((JArray)tracker["model_data"]).Add(row.DeepClone());
                    foreach (JObject change in device_changes)
                    {
                        change["part_trace_uuid"] = tracker["part_trace_uuid"];
                        _Track("program_device_tracker", change, "part_trace_uuid", "device_name");
                    }
                }
            }
            _WriteHistory(TableName(request.Level, mpn, "part_history"), request, "Update", "part", history_models);
            if (request.IsServer && request.IsLastTransaction)
            {
                Push(request, "part_lib");
            }
            return Ok();
        }

        /// <summary>
        /// Moves the matching models from the live ("") or "_backup" tables to the other (to null, or to
        /// "_backup" when permanently_delete: drops them), with the devices that no model left behind uses.
        /// </summary>
        object PartMove(Request request, bool mpn, string from, string to)
        {
            string models = TableName(request.Level, mpn, "part_models"), devices = TableName(request.Level, mpn, "device_models");
            foreach (JObject item in request.Items)
            {
                string target = to == "_backup" && item.Value<bool?>("permanently_delete") == true ? null : to;
                List<JObject> moved = _store.Take(models + from, _PartMatch(item, mpn));
                foreach (JObject row in moved.Where(x => target != null))
                {
                    _store.Upsert(models + target, row, PartKeys(mpn));
                }
                _MoveDevices(moved, target == string.Empty ? null : models + from, devices + from, target == null ? null : devices + target, mpn);
            }
            _WriteHistory(TableName(request.Level, mpn, "part_history"), request, to == string.Empty ? "Restore" : "Delete", "part", request.Items);
            return Ok();
        }

        /// <summary>
        /// By_Model (0): the model named by family, name and assign type + program (or MPN); By_Family (1):
        /// the family's models.
        /// </summary>
        static Func<JObject, bool> _PartMatch(JObject item, bool mpn)
        {
            return x => _SameFamily(x, item) && (EnumIndex(item["mode"], "By_Model", "By_Family") == 1
                || Text(x["model_name"]) == Text(item["model_name"]) && (mpn ? Text(x["mpn"]) == Text(item["mpn"])
                    : EnumIndex(x["assign_type"], ASSIGN_TYPES) == EnumIndex(item["assign_type"], ASSIGN_TYPES) && Text(x["program_name"]) == Text(item["program_name"])));
        }

        /// <summary>
        /// Moves the devices of the moved models from one device table to another (to null: drops them),
        /// except those that a model still in models_table uses.
        /// </summary>
        void _MoveDevices(List<JObject> moved, string models_table, string from, string to, bool mpn)
        {
            foreach (JObject model in moved)
            {
                Func<JObject, bool> same_part = x => _SameFamily(x, model) && (!mpn || Text(x["mpn"]) == Text(model["mpn"]));
                foreach (string name in _DeviceNames(model).Distinct())
                {
                    if (models_table != null && _store.Table(models_table).Any(x => same_part(x) && _DeviceNames(x).Contains(name)))
                    {
                        continue;
                    }
                    foreach (JObject device in _store.Take(from, x => same_part(x) && Text(x["device_name"]) == name).Where(x => to != null))
                    {
                        _store.Upsert(to, device, DeviceKeys(mpn));
                    }
                }
            }
        }

        static IEnumerable<string> _DeviceNames(JObject model)
        {
            return new[] { Text(model["device_name"]) }.Concat(_Array(model["alternate_devices"]).Select(x => Text(x is JObject ? x["AlgoName"] : x)));
        }

        #endregion

        #region OCV library

        /// <summary>
        /// Stores each model and, when it names a part_number, its linkage to that part model.
        /// </summary>
        object OcvCreate(Request request, bool mpn)
        {
            string models = TableName(request.Level, mpn, "ocv_models");
            JArray history_models = new JArray();
            foreach (JObject item in request.Items)
            {
                JObject row = _Normalized(item);
                if (Text(row["storage_drive_server"]) == string.Empty)
                {
                    row["storage_drive_server"] = row["storage_drive"];
                }
                history_models.Add(row.DeepClone());
                JObject old = _store.Table(models).FirstOrDefault(x => SameKey(x, row, OcvKeys(mpn)));
                JObject change = new JObject
                {
                    ["model_name"] = row["model_name"], ["model_family"] = row["model_family"], ["storage_drive"] = row["storage_drive"],
                    ["old_model_data"] = old?["model_data"], ["new_model_data"] = row["model_data"],
                    ["old_model_ocv_data"] = old?["model_ocv_data"], ["new_model_ocv_data"] = row["model_ocv_data"]
                };
                _store.Upsert(models, _Stamped(row), OcvKeys(mpn));
                JObject link = new JObject { ["ocv_model_name"] = row["model_name"], ["part_model_name"] = row["part_number"], ["assign_type"] = row["assign_type"] };
                if (Text(row["part_number"]) != string.Empty)
                {
                    JObject linkage = new JObject { ["model_family"] = row["model_family"], ["mpn"] = row["mpn"], ["datetime_modified"] = Now() };
                    linkage.Merge(link);
                    _store.Upsert(TableName(request.Level, mpn, "ocv_linkages"), linkage, LINKAGE_KEYS);
                }
                if (Text(row["package_uuid"]) != string.Empty)
                {
                    JObject tracker = _PackageTracker("program_ocv_linkage_tracker", row, "ocv_trace_uuid");
                    if (Text(row["part_number"]) != string.Empty)
                    {
                        ((JArray)tracker["model_data"]).Add(link);
                    }
                    change["ocv_trace_uuid"] = tracker["ocv_trace_uuid"];
                    _Track("program_ocv_tracker", change, "ocv_trace_uuid", "model_name");
                }
            }
            _WriteHistory(TableName(request.Level, mpn, "ocv_history"), request, "Update", "ocv", history_models);
            return Ok();
        }

        /// <summary>
        /// After the last chunk of "&lt;family&gt;.zip" its entries ("&lt;model&gt;.zip", via MPN
        /// "&lt;mpn&gt;/&lt;model&gt;.zip") are stored under the family; a server upload is then pushed.
        /// </summary>
        object OcvCreateFile(Request request, bool mpn)
        {
            byte[] zip = Assemble(request);
            if (zip == null)
            {
                return Ok();
            }
            string family = Path.GetFileNameWithoutExtension(Text(request.Items.First()["file_name"]));
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries.Where(x => x.Name != string.Empty))
                {
                    MemoryStream data = new MemoryStream();
                    using (Stream stream = entry.Open())
                    {
                        stream.CopyTo(data);
                    }
                    _store.Files[TableName(request.Level, mpn, "ocv_models") + "/" + family + "/" + entry.FullName.Replace('\\', '/')] = data.ToArray();
                }
            }
            if (request.IsServer && request.IsLastTransaction)
            {
                Push(request, "ocv_lib");
            }
            return Ok();
        }

        object OcvReadByModels(Request request, bool mpn)
        {
            List<JToken> rows = new List<JToken>();
            foreach (JObject item in request.Items)
            {
                HashSet<string> names = new HashSet<string>(_Array(item["model_name"]).Select(TableStore.Text));
                rows.AddRange(_OcvRows(request, mpn, item, x => names.Contains(Text(x["model_name"]))));
            }
            return Ok(rows);
        }

        /// <summary>
        /// The models linked to the designators (part models) with the item's assign type (or MPN).
        /// </summary>
        object OcvReadByDesignators(Request request, bool mpn)
        {
            List<JToken> rows = new List<JToken>();
            foreach (JObject item in request.Items)
            {
                HashSet<string> designators = new HashSet<string>(_Array(item["designators"]).Select(TableStore.Text));
                HashSet<string> names = new HashSet<string>(_store.Table(TableName(request.Level, mpn, "ocv_linkages"))
                    .Where(x => _SameFamily(x, item) && designators.Contains(Text(x["part_model_name"]))
                        && (mpn ? Text(x["mpn"]) == Text(item["mpn"]) : EnumIndex(x["assign_type"], ASSIGN_TYPES) == EnumIndex(item["assign_type"], ASSIGN_TYPES)))
                    .Select(x => Text(x["ocv_model_name"])));
                rows.AddRange(_OcvRows(request, mpn, item, x => names.Contains(Text(x["model_name"]))));
            }
            return Ok(rows);
        }

        IEnumerable<JToken> _OcvRows(Request request, bool mpn, JObject item, Func<JObject, bool> match)
        {
            string table = TableName(request.Level, mpn, "ocv_models") + (item.Value<bool?>("is_backup_table") == true ? "_backup" : string.Empty);
            return _store.Table(table).Where(x => _SameFamily(x, item) && (!mpn || Text(x["mpn"]) == Text(item["mpn"])) && match(x)).Select(x => x.DeepClone()).ToList();
        }

        object OcvReadFile(Request request, bool mpn)
        {
            JObject item = request.Items.First();
            string table = TableName(request.Level, mpn, "ocv_models") + (item.Value<bool?>("is_backup_folder") == true ? "_backup" : string.Empty);
            byte[] file;
            if (!_store.Files.TryGetValue(_OcvFile(table, item, mpn), out file))
            {
                throw new ReplyException("No file is stored for OCV model " + item["model_name"] + " of family " + item["model_family"] + ".");
            }
            return Download(request, file, Text(item["model_name"]) + ".zip");
        }

        /// <summary>
        /// Moves the matching models and their files as PartMove does; dropped models lose their linkages.
        /// </summary>
        object OcvMove(Request request, bool mpn, string from, string to)
        {
            string models = TableName(request.Level, mpn, "ocv_models");
            foreach (JObject item in request.Items)
            {
                string target = to == "_backup" && item.Value<bool?>("permanently_delete") == true ? null : to;
                foreach (JObject row in _store.Take(models + from, _OcvMatch(item, mpn)))
                {
                    _MoveFile(_OcvFile(models + from, row, mpn), target == null ? null : _OcvFile(models + target, row, mpn));
                    if (target != null)
                    {
                        _store.Upsert(models + target, row, OcvKeys(mpn));
                    }
                    else
                    {
                        _store.Take(TableName(request.Level, mpn, "ocv_linkages"), x => _SameFamily(x, row) && Text(x["ocv_model_name"]) == Text(row["model_name"])
                            && (!mpn || Text(x["mpn"]) == Text(row["mpn"])));
                    }
                }
            }
            _WriteHistory(TableName(request.Level, mpn, "ocv_history"), request, to == string.Empty ? "Restore" : "Delete", "ocv", request.Items);
            return Ok();
        }

        /// <summary>
        /// By_Model (0): the model ocv_model_name of the family (and MPN); By_Family (1): the family's models.
        /// </summary>
        static Func<JObject, bool> _OcvMatch(JObject item, bool mpn)
        {
            return x => _SameFamily(x, item) && (EnumIndex(item["mode"], "By_Model", "By_Family") == 1
                || Text(x["model_name"]) == Text(item["ocv_model_name"]) && (!mpn || Text(x["mpn"]) == Text(item["mpn"])));
        }

        static string _OcvFile(string table, JObject model, bool mpn)
        {
            return table + "/" + Text(model["model_family"]) + "/" + (mpn ? Text(model["mpn"]) + "/" : string.Empty) + Text(model["model_name"]) + ".zip";
        }

        void _MoveFile(string from, string to)
        {
            byte[] file;
            if (_store.Files.TryGetValue(from, out file))
            {
                _store.Files.Remove(from);
                if (to != null)
                {
                    _store.Files[to] = file;
                }
            }
        }

        #endregion

        /// <summary>
        /// Appends models to the history row whose unique_id is the request's id, under the entry
        /// {mode, action, models} of this change (CREATE for an Update).
        /// </summary>
        void _WriteHistory(string table, Request request, string action, string mode, IEnumerable<JToken> models)
        {
            JObject history = _store.Table(table).FirstOrDefault(x => Text(x["unique_id"]) == request.Id);
            if (history == null)
            {
                history = new JObject
                {
                    ["action"] = action, ["unique_id"] = request.Id, ["machine_uuid"] = request.Envelope["machine_uuid"], ["machine_name"] = request.Envelope["machine_name"],
                    ["creator_name"] = request.Envelope["requestor"], ["datetime_creation"] = Now(), ["model_data"] = new JArray()
                };
                _store.Table(table).Add(history);
            }
            string entry_action = action == "Update" ? "CREATE" : action.ToUpperInvariant();
            JObject entry = history["model_data"].OfType<JObject>().FirstOrDefault(x => Text(x["mode"]) == mode && Text(x["action"]) == entry_action);
            if (entry == null)
            {
                entry = new JObject { ["mode"] = mode, ["action"] = entry_action, ["models"] = new JArray() };
                ((JArray)history["model_data"]).Add(entry);
            }
            foreach (JToken model in models)
            {
                ((JArray)entry["models"]).Add(model.DeepClone());
            }
        }

        /// <summary>
        /// The package's one tracker row in table, made on first use with a new trace uuid.
        /// </summary>
        JObject _PackageTracker(string table, JObject row, string trace_key)
        {
            JObject tracker = _store.Table(table).FirstOrDefault(x => Text(x["package_uuid"]) == Text(row["package_uuid"]));
            if (tracker == null)
            {
                tracker = new JObject { ["package_uuid"] = row["package_uuid"], [trace_key] = Guid.NewGuid().ToString(), ["model_family"] = row["model_family"], ["model_data"] = new JArray() };
                _store.Table(table).Add(tracker);
            }
            return tracker;
        }

        /// <summary>
        /// Records a change {keys, old_*, new_*}; a later change of the same item keeps the first old state.
        /// </summary>
        void _Track(string table, JObject change, params string[] keys)
        {
            JObject existing = _store.Table(table).FirstOrDefault(x => SameKey(x, change, keys));
            if (existing == null)
            {
                _store.Table(table).Add(change);
                return;
            }
            foreach (JProperty property in change.Properties().Where(x => x.Name.StartsWith("new_")))
            {
                existing[property.Name] = property.Value;
            }
        }

        static bool _SameFamily(JObject a, JObject b)
        {
            return string.Equals(Text(a["model_family"]), Text(b["model_family"]), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A copy of the item with assign_type as its number, as the client's int filters compare it.
        /// </summary>
        static JObject _Normalized(JObject item)
        {
            JObject row = (JObject)item.DeepClone();
            if (row["assign_type"] != null)
            {
                row["assign_type"] = EnumIndex(row["assign_type"], ASSIGN_TYPES);
            }
            return row;
        }

        static JObject _Stamped(JObject row)
        {
            row["datetime_creation"] = row["datetime_modified"] = Now();
            return row;
        }

        static IEnumerable<JToken> _Array(JToken token)
        {
            return token as JArray ?? new JArray();
        }
    }
}
