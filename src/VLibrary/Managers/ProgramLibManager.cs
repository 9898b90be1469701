/*
 * Moves program library packages between this machine, a server layer and a master layer. On
 * upload, the files of each feature are zipped into a staging folder under a fixed transactions
 * directory. Those feature zips are wrapped into one package zip, the package record is created on
 * the server, and the zip is sent chunk by chunk; DeleteZipPackage then clears the request folder.
 * Download methods query package, file, library and history records through a shared get-data
 * endpoint, fetch feature tracking lists and pull file zips that are extracted in place.
 * Master-layer methods write and remove tracking records and library rows over the master
 * connection. Network calls block on the task's Result, and errors are logged and surface as false
 * or null instead of being thrown.
 */
using RalbeRex.Application.Enum;
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TrackerModel;
using RalbeRex.VLibrary.TransactionModel;
using JPGui.CustomUC.ProgramLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace RalbeRex.VLibrary.Managers
{
    /// <summary>
    /// Handles cases in program library upload and download process
    /// </summary>
    public class ProgramLibManager
    {
        #region Local Cache
        /// <summary>
        /// Cache folder for program data. Because it is static readonly, it is built once and
        /// cannot be reassigned. Path.Combine appends the program subfolder to the fixed base,
        /// giving a path that ends in cache/program.
        /// </summary>
        public static readonly string program_cache_folder = Path.Combine("C://drarotix/v-library/data/cache/", "program");
        #endregion
        #region Manage Local Codes

        /// <summary>
        /// Package code files into one zip file and store it at the local harddrive.
        /// </summary>
        /// <param name="categorized_files_models_to_upload">Files to be packed</param>
        /// <param name="cts">Object to cancel on-going transaction.</param>
        /// <returns>True if success else False</returns>
        public static bool CreateZipPackage(string request_id, string package_uuid, List<FeatureTransactionModel> categorized_files_models_to_upload, CancellationTokenSource cts, Action cancellation_action)
        {
            // Every exception raised while building the package lands in one of the two catches
            // below, so the method never throws: both cancellation and errors end as false.
            try
            {
                // Each request gets its own folder under the fixed transactions directory. The
                // final package zip is written here, and CreateFile later reads it from the same
                // place, so request_id and package_uuid must match between the two calls.
                string transac_zip_path = Path.Combine("C://drarotix/v-library/data/transactions/", request_id);

                // Feature zips are staged in a subfolder named after the package. CreateDirectory
                // also creates the request folder when needed and does nothing if both folders
                // already exist.
                string transac_zip_path_subdir = Path.Combine(transac_zip_path, package_uuid);
                Directory.CreateDirectory(transac_zip_path_subdir);

                // Full paths of the feature zips, in the order of the input list. These become the
                // entries of the outer package zip.
                List<string> feature_zip_file_names = new List<string>();

                // One zip per feature model. With features A and B and package P, the loop leaves
                // P/A.zip and P/B.zip inside the request folder. An empty input list skips the
                // loop, and the outer ZipFiles call then receives an empty list.
                foreach (var file_model in categorized_files_models_to_upload)
                {
                    // Cancellation checkpoint before each feature. An OperationCanceledException
                    // raised here is handled by the first catch, which runs cancellation_action.
                    VLibraryManager.Instance.ThrowCancellation(cts);

                    // The zip is named from the feature value's ToString. Two models with the same
                    // feature therefore get the same zip name and appear twice under the same path
                    // in feature_zip_file_names.
                    string zip_file_name = file_model.feature_model.feature.ToString() + ".zip";

                    // Only the file_name of each entry in the feature's file collection is handed
                    // to the zip call. This inner call passes true as its last argument, where the
                    // outer call below passes false.
                    if (!JPGui.CustomUC.ProgramLibrary.ZipManager.ZipFiles(
                        file_model.feature_model.file_collection.Select(x => x.file_name).ToList(),
                        transac_zip_path_subdir,
                        zip_file_name,
                        true))
                    {
                        // Returns at the first feature that fails to zip. The staging subfolder
                        // and any feature zips already written stay on disk; DeleteZipPackage on
                        // the same request_id removes them along with the rest of the request
                        // folder.
                        return false;
                    }
                    else
                    {
                        // Stores the full path rather than just the name, so the outer zip call
                        // can locate each feature zip inside the staging folder.
                        feature_zip_file_names.Add(Path.Combine(transac_zip_path_subdir, zip_file_name));
                    }
                }

                // Checked again after all feature zips exist and before the outer package zip is
                // started.
                VLibraryManager.Instance.ThrowCancellation(cts);

                // Wraps all feature zips into one file named after the package, for example P.zip.
                // It is placed directly in the request folder, beside the staging subfolder.
                if (!JPGui.CustomUC.ProgramLibrary.ZipManager.ZipFiles(
                    feature_zip_file_names,
                    transac_zip_path,
                    package_uuid + ".zip",
                    false))
                {
                    // When the outer zip fails, the staging subfolder is removed recursively
                    // before returning false.
                    Directory.Delete(transac_zip_path_subdir, true);
                    return false;
                }

                // A cancellation caught at this point leaves both the finished package zip and the
                // staging subfolder on disk, because the delete below is skipped.
                VLibraryManager.Instance.ThrowCancellation(cts);

                // The feature zips are only needed as input to the outer zip, so the staging
                // subfolder is removed. The package zip stays for CreateFile to upload.
                Directory.Delete(transac_zip_path_subdir, true);

                return true;
            }
            catch (OperationCanceledException)
            {
                // cancellation_action is optional; when it is null, a cancellation simply yields
                // false. Nothing is logged for a cancellation.
                if (cancellation_action != null)
                {
                    cancellation_action();
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a file or zip error, is logged with the full
                // exception text, including the stack trace.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Removes package zip file from local harddrive.
        /// </summary>
        public static void DeleteZipPackage(string request_id)
        {
            // Removes the whole request folder, including the package zip and any staging
            // subfolder left by a failed or cancelled build.
            try
            {
                string transac_zip_path = Path.Combine("C://drarotix/v-library/data/transactions/", request_id);

                // A missing folder is not treated as an error: the method does nothing and logs
                // nothing.
                if (Directory.Exists(transac_zip_path))
                {
                    Directory.Delete(transac_zip_path, true);
                }
            }
            catch (Exception ex)
            {
                // Errors such as a file held open elsewhere are logged and swallowed. Callers get
                // no signal that the folder may still exist.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
            }
        }

        #endregion Manage Local Codes

        #region Manage Server Data

        /// <summary>
        /// Creates a record at server package table.
        /// </summary>
        /// <param name="package_model"></param>
        /// <returns>True if created else False.</returns>
        public static bool Create(PackageTransactionModel package_model, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // Built as chunk 1 of 1, the two 1 arguments sitting where CreateFile passes the
                // chunk count and chunk index. The payload is the package model itself, tagged as
                // program library at server level.
                GenericRequestModel req = new GenericRequestModel(request_id, transaction_total, transaction_id, 1, 1,
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, package_model);

                // Result blocks the calling thread until the request completes. An exception from
                // the task surfaces here and is caught below.
                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/create/", req,
                    WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true; //successful
                }
                else
                {
                    // A non-success status is logged with the server's message and reported as
                    // false.
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);

                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Call to store program on server.
        /// </summary>
        /// <param name="categorized_files_models_to_upload">Code files to upload</param>
        /// <param name="package_uuid">Package uuid</param>
        /// <returns>True if success else False.</returns>
        public static bool CreateFile(List<FeatureTransactionModel> categorized_files_models_to_upload, string package_uuid, string request_id, int transaction_total, int transaction_id, CancellationTokenSource cts, Action cancellation_action)
        {
            try
            {
                // Reads the package zip that CreateZipPackage wrote for the same request_id and
                // package_uuid, so that call must have finished first.
                string zip_file_name = package_uuid + ".zip";
                string package_zip_path = Path.Combine("C://drarotix/v-library/data/transactions/", request_id, zip_file_name);

                // The chunk count and every chunk's bytes are derived from this FileInfo by
                // VLibraryManager.
                FileInfo finfo = new FileInfo(package_zip_path);
                int file_chunks = VLibraryManager.Instance.GetTotalFileChunks(finfo);
                // Every chunk except the last uses this 30-second timeout.
                TimeSpan timeout = TimeSpan.FromSeconds(30);

                //Upload the actual transaction file
                for (int x = 1; x <= file_chunks; x++)
                {
                    // Cancellation checkpoint before each chunk. Chunks already sent are not
                    // undone by this method when it stops.
                    VLibraryManager.Instance.ThrowCancellation(cts);

                    // Chunks are numbered from 1 to file_chunks. The tuple's byte array becomes
                    // the binary body of the request.
                    Tuple<byte[], long, long> bytes_info = VLibraryManager.Instance.GetBytesBasedOnFileChunk(finfo, x);

                    // Each chunk request repeats the package uuid, the zip name and the full list
                    // of feature models. The two long values from the tuple are cast to uint for
                    // the binary model.
                    PackageBinaryTransactionModel binary_model = new PackageBinaryTransactionModel(package_uuid, new BinaryTransactionModel(
                        zip_file_name,
                        (uint)bytes_info.Item2,
                        (uint)bytes_info.Item3), categorized_files_models_to_upload);

                    // file_chunks and x tell the receiver how many chunks make up the upload and
                    // which one this is. All chunks share the same request id and transaction
                    // numbers.
                    GenericRequestModel request_model = new GenericRequestModel(request_id, transaction_total, transaction_id,
                        file_chunks, x, GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, binary_model);

                    byte[] request;
                    // If the binary request cannot be built, the upload stops with false, and no
                    // log entry is written at this point.
                    if (VLibraryManager.Instance.GenerateBinaryRequest(bytes_info.Item1, request_model, out request))
                    {
                        // Only the last chunk gets a longer timeout, which grows with the chunk
                        // count. With 4 chunks, chunks 1 to 3 keep 30 seconds and chunk 4 gets 30
                        // × 4 = 120 seconds. A single-chunk file keeps 30 seconds.
                        if (x >= file_chunks)
                        {
                            timeout = TimeSpan.FromSeconds(30 * x);
                        }

                        // Chunks are sent one after another: the next chunk is not sent until this
                        // one reports success.
                        REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                            VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/create_file/", request,
                            timeout).Result;

                        if (req_status.status == RequestStatusCode.Success)
                        {
                            continue; //proceed to next chunk of file
                        }
                        else
                        {
                            GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                            return false; //failed: chunk is not uploaded -> break this cycle and cease execution
                        }
                    }
                    else
                    {
                        return false; //failed to create request -> cease execution
                    }
                }
                // Reached only after every chunk succeeded. When file_chunks is zero or less, the
                // loop never runs, nothing is sent and true is returned at once.
                return true; //successfully uploaded package
            }
            catch (OperationCanceledException)
            {
                // Cancellation is reported through the optional callback and ends with false,
                // without a log entry.
                if (cancellation_action != null)
                {
                    cancellation_action();
                }

                return false;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Retrieves cloud program cache
        /// </summary>
        /// <param name="program_name">program name to search for on package</param>
        /// <param name="library_uuid">library name to search for on package</param>
        /// <returns>Object if found else null</returns>
        public static ProgramRevisionTracker RetrieveCloudProgramCache(string program_name, string library_uuid)
        {
            try
            {
                // Takes the package uuid from the highest revision stored for this exact library,
                // then fetches the feature tracking list in a separate call.
                PackageTransactionModel latestpackage = RetrieveLatestRevisionPackageByLibrary(program_name, library_uuid);
                if (latestpackage != null)
                {
                    List<FeatureRevisionTracker> filedata;
                    // Asks for the full package outside a database transaction. The file data
                    // comes from get_latest_package by program name and library, not from a lookup
                    // by the uuid found above.
                    if (GetLatestPackage(program_name, library_uuid, true, false, out filedata))
                    {
                        // Combines the two answers into one tracker. Null is returned when the
                        // first query finds nothing, when the second call fails, or when anything
                        // throws.
                        ProgramRevisionTracker tracker = new ProgramRevisionTracker()
                        {
                            package_uuid = latestpackage.package_uuid,
                            program_name = program_name,
                            library_uuid = library_uuid,
                            file_data = filedata
                        };

                        return tracker;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Use to retrieve package information.
        /// </summary>
        /// <param name="package_uuid">Package uuid.</param>
        /// <returns>PackageTransactionModel if found else null</returns>
        public static PackageTransactionModel RetrieveCloudPackage(string package_uuid)
        {
            PackageTransactionModel model = null;

            try
            {
                // Single equality filter on package_uuid against the cloud package table.
                GenericFilterModel filter_model = new GenericFilterModel(
                   PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                   FilterMode.EQUALS, "package_uuid", package_uuid, "");

                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter_model, true);

                REQSTATUSCONTENT<PackageTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request_model,
                    WebRequestManager.Default_Timeout, true).Result;

                // Only the first matching row is used. With no rows, or with a failed status, the
                // result stays null, and a failed status is not logged here.
                if (req_status.status == RequestStatusCode.Success)
                {
                    if (req_status.data.Count > 0)
                        model = req_status.data[0];
                }

                return model;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return model; //failed
            }
        }

        /// <summary>
        /// Call to search for the latest package based on the program name and library uuid.
        /// </summary>
        /// <param name="program_name">Program name.</param>
        /// <param name="library_uuid">Library uuid.</param>
        /// <returns>PackageTransactionModel if found else null</returns>
        public static PackageTransactionModel RetrieveCloudLatestRevisionPackage(string program_name, string library_uuid)
        {
            PackageTransactionModel model = null;

            try
            {
                // Widens the given library to its linked libraries, as returned without the
                // machine layer, so packages stored under any of them are considered.
                List<ProgramLibraryIDs> linked_libraries = VLibraryManager.Instance.RetrieveLinkedLibraryWithoutMachineLayer(library_uuid);

                // With no linked libraries, no request is sent and null is returned.
                if (linked_libraries.Count > 0)
                {
                    // Builds a parenthesised, comma-separated list of quoted uuids for the IN
                    // filter: uuids a and b give ('a', 'b'). Each single quote inside a uuid is
                    // doubled, so o'x becomes 'o''x', and a null uuid becomes an empty quoted
                    // string.
                    string id_condition = "(";
                    for (int i = 0; i < linked_libraries.Count; i++)
                    {
                        if (i > 0)
                        {
                            id_condition += ", ";
                        }
                        id_condition += "'" + (linked_libraries[i].library_uuid ?? string.Empty).Replace("'", "''") + "'";
                    }
                    id_condition += ")";

                    // program_name must match exactly and library_uuid must be in the list, with
                    // the IN filter typed as a JSON column. The MAX filter on revision_id asks for
                    // the highest revision.
                    List<GenericFilterModel> filter_list = new List<GenericFilterModel>
                    {
                        new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                        FilterMode.EQUALS, "program_name", program_name, ""),

                        new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_json,
                        FilterMode.IN, "library_uuid", id_condition, ""),

                        new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_int,
                        FilterMode.MAX, "revision_id", string.Empty, ""),
                    };

                    GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                        filter_list, false);

                    REQSTATUSCONTENT<PackageTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                        "/general/all/get_data/", request_model, WebRequestManager.Default_Timeout, true).Result;

                    // Only the first returned row is kept; a failed status is treated like an
                    // empty result and is not logged.
                    if (req_status.status == RequestStatusCode.Success)
                    {
                        if (req_status.data.Count > 0)
                            model = req_status.data[0];
                    }
                }

                return model;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return model; //failed
            }
        }
        /// <summary>
        /// Call to search all package with package name in drarotix server.
        /// </summary>
        /// <param name="program_name"></param>
        /// <param name="library_uuid"></param>
        /// <returns></returns>
        public static List<PackageTransactionModel> RetrieveCloudRevisionPackage(string program_name, string library_uuid)
        {
            List<PackageTransactionModel> model = null;

            try
            {
                // Uses the same linked-library widening as RetrieveCloudLatestRevisionPackage but
                // has no revision filter, so every revision of the program across those libraries
                // is requested.
                List<ProgramLibraryIDs> linked_libraries = VLibraryManager.Instance.RetrieveLinkedLibraryWithoutMachineLayer(library_uuid);

                if (linked_libraries.Count > 0)
                {
                    // Same IN list format: each uuid is quoted, inner single quotes are doubled,
                    // and entries are joined by a comma and a space.
                    string id_condition = "(";
                    for (int i = 0; i < linked_libraries.Count; i++)
                    {
                        if (i > 0)
                        {
                            id_condition += ", ";
                        }
                        id_condition += "'" + (linked_libraries[i].library_uuid ?? string.Empty).Replace("'", "''") + "'";
                    }
                    id_condition += ")";
                    List<GenericFilterModel> filter_list = new List<GenericFilterModel>
                    {
                        new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                        FilterMode.EQUALS, "program_name", program_name, ""),

                        new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_json,
                        FilterMode.IN, "library_uuid", id_condition, ""),

                    };

                    GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                        filter_list, false);

                    REQSTATUSCONTENT<PackageTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                        "/general/all/get_data/", request_model, WebRequestManager.Default_Timeout, true).Result;

                    // An empty result leaves model null rather than an empty list. Callers must
                    // handle null both for no matches and for failure, since the two are not told
                    // apart.
                    if (req_status.status == RequestStatusCode.Success)
                    {
                        if (req_status.data.Count > 0)
                            model = req_status.data;
                    }
                }

                return model;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return model; //failed
            }
        }

        /// <summary>
        /// Call to search for the latest package based on the program name and library uuid.
        /// </summary>
        /// <param name="program_name">Program name.</param>
        /// <param name="library_uuid">Library uuid.</param>
        /// <returns>PackageTransactionModel if found else null</returns>
        public static PackageTransactionModel RetrieveMachineLatestRevisionPackage(string program_name, string library_uuid)
        {
            PackageTransactionModel model = null;

            try
            {
                // Restricted to the one given library, written as a one-element IN list such as
                // ('a') with the same quote doubling. The MAX filter on revision_id picks the top
                // revision.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "program_name", program_name, ""),

                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_json,
                    FilterMode.IN, "library_uuid", "('" + (library_uuid ?? string.Empty).Replace("'", "''") + "')", ""),

                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_int,
                    FilterMode.MAX, "revision_id", string.Empty, ""),
                };

                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                    filter_list, false);

                REQSTATUSCONTENT<PackageTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    // First row or null. A failed status and an empty result both yield null, and
                    // neither is logged.
                    if (req_status.data.Count > 0)
                        model = req_status.data[0];
                }

                return model;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return model; //failed
            }
        }

        /// <summary>
        /// Call to search for the latest package based on the program name and library uuid.
        /// </summary>
        /// <param name="program_name">Program name.</param>
        /// <param name="library_uuid">Library uuid.</param>
        /// <returns>PackageTransactionModel if found else null</returns>
        public static PackageTransactionModel RetrieveLatestRevisionPackageByLibrary(string program_name, string library_uuid)
        {
            PackageTransactionModel model = null;

            try
            {
                // Unlike the machine variant, the library is matched with a string EQUALS filter
                // instead of an IN list, together with the exact program name and the highest
                // revision_id.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "program_name", program_name, ""),

                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "library_uuid", library_uuid, ""),

                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_int,
                    FilterMode.MAX, "revision_id", string.Empty, ""),
                };

                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                    filter_list, false);

                REQSTATUSCONTENT<PackageTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    if (req_status.data.Count > 0)
                        model = req_status.data[0];
                }

                return model;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return model; //failed
            }
        }

        /// <summary>
        /// Use to retrieve all program data based on given revision.
        /// </summary>
        /// <param name="package_uuid">Package uuid.</param>
        /// <param name="package_tracker">Package tracker.</param>
        /// <returns>True if found else False.</returns>
        public static bool GetPackageByRevision(string package_uuid, string library_uuid, bool is_full_package, out List<FeatureRevisionTracker> package_tracker,
            string req_id = "", int trans_total = -1, int trans_id = -1)
        {
            // Set before the try so the out parameter is null on every failure path, including
            // exceptions.
            package_tracker = null;

            try
            {
                // These three pairs become the JSON payload sent to get_package_by_rev.
                List<KeyValuePair<string, object>> jvalues = new List<KeyValuePair<string, object>>()
                {
                    new KeyValuePair<string, object>("package_uuid", package_uuid),
                    new KeyValuePair<string, object>("library_uuid", library_uuid),
                    new KeyValuePair<string, object>("is_full_package", is_full_package)
                };

                // The defaults let the method run on its own: an empty req_id gets a fresh id, and
                // -1 for either counter becomes 1, so a plain call is transaction 1 of 1. Passing
                // trans_total 3 and trans_id 2 keeps those numbers and ties this call to a larger
                // request.
                string req_id_temp = string.IsNullOrEmpty(req_id) ? GenericRequestModel.GenerateRequestID() : req_id;
                int trans_total_temp = trans_total == -1 ? 1 : trans_total;
                int trans_id_temp = trans_id == -1 ? 1 : trans_id;

                GenericRequestModel request_model = new GenericRequestModel(req_id_temp, trans_total_temp,
                    trans_id_temp, 1, 1,
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, WebRequestManager.CreateNewJsonObject(jvalues));

                REQSTATUSCONTENT<FeatureRevisionTracker> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<FeatureRevisionTracker>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/get_package_by_rev/", request_model,
                    WebRequestManager.Default_Timeout, true).Result;

                // On success the list is handed back exactly as received, so it can be empty or
                // null even though the method returns true.
                if (req_status.status == RequestStatusCode.Success)
                {
                    package_tracker = req_status.data;
                    return true; //successful
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }

        /// <summary>
        /// Use to retrieve all program data based on given program name.
        /// </summary>
        /// <param name="program_name">Program name.</param>
        /// <param name="package_tracker">Package tracker.</param>
        /// <returns>True if found else False.</returns>
        public static bool GetLatestPackage(string program_name, string library_uuid, bool is_full_package, bool is_get_under_db_transaction,
            out List<FeatureRevisionTracker> package_tracker, string req_id = "", int trans_total = -1, int trans_id = -1)
        {
            package_tracker = null;

            try
            {
                // Looks up the package by program name and library instead of by uuid. The payload
                // also carries is_get_under_db_transaction as given by the caller.
                List<KeyValuePair<string, object>> jvalues = new List<KeyValuePair<string, object>>()
                {
                    new KeyValuePair<string, object>("program_name", program_name),
                    new KeyValuePair<string, object>("library_uuid", library_uuid),
                    new KeyValuePair<string, object>("is_full_package", is_full_package),
                    new KeyValuePair<string, object>("is_get_under_db_transaction", is_get_under_db_transaction)
                };

                // Same defaults as GetPackageByRevision: an empty id is replaced with a generated
                // one, and -1 counters become 1.
                string req_id_temp = string.IsNullOrEmpty(req_id) ? GenericRequestModel.GenerateRequestID() : req_id;
                int trans_total_temp = trans_total == -1 ? 1 : trans_total;
                int trans_id_temp = trans_id == -1 ? 1 : trans_id;

                GenericRequestModel request_model = new GenericRequestModel(req_id_temp, trans_total_temp,
                    trans_id_temp, 1, 1,
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, WebRequestManager.CreateNewJsonObject(jvalues));

                REQSTATUSCONTENT<FeatureRevisionTracker> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<FeatureRevisionTracker>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/get_latest_package/", request_model,
                    WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    package_tracker = req_status.data;
                    return true; //successful
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }

        /// <summary>
        /// Call to retrieve package records from server based on filter condition.
        /// </summary>
        /// <param name="filter_list">Filter settings.</param>
        /// <param name="packages">Packages.</param>
        /// <returns>True if retrieval successful else False.</returns>
        public static bool GetPackagesByFilters(List<GenericFilterModel> filter_list, out List<PackageTransactionModel> packages)
        {
            packages = null;

            try
            {
                // Passes the caller's filter list unchanged to the shared get-data endpoint, so
                // the table, columns and conditions are chosen entirely by those filters.
                GenericRequestModel request_model = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);

                REQSTATUSCONTENT<PackageTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request_model,
                    WebRequestManager.Default_Timeout, true).Result;

                // Success with no rows still returns true, with whatever list came back.
                if (req_status.status == RequestStatusCode.Success)
                {
                    packages = req_status.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Get old package by feature.
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="package_uuid"></param>
        /// <param name="package_uuid_to_download"></param>
        /// <returns></returns>
        public static bool GetPackageUuidByFeatureAndRevision(ProgramFeatureMode feature, string package_uuid, out string package_uuid_to_download)
        {
            // Stays empty rather than null when no package with the feature is found.
            package_uuid_to_download = string.Empty;

            try
            {
                // Starts by looking up the given package by its uuid.
                GenericFilterModel model1 = new GenericFilterModel(
                PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string,
                FilterMode.EQUALS, "package_uuid", package_uuid, "");

                GenericRequestModel request_model = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, model1, true);

                REQSTATUSCONTENT<PackageTransactionModel> req_status1 = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(
                                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/",
                                    request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status1.status == RequestStatusCode.Success)
                {
                    List<PackageTransactionModel> packages = req_status1.data;

                    // If the starting package's upload_content already includes the feature, its
                    // own uuid is the answer.
                    foreach (var package in packages)
                    {
                        if (package.upload_content.Contains(feature))
                        {
                            package_uuid_to_download = package.package_uuid;
                            return true;
                        }
                        else
                        {
                            // Otherwise walks back one revision at a time, with one request per
                            // revision, until a package of the same program name that includes the
                            // feature is found. From revision 4 it queries 3, then 2, then 1. A
                            // starting revision of 1 or lower queries nothing.
                            for (int i = package.revision_id - 1; i > 0; i--)
                            {
                                // The older revision of the same program.
                                List<GenericFilterModel> model2 = new List<GenericFilterModel>
                                {
                                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME,
                                    DBColumnType.column_int, FilterMode.EQUALS, "revision_id", i.ToString(), ""),
                                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME,
                                    DBColumnType.column_string, FilterMode.EQUALS, "program_name", package.program_name, ""),
                                };

                                // Older revisions are matched on revision_id and program_name
                                // only, with no library filter, so a package of the same name in
                                // another library can be returned.
                                GenericRequestModel request_model2 = new GenericRequestModel(
                                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, model2, false);

                                REQSTATUSCONTENT<PackageTransactionModel> req_status2 = WebRequestManager.Instance.EXECUTE_REQUEST<PackageTransactionModel>(
                                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/",
                                    request_model2, WebRequestManager.Default_Timeout, true).Result;

                                // A failed lookup for one revision is skipped silently, and the
                                // walk continues with the next lower revision.
                                if (req_status2.status == RequestStatusCode.Success)
                                {
                                    List<PackageTransactionModel> temp_packages = req_status2.data;
                                    foreach (var pack in temp_packages)
                                    {
                                        if (pack.upload_content.Contains(feature))
                                        {
                                            package_uuid_to_download = pack.package_uuid;
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached when no revision down to 1 includes the feature. This false is not
                    // logged.
                    return false;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status1.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }

        /// <summary>
        /// Call to retrieve file_uuid record from File tracking table.
        /// </summary>
        /// <param name="file_uuid">File uuid.</param>
        /// <param name="file_info">File record.</param>
        /// <returns>True if retrieval of file record is successful else False.</returns>
        public static bool GetFileInfo(string file_uuid, out FeatureTransactionModel file_info)
        {
            file_info = null;

            try
            {
                // Queries the cloud file table by file_uuid.
                GenericFilterModel filter_model = new GenericFilterModel(
                PartLibrarySQLQuery.CLOUD_FILE_TABLE_NAME, DBColumnType.column_string,
                FilterMode.EQUALS, "file_uuid", file_uuid, "");

                GenericRequestModel request_model = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter_model, true);

                REQSTATUSCONTENT<FeatureTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<FeatureTransactionModel>(
                                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/",
                                    request_model, WebRequestManager.Default_Timeout, true).Result;

                // Takes the first row. Zero rows on success return false without logging, while a
                // failed status logs the server's message.
                if (req_status.status == RequestStatusCode.Success && req_status.data.Count > 0)
                {
                    file_info = req_status.data.First(); 
                    return true;
                }
                else
                {
                    if (req_status.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    }
                    
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }

        /// <summary>
        /// Call to download file from file server based on file uuid.
        /// </summary>
        /// <param name="file_uuid">File uuid.</param>
        /// <param name="file_destination_dir">Physical file save location.</param>
        /// <param name="zip_file_name">File name.</param>
        /// <returns>True if download request successful else False.</returns>
        public static bool ReadFileFromServer(string file_uuid, string file_destination_dir, out string zip_file_name)
        {
            zip_file_name = string.Empty;

            try
            {
                // The request payload carries only the file uuid.
                JObject jvalues = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>>()
                {
                    new KeyValuePair<string, object>("file_uuid", file_uuid)
                });

                GenericRequestModel request_model = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, jvalues, true);

                // GET_BYTE is given the destination folder and a token from a new, unshared
                // source, so the download cannot be cancelled from outside this call.
                REQSTATUSCONTENT<BinaryResponseTransactionModel> req_status = WebRequestManager.Instance.GET_BYTE(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/program_lib/server/read_file/", file_destination_dir,
                    request_model, new CancellationTokenSource().Token, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    // The server's message is taken as the name of the downloaded zip inside the
                    // destination folder.
                    zip_file_name = req_status.message;

                    string path_to_zip_file_name = Path.Combine(file_destination_dir, zip_file_name);
                    
                    // If no file of that name exists, extraction is skipped, yet the method still
                    // returns true.
                    if (File.Exists(path_to_zip_file_name))
                    {
                        ZipManager.ExtractZipFile(path_to_zip_file_name, file_destination_dir); //extract the zip file
                        File.Delete(path_to_zip_file_name); //delete the zip file
                    }
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }
        /// <summary>
        /// Call to download file from file server based on file uuid.
        /// </summary>
        /// <param name="file_uuid">File uuid.</param>
        /// <param name="file_destination_dir">Physical file save location.</param>
        /// <param name="zip_file_name">File name.</param>
        /// <returns>True if download request successful else False.</returns>
        public static bool ReadFileFromServer(string file_uuid, List<string> file_list, string file_destination_dir, out string zip_file_name)
        {
            // Performs the same download as the other overload. The only difference is that
            // file_list is handed to the extraction call.
            zip_file_name = string.Empty;

            try
            {
                JObject jvalues = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>>()
                {
                    new KeyValuePair<string, object>("file_uuid", file_uuid)
                });

                GenericRequestModel request_model = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, jvalues, true);

                REQSTATUSCONTENT<BinaryResponseTransactionModel> req_status = WebRequestManager.Instance.GET_BYTE(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/program_lib/server/read_file/", file_destination_dir,
                    request_model, new CancellationTokenSource().Token, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    zip_file_name = req_status.message;

                    string path_to_zip_file_name = Path.Combine(file_destination_dir, zip_file_name);

                    // A missing zip is again treated as success, with no extraction and no log
                    // entry.
                    if (File.Exists(path_to_zip_file_name))
                    {
                        ZipManager.ExtractZipFile(file_list, path_to_zip_file_name, file_destination_dir); //extract the zip file
                        File.Delete(path_to_zip_file_name); //delete the zip file
                    }
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }
        /// <summary>
        /// Retrieve a record from all library table from server side.
        /// </summary>
        /// <param name="all_libraries">Instance of all library record.</param>
        /// <returns>True if retrieval is successful.</returns>
        public static bool GetAllLibrariesServer(out List<ProgramLibraryIDs> all_libraries)
        {
            all_libraries = null;

            try
            {
                // Sends an EMPTY filter mode with no column or value for the server's program
                // libraries table.
                GenericFilterModel model = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PROGRAM_LIBRARIES_TABLE_NAME,
                    DBColumnType.empty, FilterMode.EMPTY, string.Empty, string.Empty, "");

                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                    model, true);

                REQSTATUSCONTENT<ProgramLibraryIDs> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramLibraryIDs>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", request_model, WebRequestManager.Default_Timeout, true).Result;

                // Success always yields a non-null list: the rows when there are any, otherwise a
                // new empty list. True here therefore means the list can be iterated.
                if (req_status.status == RequestStatusCode.Success && req_status.data.Count > 0)
                {
                    all_libraries = req_status.data;
                    return true;
                }
                else if (req_status.status == RequestStatusCode.Success && req_status.data.Count == 0)
                {
                    all_libraries = new List<ProgramLibraryIDs>();
                    return true;
                }
                else
                {
                    // Only a failed status is logged; there is no other path into this branch that
                    // writes a log entry.
                    if (req_status.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    }
                   
                    return false; //fail
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //fail
            }
        }

        /// <summary>
        /// Updates record in server program library table.
        /// </summary>
        /// <param name="library_info">Library record list.</param>
        /// <returns>True if update is successful.</returns>
        public static bool UpdateLibraryServer(List<ProgramLibraryIDs> library_info)
        {
            try
            {
                // Sends the whole list in one request to the server's update_library endpoint.
                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                library_info, false);

                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/update_library/",
                    request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Remove/Archive list of packages on the server in batch mode.
        /// </summary>
        /// <param name="remove_transaction_models">list of model to remove/archive.</param>
        /// <returns>True if deletion is successful else False.</returns>
        public static bool DeletePackage(List<PackageRemoveTransactionModel> remove_transaction_models)
        {
            try
            {
                // All removal models go in one batch request, so the server returns a single
                // status for the whole list.
                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                    remove_transaction_models, false);

                // Uses the long default timeout. Its last flag is false, where most requests in
                // this class pass true.
                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/remove/",
                    request_model, WebRequestManager.Default_Timeout_Long, false).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Restore list of packages on the server in batch mode.
        /// </summary>
        /// <param name="restore_transaction_models">list of model to restore.</param>
        /// <returns>True if restore is successful else False.</returns>
        public static bool RestorePackage(List<PackageRemoveTransactionModel> restore_transaction_models)
        {
            try
            {
                // Takes the same model type as DeletePackage and mirrors it against the restore
                // endpoint, also with the long timeout and the last flag false.
                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER,
                    restore_transaction_models, false);

                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/program_lib/server/restore/",
                    request_model, WebRequestManager.Default_Timeout_Long, false).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Get program history from database.
        /// </summary>
        /// <param name="filter_list">Filter settings.</param>
        /// <param name="history">History.</param>
        /// <returns>True if getting history is successful else False.</returns>
        public static bool GetCloudProgramHistory(List<GenericFilterModel> filter_list, out HistoryTransactionModel history)
        {
            history = null;

            try
            {
                // The filters come from the caller; the response rows are read as history records.
                GenericRequestModel request_model = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);

                REQSTATUSCONTENT<HistoryTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request_model,
                    WebRequestManager.Default_Timeout, true).Result;

                // Only the first history row is returned. Zero rows give false without a log
                // entry.
                if (req_status.status == RequestStatusCode.Success && req_status.data.Count > 0)
                {
                    history = req_status.data.First();
                    return true;
                }
                else
                {
                    if (req_status.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    }
                    
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        #endregion Manage Server Data

        #region Manage Master Data

        /// <summary>
        /// Use to retrieve print tracking data from master layer.
        /// </summary>
        /// <param name="program_name">Unique program name identifier.</param>
        /// <returns>ProgramRevisionTracker if found else null</returns>
        public static ProgramRevisionTracker RetrieveProgramCache(string program_name)
        {
            ProgramRevisionTracker model = null;

            try
            {
                // Asks the master layer's revision tracker table for this program's row with the
                // latest datetime_modified. No library filter is applied.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>
                {
                    new GenericFilterModel(PartLibrarySQLQuery.PROGRAM_REVISION_TRACKER_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "program_name", program_name, ""),

                    new GenericFilterModel(PartLibrarySQLQuery.PROGRAM_REVISION_TRACKER_TABLE_NAME, DBColumnType.column_datetime,
                    FilterMode.MAX, "datetime_modified", string.Empty, ""),
                };

                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER,
                    filter_list, false);

                // Sent over the master connection, not the server one.
                REQSTATUSCONTENT<ProgramRevisionTracker> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramRevisionTracker>(
                    VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/",
                    request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    if (req_status.data.Count > 0)
                        model = req_status.data[0];
                }

                return model;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return model; //failed
            }
        }

        /// <summary>
        /// Call to update local program cache from master layer.
        /// </summary>
        /// <param name="program_name">Program name.</param>
        /// <returns>True if update is successful else False.</returns>
        public static bool UpdateLocalCacheWithLatestPackage(string program_name, string library_uuid, bool is_get_under_db_transaction, string request_id = "")
        {
            // A missing request id is replaced so the package fetch below runs under one id.
            if (string.IsNullOrEmpty(request_id))
            {
                request_id = GenericRequestModel.GenerateRequestID();
            }

            // Finds the top revision stored for this single library. If there is none, nothing
            // else is fetched and the result is false.
            PackageTransactionModel model = RetrieveMachineLatestRevisionPackage(program_name, library_uuid);
            if (model != null)
            {
                // That package's uuid is recorded in the tracker. UpdateLocalCache itself fetches
                // the feature data by program name and library.
                return UpdateLocalCache(model.package_uuid, program_name, library_uuid, is_get_under_db_transaction, request_id);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Call to update local program cache from master layer.
        /// </summary>
        /// <param name="request_id">Request</param>
        /// <param name="total_transactions">Total transaction requests.</param>
        /// <param name="transaction_id">Current transaction request.</param>
        /// <param name="local_cache">Model to update.</param>
        /// <returns>True if update is successful else False.</returns>
        public static bool UpdateLocalCache(string package_uuid, string program_name, string library_uuid, bool is_get_under_db_transaction,
            string request_id, string request_id_local_cache = "", int total_transactions_local_cache = 1, int transaction_id_local_cache = 1)
        {
            List<FeatureRevisionTracker> package_tracker;
            // request_id is forwarded as the get-latest request id with the default counters, so
            // that request counts as transaction 1 of 1. The full package data is requested.
            if (GetLatestPackage(program_name, library_uuid, true, is_get_under_db_transaction, out package_tracker, request_id))
            {
                // The given package_uuid is stored as passed; the file data is whatever
                // get_latest_package returned.
                ProgramRevisionTracker local_cache = new ProgramRevisionTracker()
                {
                    package_uuid = package_uuid,
                    program_name = program_name,
                    library_uuid = library_uuid,
                    file_data = package_tracker
                };

                // The tracing request gets its own id, generated here when not supplied, which is
                // separate from request_id.
                if(string.IsNullOrEmpty(request_id_local_cache))
                {
                    request_id_local_cache = GenericRequestModel.GenerateRequestID();
                }

                if (!CreateTracing(local_cache, request_id_local_cache, total_transactions_local_cache, transaction_id_local_cache))
                {
                    return false; //since local cache must be updated before the files are copied on to local harddrive.
                }

                return true; //successful
            }
            else
            {
                return false; //failed
            }
        }

        /// <summary>
        /// Create a record at master library layer.
        /// </summary>
        /// <param name="local_cache">Instance of record to create on library print tracking table.</param>
        /// <returns>True if create process is successful.</returns>
        public static bool CreateTracing(ProgramRevisionTracker local_cache, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // The timeout scales with the number of feature entries: the count is divided by 5
                // with integer division, then multiplied by 10 seconds. Twelve entries give 2
                // groups and 20 seconds. Fewer than 5 entries, or null file_data, keep the default
                // timeout.
                TimeSpan timeout = WebRequestManager.Default_Timeout;
                if (local_cache.file_data != null)
                {
                    int count = local_cache.file_data.Count / 5;
                    if (count > 0)
                    {
                        timeout = TimeSpan.FromSeconds(10 * count);
                    }
                }

                // Sent as chunk 1 of 1 to the master layer. This constructor overload also takes
                // an empty string and true, which the other requests in this class do not pass.
                GenericRequestModel request_model = new GenericRequestModel(
                    request_id, transaction_total, transaction_id, 1, 1,
                    GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER,
                    local_cache, "", true);

                // Goes to the master connection's create_tracing endpoint with the scaled timeout.
                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/program_lib/master/create_tracing/",
                    request_model, timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true; //created
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }

        /// <summary>
        /// Remove a record at master library layer.
        /// </summary>
        /// <param name="remove_model">Model to identify files to delete on the library</param>
        /// <returns>True if update process is successful.</returns>
        public static bool DeleteTracing(PackageRemoveTransactionModel remove_model)
        {
            try
            {
               // Sends one removal model per call to the master layer, with the default timeout
               // and the last flag false.
               GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER,
                    remove_model, true);

                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/program_lib/master/delete_tracing/",
                    request_model, WebRequestManager.Default_Timeout, false).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true; //deleted
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false; //failed
            }
        }

        /// <summary>
        /// Get a record from the master program library.
        /// </summary>
        /// <param name="library_info">Library information.</param>
        /// <returns>True if get library is successful else False.</returns>
        public static bool GetLibraryMaster(string machine_uuid, string machine_name, out ProgramLibraryIDs library_info)
        {
            library_info = null;

            try
            {
                // Requests the master library table with an EMPTY filter. machine_uuid and
                // machine_name are used only afterwards, to choose among the returned rows.
                GenericFilterModel filter_model = new GenericFilterModel(
                    PartLibrarySQLQuery.LIBRARY_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, string.Empty, string.Empty, "");

                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM,
                    GenericRequestModel.LIB_LEVEL_MASTER, filter_model, true);

                REQSTATUSCONTENT<ProgramLibraryIDs> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramLibraryIDs>(
                    VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/",
                    request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success && req_status.data.Count > 0)
                {
                    bool found = false;
                    // A row matches only when both uuid and name are equal, compared with the
                    // string == operator, which is ordinal and case-sensitive. The first match
                    // wins.
                    foreach (var l in req_status.data)
                    {
                        if (l.library_uuid == machine_uuid && l.library_name == machine_name)
                        {
                            library_info = l;
                            found = true;
                            break;
                        }
                    }

                    // With no match, the first row is returned instead, so true does not mean this
                    // machine's own record was found.
                    if (!found)
                    {
                        library_info = req_status.data.First();
                    }

                    return true;
                }
                else
                {
                    // Zero rows return false without logging; only a failed status writes the
                    // server's message.
                    if (req_status.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    }
                   
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }



        /// <summary>
        /// Update a record in the master program library
        /// </summary>
        /// <param name="library_info">Library information.</param>
        /// <returns>True if update library is successful else False.</returns>
        public static bool UpdateLibraryMaster(ProgramLibraryIDs library_info)
        {
            try
            {
                // Sends a single library record to the master layer's update_library endpoint,
                // whereas UpdateLibraryServer sends a list to the server.
                GenericRequestModel request_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER,
                library_info, true);

                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/program_lib/master/update_library/",
                    request_model, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false; //failed
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        #endregion Manage Master Data
    }
}
