// Stands in for the V-Library service: its program library. The server keeps packages (CLOUD_PACKAGE rows and
// their uploaded zips, whose feature files become CLOUD_FILE rows) and the libraries; the master keeps its
// library, the revision tracing of the packages it took, and its auto-sync program list.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static RalbeRex.VLibraryServer.TableStore;

namespace RalbeRex.VLibraryServer
{
    public partial class VLibraryService
    {
        /// <summary>
        /// What the uuid of a package remove/restore or delete_tracing names, by RemovePackageMode.
        /// </summary>
        static readonly string[] PACKAGE_FIELDS = { "package_uuid", "program_name", "library_uuid" };

        void _RouteProgramLibrary()
        {
            Route("/program_lib/server/create/", r => UpsertAll("cloud_package", r.Items.Select(_Stamped), "package_uuid"));
            Route("/program_lib/server/create_file/", ProgramCreateFile);
            Route("/program_lib/server/get_package_by_rev/", r => Ok(r.Items.SelectMany(x => _FileTrackers(_store.Table("cloud_package")
                .FirstOrDefault(p => Text(p["package_uuid"]) == Text(x["package_uuid"])), x))));
            Route("/program_lib/server/get_latest_package/", r => Ok(r.Items.SelectMany(x => _FileTrackers(_store.Table("cloud_package")
                .Where(p => SameKey(p, x, new[] { "program_name", "library_uuid" })).OrderByDescending(_Revision).FirstOrDefault(), x))));
            Route("/program_lib/server/read_file/", ProgramReadFile);
            Route("/program_lib/server/update_library/", r => UpsertAll("cloud_program_libraries", r.Items, "library_uuid"));
            Route("/program_lib/server/remove/", r => ProgramRemove(r, false));
            Route("/program_lib/server/restore/", r => ProgramRemove(r, true));
            Route("/program_lib/master/create_tracing/", r => UpsertAll("program_revision_tracker", r.Items.Select(_Stamped), "program_name", "library_uuid"));
            Route("/program_lib/master/delete_tracing/", DeleteTracing);
            Route("/program_lib/master/update_library/", r => UpsertAll("library", r.Items, "library_uuid"));
            Route("/program_lib/master/update_sync_program/", r => Replace("auto_sync_program", r.Items));
        }

        /// <summary>
        /// After the last chunk the zip is stored under its package, its feature files become CLOUD_FILE
        /// rows, and the package's history row is written and pushed.
        /// </summary>
        object ProgramCreateFile(Request request)
        {
            byte[] zip = Assemble(request);
            if (zip == null)
            {
                return Ok();
            }
            JObject upload = request.Items.First();
            string package_uuid = Text(upload["package_uuid"]);
            _store.Files["cloud_package/" + package_uuid] = zip;
            foreach (JObject file in _Array(upload["files"]).OfType<JObject>())
            {
                JObject row = (JObject)file.DeepClone();
                row["package_uuid"] = package_uuid;
                row["file_name"] = upload["file_name"];
                _store.Upsert("cloud_file", row, "file_uuid");
            }
            JObject package = _store.Table("cloud_package").FirstOrDefault(x => Text(x["package_uuid"]) == package_uuid) ?? new JObject { ["package_uuid"] = package_uuid };
            _WriteHistory("cloud_program_history", request, "Update", "package", new[] { package });
            Push(request, "program_lib");
            return Ok();
        }

        /// <summary>
        /// The file trackers of a package: its own feature files, or with is_full_package each feature's
        /// file from the latest revision up to this one of the same program and library that holds it.
        /// </summary>
        IEnumerable<JToken> _FileTrackers(JObject package, JObject item)
        {
            if (package == null)
            {
                return new JToken[0];
            }
            IEnumerable<JObject> packages = item.Value<bool?>("is_full_package") != true ? new[] { package } : _store.Table("cloud_package")
                .Where(x => SameKey(x, package, new[] { "program_name", "library_uuid" }) && _Revision(x) <= _Revision(package)).OrderByDescending(_Revision);
            HashSet<string> features = new HashSet<string>();
            return packages.SelectMany(p => _store.Table("cloud_file").Where(f => Text(f["package_uuid"]) == Text(p["package_uuid"]))
                .Where(f => features.Add(Text(f["file_category"])))
                .Select(f => new JObject
                {
                    ["file_name"] = Text(f["file_category"]) + ".zip",
                    ["file_tracker"] = new JObject { ["file_uuid"] = f["file_uuid"], ["revision"] = _Revision(p), ["checksum"] = f["checksum"] }
                })).ToList();
        }

        static int _Revision(JObject package)
        {
            return package.Value<int?>("revision_id") ?? 0;
        }

        static int _PackageMode(JObject item)
        {
            return EnumIndex(item["mode"], "By_Package", "By_Program", "By_Library");
        }

        object DeleteTracing(Request request)
        {
            foreach (JObject item in request.Items)
            {
                _store.Take("program_revision_tracker", x => Text(x[PACKAGE_FIELDS[_PackageMode(item)]]) == Text(item["uuid"]));
            }
            return Ok();
        }

        /// <summary>
        /// The zip of the package that holds the file.
        /// </summary>
        object ProgramReadFile(Request request)
        {
            string file_uuid = Text(request.Items.First()["file_uuid"]);
            JObject file = _store.Table("cloud_file").FirstOrDefault(x => Text(x["file_uuid"]) == file_uuid);
            byte[] zip;
            if (file == null || !_store.Files.TryGetValue("cloud_package/" + Text(file["package_uuid"]), out zip))
            {
                throw new ReplyException("No package holds file " + file_uuid + ".");
            }
            return Download(request, zip, Text(file["package_uuid"]) + ".zip");
        }

        /// <summary>
        /// remove moves the named packages to cloud_package_backup, out of the package reads (drops them with
        /// their files when permanently_delete); restore moves them back.
        /// </summary>
        object ProgramRemove(Request request, bool restore)
        {
            foreach (JObject item in request.Items)
            {
                string field = PACKAGE_FIELDS[_PackageMode(item)], uuid = Text(item["uuid"]);
                bool drop = !restore && item.Value<bool?>("permanently_delete") == true;
                List<JObject> moved = _store.Take(restore ? "cloud_package_backup" : "cloud_package", x => Text(x[field]) == uuid);
                if (drop)
                {
                    moved.AddRange(_store.Take("cloud_package_backup", x => Text(x[field]) == uuid));
                }
                foreach (JObject package in moved)
                {
                    string package_uuid = Text(package["package_uuid"]);
                    if (drop)
                    {
                        _store.Files.Remove("cloud_package/" + package_uuid);
                        _store.Take("cloud_file", x => Text(x["package_uuid"]) == package_uuid);
                    }
                    else
                    {
                        _store.Upsert(restore ? "cloud_package" : "cloud_package_backup", package, "package_uuid");
                    }
                }
            }
            return Ok();
        }
    }
}
