/*
 * Groups static operations for OCV library records and their zipped model files, against two HTTP
 * back ends: the server connection and the master connection. Nearly every method wraps one
 * operation. It builds a GenericRequestModel tagged LIB_TYPE_OCV and a library level, sends it
 * through WebRequestManager.Instance, and blocks on .Result. It returns true on
 * RequestStatusCode.Success; otherwise it logs the response message, or any caught exception, and
 * returns false. The packaging methods build <model_family>.zip under the transactions folder for
 * a request_id. The CreateFile methods later read that same path in chunks and upload it, so
 * packaging must run first. The MPN variants repeat these operations against MPN tables and
 * endpoints and add an mpn key or subfolder.
 */
using Ionic.Zip;
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using RalbeRex.Library;
using JPGui.CustomUC.ProgramLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using RalbeRex.VLibrary.TrackerModel;
using System.Data;
using System.IO;

namespace RalbeRex.VLibrary.Managers
{
    /// <summary>
    /// A holder of static methods and one static readonly path: it keeps no per-instance state, so
    /// calls share nothing except the WebRequestManager and VLibraryManager singletons and the
    /// fixed folders on disk.
    /// </summary>
    public class OCVManager
    {
        #region FIELDS
        public static readonly string ocv_cache_folder = Path.Combine("C://cpi/v-library/data/cache/", "ocv");
        #endregion

        #region Version 3.0 SPECIFIC
        /// <summary>
        /// Builds a family package by downloading each model's zip from master into a staging
        /// folder, then zipping that folder into &lt;model_family&gt;.zip beside it. It returns
        /// true even when no model zip arrived; in that case no family zip is written and only the
        /// staging folder is removed. It returns false if the final zip step fails or anything
        /// throws.
        /// </summary>
        public static bool CreateZipOCVFamilyPackageFromMaster(string request_id, string model_family, List<LibraryViewModel> models, bool is_mpn_mode)
        {
            try
            {
                string directory_string = Path.Combine("C://cpi/v-library/data/transactions/", request_id);
                // The staging folder is named after the family, e.g. ".../R1/F". Its contents
                // become the inside of "F.zip", and it is deleted once that zip is built.
                string directory_model_family_string = Path.Combine(directory_string, model_family);

                // CreateDirectory also creates any missing parents and does nothing if the folder
                // already exists, so leftovers from an earlier run with the same ids stay in
                // place.
                Directory.CreateDirectory(directory_model_family_string);

                // Create zips of OCV
                List<string> created_model_datas = new List<string>();
                // Models are processed in list order, so when two entries map to the same zip
                // path, the first entry decides the download and its side effects.
                foreach(LibraryViewModel data in models)
                {
                    // The expected zip name comes only from model_name, e.g. "M1" gives "M1.zip".
                    // Success is judged by finding a file with exactly this name.
                    string zip_ocv_td = data.model_name + ".zip";
                    // In MPN mode each model sits under its own mpn subfolder: model "M1" with mpn
                    // "P9" gives ".../F/P9/M1.zip". Otherwise the result is ".../F/M1.zip", so two
                    // models sharing a name collide unless they differ by mpn.
                    string zip_ocv_td_path = is_mpn_mode ? Path.Combine(directory_model_family_string, data.mpn, zip_ocv_td) : Path.Combine(directory_model_family_string, zip_ocv_td);
                    // Duplicates are skipped only once a previous entry actually produced the
                    // file. If the first download for a path left no file, a later entry with the
                    // same path tries again.
                    if (!created_model_datas.Contains(zip_ocv_td_path))
                    {
                        // These two assignments change the caller's objects in place. package_uuid
                        // is cleared and storage_drive takes the storage_drive_server value, for
                        // every entry whose zip path has not yet been produced.
                        data.package_uuid = string.Empty;
                        data.storage_drive = data.storage_drive_server;

                        // The mode decides both the download endpoint and the folder the file
                        // lands in; the two branches must agree with the path built above.
                        if(is_mpn_mode)
                        {
                            // The mpn subfolder must exist before the download, because the
                            // download call is handed this folder as its destination.
                            string directory_mpn_string = Path.Combine(directory_model_family_string, data.mpn);
                            Directory.CreateDirectory(directory_mpn_string);
                            // is_backup_folder is false, so the normal copy is requested, and
                            // is_unzip is false, so the zip is kept whole in the mpn folder. The
                            // boolean result is ignored; the File.Exists check below is the only
                            // success test.
                            ReadFileFromMasterViaMPN(data.model_name, data.model_family, data.mpn, false, directory_mpn_string, false);
                        }
                        else
                        {                        
                            // The same download without an mpn key, written straight into the
                            // family folder. As above, the zip is not extracted and the return
                            // value is not used.
                            ReadFileFromMaster(data.model_name, data.model_family, false, directory_model_family_string, false);
                        }

                        // Only models whose zip landed at the expected path count. A download that
                        // succeeded under another file name is treated like a failure here.
                        if(File.Exists(zip_ocv_td_path))
                        {
                            // Recording the path both counts successes for the packaging decision
                            // and guards later duplicates in the loop.
                            created_model_datas.Add(zip_ocv_td_path);
                        }
                    }
                }

                // With zero successful downloads the family zip is not built at all, and the
                // method falls through to cleanup and returns true.
                if (created_model_datas.Count > 0)
                {
                    // Zip all files in package
                    if (!ZipManager.ZipDirectory(directory_model_family_string, directory_string, model_family + ".zip"))
                    {
                        // The staging folder is removed recursively before reporting failure, so a
                        // retry with the same ids starts from an empty family folder.
                        Directory.Delete(directory_model_family_string, true);
                        return false;
                    }
                }
                // On success the staging folder is deleted, and only <model_family>.zip remains in
                // the request folder. Deleting before the zip step would lose the contents.
                Directory.Delete(directory_model_family_string, true);
                return true;
            }
            catch (Exception e)
            {
                // Exceptions from directory work, downloads or zipping all end here as a logged
                // stack text and a false result.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds the family package from files the caller already holds: each model's model_data
        /// contents are zipped into &lt;model_name&gt;.zip, then the staging folder is zipped into
        /// &lt;model_family&gt;.zip. Models whose zip could not be made are returned in
        /// ocvs_with_incomplete_files. After a successful package they are also removed from the
        /// caller's models list.
        /// </summary>
        public static bool CreateZipOCVFamilyPackage(string request_id, string model_family, List<LibraryViewModel> models, bool is_mpn_mode, out List<LibraryViewModel> ocvs_with_incomplete_files)
        {
            // The out list is created before the try, so callers always get a non-null list, even
            // when an exception returns false.
            ocvs_with_incomplete_files = new List<LibraryViewModel>();
            try
            {
                // Same request and staging folder layout as the master-download variant, so the
                // CreateFile methods find the package at
                // transactions/<request_id>/<model_family>.zip.
                string directory_string = Path.Combine("C://cpi/v-library/data/transactions/", request_id);
                string directory_model_family_string = Path.Combine(directory_string, model_family);

                // The staging folder must exist before the non-MPN branch zips directly into it.
                Directory.CreateDirectory(directory_model_family_string);

                // Create zips of OCV
                List<string> created_model_datas = new List<string>();
                // Walks the caller's list by reference; the list itself is only changed after the
                // loop, so removing entries here is not needed.
                foreach (LibraryViewModel data in models)
                {
                    // As in the download variant, the zip file name is model_name plus ".zip",
                    // which ZipFiles receives as the target name.
                    string zip_ocv_td = data.model_name + ".zip";
                    // Example: mpn "P9", model "M1", family "F" gives ".../F/P9/M1.zip" in MPN
                    // mode, or ".../F/M1.zip" otherwise.
                    string zip_ocv_td_path = is_mpn_mode ? Path.Combine(directory_model_family_string, data.mpn, zip_ocv_td) : Path.Combine(directory_model_family_string, zip_ocv_td);
                    // A path already produced is skipped, so a second model with the same name
                    // (and the same mpn in MPN mode) adds nothing and is not marked incomplete.
                    if (!created_model_datas.Contains(zip_ocv_td_path))
                    {
                        // Both branches call ZipFiles with the same inputs and differ only in the
                        // target folder.
                        if (is_mpn_mode)
                        {
                            // In MPN mode the per-mpn folder is created first so ZipFiles can
                            // write into it.
                            string directory_mpn_string = Path.Combine(directory_model_family_string, data.mpn);
                            Directory.CreateDirectory(directory_mpn_string);

                            // Projects each model_data entry to its model_content value and zips
                            // that list into the mpn folder. A false result marks the model
                            // incomplete and skips the existence check.
                            if (!ZipManager.ZipFiles(data.model_data.Select(x => x.model_content).ToList(), directory_mpn_string, zip_ocv_td, false))
                            {
                                // Collected here and returned through the out parameter, so the
                                // caller can report which models were left out of the package.
                                ocvs_with_incomplete_files.Add(data);
                                // continue moves to the next model, so a failed zip never adds its
                                // path to created_model_datas.
                                continue;
                            }
                        }
                        else
                        {
                            // Same zip call aimed at the family folder itself, for packages
                            // without mpn subfolders.
                            if(!ZipManager.ZipFiles(data.model_data.Select(x => x.model_content).ToList(), directory_model_family_string, zip_ocv_td, false))
                            {
                                // A model whose files could not be zipped is reported rather than
                                // aborting the whole package.
                                ocvs_with_incomplete_files.Add(data);
                                continue;                                
                            }
                        }

                        // Even after ZipFiles reports success, only a file at the expected path
                        // counts toward the package.
                        if (File.Exists(zip_ocv_td_path))
                        {
                            // Recording the path lets the packaging step run and stops repeats of
                            // the same path.
                            created_model_datas.Add(zip_ocv_td_path);
                        }
                    }
                }
                
                // If every model failed or the list was empty, no family zip is written; the
                // method still cleans up and returns true.
                if (created_model_datas.Count > 0)
                {
                    // Zip all files in package
                    if (!ZipManager.ZipDirectory(directory_model_family_string, directory_string, model_family + ".zip"))
                    {
                        // On a failed family zip the staging folder is removed and false is
                        // returned. ocvs_with_incomplete_files keeps what the loop collected, but
                        // models is left untouched.
                        Directory.Delete(directory_model_family_string, true);
                        return false;
                    }
                }
                // Runs only after packaging succeeded or was skipped, so the caller's list then
                // matches the models actually inside the package.
                foreach(LibraryViewModel lv in ocvs_with_incomplete_files)
                {
                    // List.Remove drops the first entry equal to the given item. Entries come from
                    // this same list, so each removal targets the object that failed.
                    models.Remove(lv);
                }
                // The finished package is left in the request folder and the staging folder is
                // deleted.
                Directory.Delete(directory_model_family_string, true);
                return true;
            }
            catch (Exception e)
            {
                // On an exception the out list holds whatever failures were recorded before it was
                // thrown.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds a family package from a folder already on disk by moving, not copying, its
        /// contents into the staging folder and zipping that. In MPN mode only subfolders whose
        /// names are listed in mpns are taken. Otherwise only the top-level files of
        /// model_family_dir are taken. Returns false when model_family_dir does not exist, the zip
        /// fails, or a move throws.
        /// </summary>
        public static bool CreateZipOCVFamilyPackage(string request_id, string model_family, string model_family_dir, bool is_mpn_mode, List<string> mpns = null)
        {
            try
            {
                // Same target layout as the other packaging methods: the result is
                // transactions/<request_id>/<model_family>.zip.
                string directory_string = Path.Combine("C://cpi/v-library/data/transactions/", request_id);
                string directory_model_family_string = Path.Combine(directory_string, model_family);
                // Created before the source check, so the staging folder exists even when the
                // source folder is missing.
                Directory.CreateDirectory(directory_model_family_string);

                // A missing source folder returns false at once, before any zip is built.
                if(Directory.Exists(model_family_dir))
                {
                    if (is_mpn_mode)
                    {
                        // With mpns left null in MPN mode, nothing is moved, and the code goes on
                        // to zip an empty staging folder.
                        if (mpns != null)
                        {
                            // Only the direct subfolders are listed; files lying directly in
                            // model_family_dir are not taken in MPN mode.
                            string[] mpn_directories = Directory.GetDirectories(model_family_dir);
                            foreach (string mpn_directory in mpn_directories)
                            {
                                // DirectoryInfo.Name is the last path segment, so ".../F/P9"
                                // yields "P9". List.Contains compares it with ordinal,
                                // case-sensitive equality, so "p9" would not match "P9".
                                string mpn_key = new DirectoryInfo(mpn_directory).Name;
                                if (mpns.Contains(mpn_key))
                                {
                                    // Directory.Move takes the whole mpn folder out of the source.
                                    // It throws if a folder of that name already exists in
                                    // staging, which ends in the catch and returns false.
                                    Directory.Move(mpn_directory, Path.Combine(directory_model_family_string, mpn_key));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Directory.GetFiles lists only top-level files; nested folders of the
                        // source are not moved or packaged in this mode.
                        string[] directories = Directory.GetFiles(model_family_dir);
                        foreach (string mpn_directory in directories)
                        {
                            // Each file keeps its name in the staging folder. File.Move throws if
                            // the name already exists there, for example after an earlier run that
                            // was not cleaned up.
                            File.Move(mpn_directory, Path.Combine(directory_model_family_string, Path.GetFileName(mpn_directory)));
                        }
                    }
                }
                else
                {
                    return false;
                }

                // Zip all files in package
                if (!ZipManager.ZipDirectory(directory_model_family_string, directory_string, model_family + ".zip"))
                {
                    // On zip failure the staging folder is deleted recursively. Files moved out of
                    // model_family_dir are not put back.
                    Directory.Delete(directory_model_family_string, true);
                    return false;
                }
                // On success the moved contents exist only inside the new family zip, because the
                // staging folder is deleted.
                Directory.Delete(directory_model_family_string, true);
                return true;
            }
            catch (Exception e)
            {
                // A failing move or zip lands here. Anything already moved stays in the staging
                // folder.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }



        #region GENERAL
        /// <summary>
        /// Lists all model rows of one family from the server connection through the generic data
        /// endpoint. is_backup switches between the regular and backup cloud model tables.
        /// extra_filters are appended after the family filter and sent in the same request.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromCloud(string model_family, 
                                                                out List<OCVModelTransactionModel> models,
                                                                List<GenericFilterModel> extra_filters = null,
                                                                bool is_backup = false)
        {
            // models starts as an empty list, so a failed call still leaves the caller something
            // to iterate.
            models = new List<OCVModelTransactionModel>();
            try
            {
                // The first filter targets the model table chosen by is_backup, comparing the
                // model_family column as a string for equality.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
                {
                    // Get all models in a family.
                    new GenericFilterModel(is_backup ? PartLibrarySQLQuery.CLOUD_OCV_MODELS_BACKUP_TABLE_NAME: PartLibrarySQLQuery.CLOUD_OCV_MODELS_TABLE_NAME, 
                        DBColumnType.column_string, 
                        FilterMode.EQUALS, 
                        "model_family",
                        model_family,
                        string.Empty)
                };

                // Passing null adds nothing. Any extra filters are sent after the family filter,
                // and combining them is left to the server.
                if(extra_filters != null)
                {
                    filter_list.AddRange(extra_filters);
                }

                // In this file the last constructor argument is false where the payload is a list
                // and true where it is a single object.
                GenericRequestModel request = new GenericRequestModel(   
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter_list,
                    false);
                // .Result blocks the calling thread until the request completes or
                // WebRequestManager.Default_Timeout runs out. The base address comes from the
                // server connection settings.
                REQSTATUSCONTENT<OCVModelTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVModelTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                // On success the list comes back as the server sent it, which may be empty.
                if(response.status == RequestStatusCode.Success)
                {
                    // This replaces the empty list created above, so the caller gets the
                    // response's own list.
                    models = response.data;
                    return true;
                }
                else
                {
                    // Non-success responses carry their error text in message, which goes to the
                    // exception log.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions, including errors wrapped by .Result, are logged with their full
                // text, and models stays an empty list.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads every linkage row for one family from the server's cloud linkage table. Unlike the
        /// model query, the out value is null, not an empty list, when the call fails.
        /// </summary>
        public static bool GetAllLinkagesBasedOnFamilyFromCloud(string model_family,
                                                                out List<OCVLinkageTransactionModel> linkages)
        {
            // Null, so callers must check the return value before touching linkages.
            linkages = null;
            try
            {
                // A single equality filter on model_family, sent as one object rather than a list.
                GenericFilterModel filter = new GenericFilterModel(
                    PartLibrarySQLQuery.CLOUD_OCV_LINKAGES_TABLE_NAME,
                    DBColumnType.column_string,
                    FilterMode.EQUALS,
                    "model_family",
                    model_family,
                    string.Empty
                );
                // Single-object payload, so the trailing flag is true.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter,
                    true);
                // Same generic read endpoint and timeout as the model query; only the table and
                // the payload shape differ.
                REQSTATUSCONTENT<OCVLinkageTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVLinkageTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // An empty list is a success here; only a non-success status returns false.
                    linkages = response.data;
                    return true;
                }
                else
                {
                    // The server's message is logged, and linkages stays null.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }          
            }
            catch (Exception e)
            {
                // linkages stays null when an exception is caught.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Two dependent lookups on the server. It reads the linkage tracker rows for a
        /// package_uuid, takes the first, and uses its ocv_trace_uuid to read the matching OCV
        /// tracker rows. It returns true only when both the linkage row and at least one tracker
        /// row were found.
        /// </summary>
        public static bool GetProgramTrackerData(string package_uuid, out ProgramOCVLinkageTracker linkage_tracker_data, out List<ProgramOCVTracker> ocv_tracker_data)
        {
            // Both outputs start null, so each one is either a real result or null.
            linkage_tracker_data = null;
            ocv_tracker_data = null;
            try
            {
                // Looks up rows in the program OCV linkage tracker table whose package_uuid equals
                // the argument.
                GenericFilterModel filter = new GenericFilterModel(
                    PartLibrarySQLQuery.PROGRAM_OCV_LINKAGE_TRACKER_TABLE_NAME,
                    DBColumnType.column_string,
                    FilterMode.EQUALS,
                    "package_uuid",
                    package_uuid,
                    string.Empty
                );
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter,
                    true);
                // The first request's status alone decides whether the error branch runs. Problems
                // in the second request are handled only through the final check.
                REQSTATUSCONTENT<ProgramOCVLinkageTracker> response = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramOCVLinkageTracker>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // A successful but empty result skips the second request, and the final check
                    // then returns false without logging.
                    if(response.data.Count > 0)
                    {
                        // Only the first row is used; any other rows for the same package are
                        // ignored.
                        linkage_tracker_data = response.data.First();
                        // This uuid links the linkage tracker row to the OCV tracker table queried
                        // next.
                        string ocv_uuid = response.data.First().ocv_trace_uuid;

                        // The second filter matches ocv_trace_uuid in the program OCV tracker
                        // table.
                        GenericFilterModel filter2 = new GenericFilterModel(
                            PartLibrarySQLQuery.PROGRAM_OCV_TRACKER_TABLE_NAME,
                            DBColumnType.column_string,
                            FilterMode.EQUALS,
                            "ocv_trace_uuid",
                            ocv_uuid,
                            string.Empty
                        );
                        GenericRequestModel request2 = new GenericRequestModel(
                            GenericRequestModel.LIB_TYPE_OCV,
                            GenericRequestModel.LIB_LEVEL_SERVER,
                            filter2,
                            true);
                        // Same endpoint and timeout as the first request, also blocking on
                        // .Result.
                        REQSTATUSCONTENT<ProgramOCVTracker> response2 = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramOCVTracker>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request2, WebRequestManager.Default_Timeout).Result;
                        // A failed second request is neither logged nor raised. It leaves
                        // ocv_tracker_data null, so the method returns false.
                        if (response2.status == RequestStatusCode.Success)
                        {
                            // An empty second result also leaves ocv_tracker_data null rather than
                            // an empty list.
                            if (response2.data.Count > 0)
                            {
                                ocv_tracker_data = response2.data;    
                            }   
                        }
                    }

                    // Example: a linkage row found but no tracker rows returns false, while
                    // linkage_tracker_data still holds that row for the caller.
                    return linkage_tracker_data != null && ocv_tracker_data != null && ocv_tracker_data.Count > 0;
                }
                else
                {
                    // Only a failure of the first request is logged here.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fetches the newest cloud OCV history entry for one machine and action from the server.
        /// It combines two equality filters with a MAX filter on datetime_creation and returns the
        /// first row of the result.
        /// </summary>
        public static bool GetCloudOCVLatestHistory(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            // history stays null unless a row is returned.
            history = null;
            try
            {
                // Three filters on the cloud history table: machine_uuid equals, action equals,
                // and MAX on the datetime column with empty value strings. How MAX is applied is
                // left to the server.
                List<GenericFilterModel> filter = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(
                        PartLibrarySQLQuery.CLOUD_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "machine_uuid",
                        machine_uuid,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.CLOUD_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "action",
                        action,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.CLOUD_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_datetime,
                        FilterMode.MAX,
                        "datetime_creation",
                        string.Empty,
                        string.Empty
                    ),
                };
                // A list payload, so the trailing flag is false.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter,
                    false);
                // The history row type is used as the result type, and the call blocks until the
                // response arrives.
                REQSTATUSCONTENT<HistoryTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                // A success with no rows is treated as "not found": false is returned without
                // logging.
                if (response.status == RequestStatusCode.Success && response.data.Count > 0)
                {
                    // If the server returns several rows, only the first is used.
                    history = response.data.First();
                    return true;
                }
                else
                {
                    // Only real request failures reach the log, so a plain "no history yet" result
                    // leaves no log entry.
                    if(response.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(response.message);
                    }
                    return false;
                }
            }
            catch(Exception e)
            {
                // On an exception history stays null, and the text is logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Runs a caller-built filter list against the generic read endpoint on the server and
        /// returns the first matching history row. The caller must name the history table in the
        /// filters, since none is added here.
        /// </summary>
        public static bool GetCloudOCVHistory(List<GenericFilterModel> filter_list, out HistoryTransactionModel history)
        {
            // Null until a row is found.
            history = null;
            try
            {
                // The filter list is sent as given. A null or empty list is passed straight to the
                // request model.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter_list,
                    false);
                REQSTATUSCONTENT<HistoryTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                // Success with zero rows returns false quietly, as in the latest-history lookup.
                if (response.status == RequestStatusCode.Success && response.data.Count > 0)
                {
                    // Row order comes from the server; no sorting is done here.
                    history = response.data.First();
                    return true;
                }
                else
                {
                    // Only non-success statuses are logged.
                    if (response.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(response.message);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from a null filter list further down, is logged and
                // returns false.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
        #endregion

        #region CLOUD
        /// <summary>
        /// Asks the server's read_ocv_by_models endpoint for full library view models matching a
        /// list of model criteria. It uses the long default timeout because this call returns more
        /// than a plain table read.
        /// </summary>
        public static bool ReadOCVByModelsFromCloud(List<OCVByModelsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null, not empty, on failure.
            models = null;
            try
            {
                // The criteria list is the payload, so the trailing flag is false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);
                // WebRequestManager.Default_Timeout_Long is used instead of the default one, and
                // the call blocks on .Result.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/read_ocv_by_models/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // Whatever list the server returns is handed over, empty or not.
                    models = response.data;                    
                    return true;
                }
                else
                {
                    // The server's message is logged and models stays null.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and models stays null.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same as the by-models read, but with designator criteria sent to read_ocv_by_designators
        /// on the server.
        /// </summary>
        public static bool ReadOCVByDesignatorsFromCloud(List<OCVByDesignatorsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null until a successful response.
            models = null;
            try
            {
                // The designator criteria list is the payload, with the list flag set to false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);
                // Uses the long timeout, like the by-models read.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/read_ocv_by_designators/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The server's list is handed back unchanged.
                    models = response.data;
                    return true;
                }
                else
                {
                    // Failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged with their stack text.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Downloads one model's file from the server into file_destination_dir. When is_unzip is
        /// true, it extracts the archive there and then deletes it. It returns true on a successful
        /// download even if no archive is found afterwards to extract.
        /// </summary>
        public static bool ReadFileFromCloud(string model_name, string model_family, bool is_backup_folder, string file_destination_dir, bool is_unzip = true)
        {
            try
            {
                // The lookup keys travel as a JSON object with model_name, model_family and the
                // backup-folder switch.
                Newtonsoft.Json.Linq.JObject convert = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>> {
                    new KeyValuePair<string, object>("model_name", model_name),
                    new KeyValuePair<string, object>("model_family", model_family),
                    new KeyValuePair<string, object>("is_backup_folder", is_backup_folder)
                });

                // A single JSON object is the payload, so the trailing flag is true.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, convert, true);
                // GET_BYTE writes the download into file_destination_dir. The
                // CancellationTokenSource is created inline and not kept, so nothing outside this
                // call can cancel the download.
                REQSTATUSCONTENT<BinaryResponseTransactionModel> response = WebRequestManager.Instance.GET_BYTE(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/read_file/", file_destination_dir, request, new CancellationTokenSource().Token, true).Result;
                if(response.status == RequestStatusCode.Success)
                {
                    // With is_unzip false, the downloaded archive stays as is; the packaging code
                    // relies on this to find <model_name>.zip.
                    if (is_unzip)
                    {
                        // Ensures the folder exists before extraction; it does nothing if GET_BYTE
                        // already created it.
                        Directory.CreateDirectory(file_destination_dir);
                        // On success response.message carries the saved file name, while on
                        // failure it carries the error text that is logged.
                        string file_path = Path.Combine(file_destination_dir, response.message);
                        // If no file is found under that name, nothing is extracted, and the
                        // method still returns true.
                        if (File.Exists(file_path))
                        {
                            // Extracts into the same folder that holds the archive, so the model's
                            // files end up beside it.
                            ZipManager.ExtractZipFile(file_path, file_destination_dir);                            
                            // The archive is deleted after extraction, so only the extracted files
                            // remain.
                            File.Delete(file_path);
                        }
                    }
                    return true;
                }
                else
                {
                    // A failed download is logged and nothing is extracted.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }        
            }
            catch(Exception e)
            {
                // Errors during extraction or deletion also land here, possibly after a partial
                // extract.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends a batch of library view models to the server's create endpoint as a single-part
        /// transaction. The timeout grows with the number of models.
        /// </summary>
        public static bool CreateCloud(List<LibraryViewModel> models, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // The request_id, transaction_total and transaction_id tie this call to a larger
                // transaction. The two literal 1s mark it as part 1 of 1, unlike the chunked file
                // upload.
                GenericRequestModel request = new GenericRequestModel(
                    request_id, 
                    transaction_total, 
                    transaction_id, 
                    1, 
                    1, 
                    GenericRequestModel.LIB_TYPE_OCV, 
                    GenericRequestModel.LIB_LEVEL_SERVER, 
                    models, 
                    string.Empty, 
                    false);
                // CustomizeTimeSpan(models.Count) scales the wait with the batch size, and a null
                // models list throws here, which lands in the catch.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/create/", request, WebRequestManager.CustomizeTimeSpan(models.Count)).Result;
                
                // Only a Success status counts; there is no partial result.
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The server's failure message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged with their full text.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uploads the family package built by the packaging methods to the server, one chunk per
        /// request. Each chunk carries the part index and the total part count. It stops at the
        /// first chunk that cannot be built or is refused.
        /// </summary>
        public static bool CreateFileCloud(string model_family, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // The package name must match the packaging output: family "F" means "F.zip".
                string zip_file_name = model_family + ".zip";
                string file_path = Path.Combine("C://cpi/v-library/data/transactions/", request_id, zip_file_name);
                FileInfo file = new FileInfo(file_path);
                // The number of chunks is decided by VLibraryManager; the loop below counts from 1
                // up to and including that total.
                int total_file_length = VLibraryManager.Instance.GetTotalFileChunks(file);
                // Parts are numbered from 1, e.g. a three-chunk file sends parts 1, 2 and 3 with a
                // total of 3.
                for (int i = 1; i <= total_file_length; i++)
                {
                    // Item1 is the chunk's bytes, which go to GenerateBinaryRequest. Item2 and
                    // Item3 are narrowed to uint for the file metadata model.
                    Tuple<byte[], long, long> bytes = VLibraryManager.Instance.GetBytesBasedOnFileChunk(file, i);
                    OCVBinaryTransactionModel data = new OCVBinaryTransactionModel(
                        zip_file_name, 
                        (uint)bytes.Item2, 
                        (uint)bytes.Item3);
                    // Unlike CreateCloud, the part total and current index come from the chunk
                    // loop. The trailing true marks a single-object payload.
                    GenericRequestModel request = new GenericRequestModel(
                        request_id, 
                        transaction_total, 
                        transaction_id, 
                        total_file_length, 
                        i, 
                        GenericRequestModel.LIB_TYPE_OCV,
                        GenericRequestModel.LIB_LEVEL_SERVER, 
                        data, 
                        string.Empty, 
                        true);

                    byte[] bytes_to_send = null;
                    // GenerateBinaryRequest packs the chunk bytes and the request into one byte
                    // array. If it reports false, the upload stops without a log entry.
                    if (VLibraryManager.Instance.GenerateBinaryRequest(bytes.Item1, request, out bytes_to_send))
                    {
                        // Each chunk gets a fixed 30-second timeout whatever its size. Chunks sent
                        // before a failure are not withdrawn.
                        REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/create_file/", bytes_to_send, TimeSpan.FromSeconds(30)).Result;
                        // The first refused chunk ends the upload; later chunks are not sent.
                        if (response.status != RequestStatusCode.Success)
                        {
                            GeneralLog.WriteVLibraryExceptionLog(response.message);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Reached after every chunk was accepted. It is also reached at once if the chunk
                // count is zero or less.
                return true;
            }
            catch (Exception e)
            {
                // A missing package file or a read error surfaces here and returns false.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Asks the server's restore endpoint to restore the listed models in one request. The
        /// timeout is scaled by the list length.
        /// </summary>
        public static bool RestoreFromServer(List<OCVRestoreTransactionModel> restore_transaction_model)
        {
            try
            {
                // The restore list is sent as a list payload, with the flag set to false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, restore_transaction_model, false);
                // CustomizeTimeSpan(restore_transaction_model.Count) allows longer for bigger
                // lists. A null list throws at this point and is caught below.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/restore/", request, WebRequestManager.CustomizeTimeSpan(restore_transaction_model.Count)).Result;

                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The failure text from the server is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and reported as false.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Asks the server to remove the listed models. is_backup chooses between the remove_backup
        /// and remove endpoints, and the same list shape is sent to either.
        /// </summary>
        public static bool RemoveFromServer(List<OCVRemoveTransactionModel> remove_transaction_model, bool is_backup)
        {
            try
            {
                // List payload, so the flag is false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, remove_transaction_model, false);
                // The endpoint switch is the only difference between the two modes. The timeout
                // scales with the list length.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), is_backup ? "/ocv_lib/server/remove_backup/" : "/ocv_lib/server/remove/", request, WebRequestManager.CustomizeTimeSpan(remove_transaction_model.Count)).Result;

                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The server's message is logged on a non-success status.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and return false.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
        #endregion

        #region CLOUD - MPN
        /// <summary>
        /// MPN counterpart of the cloud family query. It reads the MPN cloud model table, has no
        /// backup switch, and returns an empty list rather than null on failure.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromCloudViaMPN(string model_family,
                                                                out List<OCVModelTransactionModel> models,
                                                                List<GenericFilterModel> extra_filters = null)
        {
            // Starts empty so callers can iterate even after a failure.
            models = new List<OCVModelTransactionModel>();
            try
            {
                // Filters the MPN cloud model table on model_family equality.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
                {
                    // Get all models in a family.
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_OCV_MODELS_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "model_family",
                        model_family,
                        string.Empty)
                };

                // Null adds nothing; any extra filters follow the family filter in the same
                // request.
                if (extra_filters != null)
                {
                    filter_list.AddRange(extra_filters);
                }

                // List payload, so the flag is false, as in the non-MPN version.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter_list,
                    false);
                // Same generic endpoint and default timeout as the non-MPN query; only the table
                // name differs.
                REQSTATUSCONTENT<OCVModelTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVModelTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The server's list replaces the empty default.
                    models = response.data;
                    return true;
                }
                else
                {
                    // Non-success text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the empty list is kept.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN counterpart of the cloud linkage read, against the MPN cloud linkage table. Null is
        /// the out value on failure.
        /// </summary>
        public static bool GetAllLinkagesBasedOnFamilyFromCloudViaMPN(string model_family,
                                                                out List<OCVLinkageTransactionModel> linkages)
        {
            // Null until a successful response arrives.
            linkages = null;
            try
            {
                // A single equality filter on model_family in the MPN linkage table.
                GenericFilterModel filter = new GenericFilterModel(
                    PartLibrarySQLQuery.MPN_CLOUD_OCV_LINKAGES_TABLE_NAME,
                    DBColumnType.column_string,
                    FilterMode.EQUALS,
                    "model_family",
                    model_family,
                    string.Empty
                );
                // Single-object payload, so the flag is true.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter,
                    true);
                // Blocks on the generic read endpoint with the default timeout.
                REQSTATUSCONTENT<OCVLinkageTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVLinkageTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // An empty result still counts as success.
                    linkages = response.data;
                    return true;
                }
                else
                {
                    // The failure message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and linkages stays null.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN counterpart of the latest-history lookup: the same three filters, aimed at the MPN
        /// cloud history table.
        /// </summary>
        public static bool GetCloudOCVLatestHistoryViaMPN(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            // Null unless a row comes back.
            history = null;
            try
            {
                // machine_uuid and action equality plus MAX on datetime_creation, all on the MPN
                // cloud history table.
                List<GenericFilterModel> filter = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(
                        PartLibrarySQLQuery.MPN_CLOUD_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "machine_uuid",
                        machine_uuid,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.MPN_CLOUD_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "action",
                        action,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.MPN_CLOUD_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_datetime,
                        FilterMode.MAX,
                        "datetime_creation",
                        string.Empty,
                        string.Empty
                    ),
                };
                // List payload, so the flag is false.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    filter,
                    false);
                // Same endpoint and timeout as the non-MPN history lookup.
                REQSTATUSCONTENT<HistoryTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                // A success with no rows returns false quietly.
                if (response.status == RequestStatusCode.Success && response.data.Count > 0)
                {
                    // Only the first returned row is used.
                    history = response.data.First();
                    return true;
                }
                else
                {
                    // Only real failures are logged.
                    if (response.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(response.message);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }


        /// <summary>
        /// Reads library view models by model criteria from the server's MPN endpoint, with the
        /// long timeout.
        /// </summary>
        public static bool ReadOCVByModelsFromCloudViaMPN(List<OCVByModelsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null on failure.
            models = null;
            try
            {
                // List payload, so the flag is false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);
                // Blocks on read_ocv_by_models_via_mpn for up to the long default timeout.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/read_ocv_by_models_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The server's list is returned as is.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Designator-based read from the server's MPN endpoint; otherwise identical to the
        /// by-models MPN read.
        /// </summary>
        public static bool ReadOCVByDesignatorsFromCloudViaMPN(List<OCVByDesignatorsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null on failure.
            models = null;
            try
            {
                // List payload, so the flag is false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);
                // Blocks on read_ocv_by_designators_via_mpn with the long timeout.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/read_ocv_by_designators_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The result list is passed through unchanged.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Downloads one model file from the server's MPN file endpoint. Compared with
        /// ReadFileFromCloud, the mpn key is added to the lookup object; extraction and deletion
        /// work the same way.
        /// </summary>
        public static bool ReadFileFromCloudViaMPN(string model_name, string model_family, string mpn, bool is_backup_folder, string file_destination_dir, bool is_unzip = true)
        {
            try
            {
                // mpn is sent alongside model_name, model_family and the backup switch, so the
                // same model name can resolve to different files per mpn.
                Newtonsoft.Json.Linq.JObject convert = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>> {
                    new KeyValuePair<string, object>("model_name", model_name),
                    new KeyValuePair<string, object>("model_family", model_family),
                    new KeyValuePair<string, object>("mpn", mpn),
                    new KeyValuePair<string, object>("is_backup_folder", is_backup_folder)
                });

                // Single JSON object payload, so the flag is true.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, convert, true);
                // The download lands in file_destination_dir. The inline token source means the
                // download cannot be cancelled from outside.
                REQSTATUSCONTENT<BinaryResponseTransactionModel> response = WebRequestManager.Instance.GET_BYTE(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/read_file_via_mpn/", file_destination_dir, request, new CancellationTokenSource().Token, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // Leaving is_unzip false keeps the archive, which is what packaging expects.
                    if (is_unzip)
                    {
                        Directory.CreateDirectory(file_destination_dir);
                        // response.message is taken as the saved file name.
                        string file_path = Path.Combine(file_destination_dir, response.message);
                        // A missing file skips extraction, but the method still returns true.
                        if (File.Exists(file_path))
                        {
                            // Extracts next to the archive in the destination folder.
                            ZipManager.ExtractZipFile(file_path, file_destination_dir);
                            // The archive is removed after extraction.
                            File.Delete(file_path);
                        }
                    }
                    return true;
                }
                else
                {
                    // Download failures are logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Errors in extraction or deletion are logged too.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN counterpart of CreateCloud. It sends the models as part 1 of 1 to create_via_mpn,
        /// with the fixed long timeout instead of one scaled by count.
        /// </summary>
        public static bool CreateCloudViaMPN(List<LibraryViewModel> models, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // Same transaction fields as CreateCloud; the two literal 1s mark a single part.
                GenericRequestModel request = new GenericRequestModel(
                    request_id,
                    transaction_total,
                    transaction_id,
                    1,
                    1,
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_SERVER,
                    models,
                    string.Empty,
                    false);
                // WebRequestManager.Default_Timeout_Long is used whatever the number of models.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/create_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;

                // Only Success counts.
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The server's message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN counterpart of the chunked package upload, sending each chunk to create_file_via_mpn
        /// on the server. The package must already exist at
        /// transactions/&lt;request_id&gt;/&lt;model_family&gt;.zip.
        /// </summary>
        public static bool CreateFileCloudViaMPN(string model_family, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // Must match the name the packaging methods gave the family zip.
                string zip_file_name = model_family + ".zip";
                // Same path scheme as the packaging output.
                string file_path = Path.Combine("C://cpi/v-library/data/transactions/", request_id, zip_file_name);
                FileInfo file = new FileInfo(file_path);
                // Chunk count decided by VLibraryManager; the loop is 1-based and inclusive.
                int total_file_length = VLibraryManager.Instance.GetTotalFileChunks(file);
                // Example: two chunks send part 1 then part 2, each with a total of 2.
                for (int i = 1; i <= total_file_length; i++)
                {                    
                    // Item1 holds the chunk bytes; Item2 and Item3 are narrowed to uint for the
                    // metadata.
                    Tuple<byte[], long, long> bytes = VLibraryManager.Instance.GetBytesBasedOnFileChunk(file, i);
                    OCVBinaryTransactionModel data = new OCVBinaryTransactionModel(
                        zip_file_name,
                        (uint)bytes.Item2,
                        (uint)bytes.Item3);
                    // Part total and index come from the loop; the trailing true marks a
                    // single-object payload.
                    GenericRequestModel request = new GenericRequestModel(
                        request_id,
                        transaction_total,
                        transaction_id,
                        total_file_length,
                        i,
                        GenericRequestModel.LIB_TYPE_OCV,
                        GenericRequestModel.LIB_LEVEL_SERVER,
                        data,
                        string.Empty,
                        true);

                    byte[] bytes_to_send = null;
                    // A false result from GenerateBinaryRequest stops the upload without logging.
                    if (VLibraryManager.Instance.GenerateBinaryRequest(bytes.Item1, request, out bytes_to_send))
                    {
                        // Each chunk has a fixed 30-second timeout.
                        REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/create_file_via_mpn/", bytes_to_send, TimeSpan.FromSeconds(30)).Result;
                        // The first refused chunk ends the upload.
                        if (response.status != RequestStatusCode.Success)
                        {
                            GeneralLog.WriteVLibraryExceptionLog(response.message);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // All chunks were accepted, or there were none to send.
                return true;
            }
            catch (Exception e)
            {
                // File or request errors are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Asks the server to remove the listed models through the MPN endpoint. Unlike
        /// RemoveFromServer, it has no backup switch and uses the fixed long timeout.
        /// </summary>
        public static bool RemoveFromServerViaMPN(List<OCVRemoveTransactionModel> remove_transaction_model)
        {
            try
            {
                // List payload, so the flag is false.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, remove_transaction_model, false);
                // Always calls remove_via_mpn, with WebRequestManager.Default_Timeout_Long.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/ocv_lib/server/remove_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;

                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The failure message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
        #endregion

        #region MASTER
        /// <summary>
        /// Master-side copy of the cloud family query. It uses the master tables, LIB_LEVEL_MASTER
        /// and the master connection's base address; is_backup picks the master backup table.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromMaster(string model_family, 
                                                                out List<OCVModelTransactionModel> models,
                                                                List<GenericFilterModel> extra_filters = null,
                                                                bool is_backup = false)
        {
            // An empty list, not null, on failure.
            models = new List<OCVModelTransactionModel>();
            try
            {
                // Equality on model_family in the master model table chosen by is_backup.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
                {
                    // Get all models in a family.
                    new GenericFilterModel(is_backup ? PartLibrarySQLQuery.OCV_MODELS_BACKUP_TABLE_NAME: PartLibrarySQLQuery.OCV_MODELS_TABLE_NAME, 
                        DBColumnType.column_string, 
                        FilterMode.EQUALS, 
                        "model_family",
                        model_family,
                        string.Empty)
                };

                // Extra filters, if any, follow the family filter.
                if (extra_filters != null)
                {
                    filter_list.AddRange(extra_filters);
                }

                // Tagged LIB_LEVEL_MASTER, which together with the master base address sends this
                // to the master back end.
                GenericRequestModel request = new GenericRequestModel(   
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    filter_list,
                    false);
                // Same generic endpoint path as the server read, but on the master connection.
                REQSTATUSCONTENT<OCVModelTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVModelTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if(response.status == RequestStatusCode.Success)
                {
                    // The returned list replaces the empty default.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the empty list is kept.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master-side linkage read for one family. Null is the out value on failure.
        /// </summary>
        public static bool GetAllLinkagesBasedOnFamilyFromMaster(string model_family,
                                                                out List<OCVLinkageTransactionModel> linkages)
        {
            // Null until a successful response.
            linkages = null;
            try
            {
                // Single equality filter on the master linkage table.
                GenericFilterModel filter = new GenericFilterModel(
                    PartLibrarySQLQuery.OCV_LINKAGES_TABLE_NAME,
                    DBColumnType.column_string,
                    FilterMode.EQUALS,
                    "model_family",
                    model_family,
                    string.Empty
                );
                // Single-object payload, so the flag is true.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    filter,
                    true);
                // Blocks on the master connection with the default timeout.
                REQSTATUSCONTENT<OCVLinkageTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVLinkageTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // An empty list still counts as success.
                    linkages = response.data;
                    return true;
                }
                else
                {
                    // The failure message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master-side latest-history lookup. It filters the master history table by machine and
        /// action, adds MAX on datetime_creation, and returns the first row.
        /// </summary>
        public static bool GetMasterOCVLatestHistory(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            // Null unless a row is returned.
            history = null;
            try
            {
                // The same three filters as the cloud version, aimed at the master history table.
                List<GenericFilterModel> filter = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(
                        PartLibrarySQLQuery.OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "machine_uuid",
                        machine_uuid,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "action",
                        action,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_datetime,
                        FilterMode.MAX,
                        "datetime_creation",
                        string.Empty,
                        string.Empty
                    ),
                };
                // List payload sent at master level.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV, 
                    GenericRequestModel.LIB_LEVEL_MASTER, 
                    filter, 
                    false);
                // Blocks on the master generic read endpoint.
                REQSTATUSCONTENT<HistoryTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                // Success with no rows is "not found" and returns false without logging.
                if (response.status == RequestStatusCode.Success && response.data.Count > 0)
                {
                    // Only the first row is kept.
                    history = response.data.First();
                    return true;
                }
                else
                {
                    // Only request failures are logged.
                    if(response.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(response.message);
                    }
                    return false;
                }
            }
            catch(Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads library view models by model criteria from the master back end, with the long
        /// timeout.
        /// </summary>
        public static bool ReadOCVByModelsFromMaster(List<OCVByModelsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null on failure.
            models = null;
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, filter_list, false);
                // Blocks on /ocv_lib/master/read_ocv_by_models/ with
                // WebRequestManager.Default_Timeout_Long.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/read_ocv_by_models/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The master's list is returned unchanged.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Designator-based read from the master back end.
        /// </summary>
        public static bool ReadOCVByDesignatorsFromMaster(List<OCVByDesignatorsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null on failure.
            models = null;
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, filter_list, false);
                // Blocks on the master designators endpoint with the long timeout.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/read_ocv_by_designators/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The result is passed through.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Downloads one model's file from master. CreateZipOCVFamilyPackageFromMaster calls it
        /// with is_unzip false so the &lt;model_name&gt;.zip archive stays in the staging folder.
        /// With is_unzip true, the archive is extracted and deleted.
        /// </summary>
        public static bool ReadFileFromMaster(string model_name, string model_family, bool is_backup_folder, string file_destination_dir, bool is_unzip = true)
        {
            try
            {
                // Lookup keys: model_name, model_family and the backup-folder switch.
                Newtonsoft.Json.Linq.JObject convert = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>> { 
                    new KeyValuePair<string, object>("model_name", model_name),
                    new KeyValuePair<string, object>("model_family", model_family),
                    new KeyValuePair<string, object>("is_backup_folder", is_backup_folder)
                });

                // Single JSON object at master level, so the flag is true.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, convert, true);
                // GET_BYTE saves the download into file_destination_dir. The inline token source
                // means nothing outside can cancel it.
                REQSTATUSCONTENT<BinaryResponseTransactionModel> response = WebRequestManager.Instance.GET_BYTE(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/read_file/", file_destination_dir, request, new CancellationTokenSource().Token, true).Result;
                if(response.status == RequestStatusCode.Success)
                {
                    // Skipped when packaging, so the archive keeps the name the packaging code
                    // checks for.
                    if (is_unzip)
                    {
                        Directory.CreateDirectory(file_destination_dir);
                        // response.message is taken as the saved file name.
                        string file_path = Path.Combine(file_destination_dir, response.message);
                        // If no file is found, nothing is extracted and true is still returned.
                        if (File.Exists(file_path))
                        {
                            // Extracts into the destination folder beside the archive.
                            ZipManager.ExtractZipFile(file_path, file_destination_dir);                            
                            // The archive is deleted after extraction.
                            File.Delete(file_path);
                        }
                    }
                    return true;
                }
                else
                {
                    // Download failures are logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }        
            }
            catch(Exception e)
            {
                // Extraction and deletion errors are logged too.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends a batch of library view models to the master create endpoint as part 1 of 1 of the
        /// given transaction. The timeout scales with the batch size.
        /// </summary>
        public static bool CreateMaster(List<LibraryViewModel> models, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // The two literal 1s give the part total and index for this single-part call.
                GenericRequestModel request = new GenericRequestModel(
                    request_id, 
                    transaction_total, 
                    transaction_id, 
                    1, 
                    1, 
                    GenericRequestModel.LIB_TYPE_OCV, 
                    GenericRequestModel.LIB_LEVEL_MASTER, 
                    models, 
                    string.Empty, 
                    false);
                // CustomizeTimeSpan(models.Count) sets the wait; a null list throws here and is
                // caught.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/create/", request, WebRequestManager.CustomizeTimeSpan(models.Count)).Result;
                
                // Only Success counts.
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The master's failure message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uploads the family package to master in numbered chunks. It reads the same transactions
        /// path the packaging methods write, and stops at the first chunk that cannot be built or
        /// is refused.
        /// </summary>
        public static bool CreateFileMaster(string model_family, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // Matches the name used by the packaging methods.
                string zip_file_name = model_family + ".zip";
                string file_path = Path.Combine("C://cpi/v-library/data/transactions/", request_id, zip_file_name);
                FileInfo file = new FileInfo(file_path);
                // Chunk count from VLibraryManager; parts run from 1 to this total inclusive.
                int total_file_length = VLibraryManager.Instance.GetTotalFileChunks(file);
                for (int i = 1; i <= total_file_length; i++)
                {                    
                    // Item1 is the chunk payload; Item2 and Item3 are narrowed to uint for the
                    // metadata model.
                    Tuple<byte[], long, long> bytes = VLibraryManager.Instance.GetBytesBasedOnFileChunk(file, i);
                    OCVBinaryTransactionModel data = new OCVBinaryTransactionModel(
                        zip_file_name, 
                        (uint)bytes.Item2, 
                        (uint)bytes.Item3);
                    // Tagged LIB_LEVEL_MASTER, with the loop's part total and index.
                    GenericRequestModel request = new GenericRequestModel(
                        request_id, 
                        transaction_total, 
                        transaction_id, 
                        total_file_length, 
                        i, 
                        GenericRequestModel.LIB_TYPE_OCV,
                        GenericRequestModel.LIB_LEVEL_MASTER, 
                        data, 
                        string.Empty, 
                        true);

                    byte[] bytes_to_send = null;
                    // If packing the binary request fails, the upload stops without logging.
                    if (VLibraryManager.Instance.GenerateBinaryRequest(bytes.Item1, request, out bytes_to_send))
                    {
                        // A fixed 30-second timeout per chunk, on the master create_file endpoint.
                        REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/create_file/", bytes_to_send, TimeSpan.FromSeconds(30)).Result;
                        // The first refused chunk ends the upload; earlier chunks stay sent.
                        if (response.status != RequestStatusCode.Success)
                        {
                            GeneralLog.WriteVLibraryExceptionLog(response.message);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Every chunk was accepted, or there were none.
                return true;
            }
            catch (Exception e)
            {
                // Errors reading the package or sending are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Asks master to restore the listed models in one request, with the timeout scaled by list
        /// length.
        /// </summary>
        public static bool RestoreFromMaster(List<OCVRestoreTransactionModel> restore_transaction_model)
        {
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, restore_transaction_model, false);
                // CustomizeTimeSpan(restore_transaction_model.Count) allows longer for bigger
                // lists.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/restore/", request, WebRequestManager.CustomizeTimeSpan(restore_transaction_model.Count)).Result;

                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Asks master to remove the listed models. is_backup chooses between the remove_backup and
        /// remove endpoints.
        /// </summary>
        public static bool RemoveFromMaster(List<OCVRemoveTransactionModel> remove_transaction_model, bool is_backup)
        {
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, remove_transaction_model, false);
                // The endpoint switch is the only difference between modes; the timeout scales
                // with list length.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), is_backup ? "/ocv_lib/master/remove_backup/" : "/ocv_lib/master/remove/", request, WebRequestManager.CustomizeTimeSpan(remove_transaction_model.Count)).Result;

                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
        #endregion

        #region MASTER - MPN
        /// <summary>
        /// Master MPN family query against the MPN master model table. It has no backup switch, and
        /// models stays an empty list on failure.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromMasterViaMPN(string model_family, 
                                                                out List<OCVModelTransactionModel> models,
                                                                List<GenericFilterModel> extra_filters = null)
        {
            // Empty by default so callers can iterate after a failure.
            models = new List<OCVModelTransactionModel>();
            try
            {
                // Equality on model_family in the MPN master model table.
                List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
                {
                    // Get all models in a family.
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_OCV_MODELS_TABLE_NAME, 
                        DBColumnType.column_string, 
                        FilterMode.EQUALS, 
                        "model_family",
                        model_family,
                        string.Empty)
                };

                // Extra filters, if any, follow the family filter.
                if (extra_filters != null)
                {
                    filter_list.AddRange(extra_filters);
                }

                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(   
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    filter_list,
                    false);
                // Blocks on the master generic read endpoint with the default timeout.
                REQSTATUSCONTENT<OCVModelTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVModelTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if(response.status == RequestStatusCode.Success)
                {
                    // The returned list replaces the empty default.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure message is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master MPN linkage read for one family. Null is the out value on failure.
        /// </summary>
        public static bool GetAllLinkagesBasedOnFamilyFromMasterViaMPN(string model_family,
                                                                out List<OCVLinkageTransactionModel> linkages)
        {
            // Null until success.
            linkages = null;
            try
            {
                // Single equality filter on the MPN master linkage table.
                GenericFilterModel filter = new GenericFilterModel(
                    PartLibrarySQLQuery.MPN_OCV_LINKAGES_TABLE_NAME,
                    DBColumnType.column_string,
                    FilterMode.EQUALS,
                    "model_family",
                    model_family,
                    string.Empty
                );
                // Single-object payload at master level, so the flag is true.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    filter,
                    true);
                // Blocks on the master connection.
                REQSTATUSCONTENT<OCVLinkageTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<OCVLinkageTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // An empty list still counts as success.
                    linkages = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master MPN latest-history lookup, with the same three filters aimed at the MPN master
        /// history table.
        /// </summary>
        public static bool GetMasterOCVLatestHistoryViaMPN(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            // Null unless a row is found.
            history = null;
            try
            {
                // machine_uuid and action equality plus MAX on datetime_creation.
                List<GenericFilterModel> filter = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(
                        PartLibrarySQLQuery.MPN_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "machine_uuid",
                        machine_uuid,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.MPN_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_string,
                        FilterMode.EQUALS,
                        "action",
                        action,
                        string.Empty
                    ),
                    new GenericFilterModel(
                        PartLibrarySQLQuery.MPN_OCV_HISTORY_TABLE_NAME,
                        DBColumnType.column_datetime,
                        FilterMode.MAX,
                        "datetime_creation",
                        string.Empty,
                        string.Empty
                    ),
                };
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    filter,
                    false);
                // Blocks on the master generic endpoint.
                REQSTATUSCONTENT<HistoryTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;
                // A success with no rows returns false without logging.
                if (response.status == RequestStatusCode.Success && response.data.Count > 0)
                {
                    // Only the first row is used.
                    history = response.data.First();
                    return true;
                }
                else
                {
                    // Only real failures are logged.
                    if (response.status != RequestStatusCode.Success)
                    {
                        GeneralLog.WriteVLibraryExceptionLog(response.message);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads by model criteria from master's MPN endpoint with the long timeout.
        /// </summary>
        public static bool ReadOCVByModelsFromMasterViaMPN(List<OCVByModelsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null on failure.
            models = null;
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, filter_list, false);
                // Blocks on read_ocv_by_models_via_mpn on master.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/read_ocv_by_models_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The list is passed through.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads by designator criteria from master's MPN endpoint with the long timeout.
        /// </summary>
        public static bool ReadOCVByDesignatorsFromMasterViaMPN(List<OCVByDesignatorsTransactionModel> filter_list, out List<LibraryViewModel> models)
        {
            // Null on failure.
            models = null;
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, filter_list, false);
                // Blocks on read_ocv_by_designators_via_mpn on master.
                REQSTATUSCONTENT<LibraryViewModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/read_ocv_by_designators_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // The result is returned unchanged.
                    models = response.data;
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Downloads one model file by mpn from master. CreateZipOCVFamilyPackageFromMaster calls
        /// it with is_unzip false and the mpn subfolder as destination, so the archive lands at
        /// &lt;family&gt;/&lt;mpn&gt;/&lt;model_name&gt;.zip.
        /// </summary>
        public static bool ReadFileFromMasterViaMPN(string model_name, string model_family, string mpn, bool is_backup_folder, string file_destination_dir, bool is_unzip = true)
        {
            try
            {
                // mpn is sent with the other keys, so the same model name can resolve to a
                // different file for each mpn.
                Newtonsoft.Json.Linq.JObject convert = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>> { 
                    new KeyValuePair<string, object>("model_name", model_name),
                    new KeyValuePair<string, object>("model_family", model_family),
                    new KeyValuePair<string, object>("mpn", mpn),
                    new KeyValuePair<string, object>("is_backup_folder", is_backup_folder)
                });

                // Single JSON object at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, convert, true);
                // Downloads into file_destination_dir, with a token that nothing outside can
                // cancel.
                REQSTATUSCONTENT<BinaryResponseTransactionModel> response = WebRequestManager.Instance.GET_BYTE(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/read_file_via_mpn/", file_destination_dir, request, new CancellationTokenSource().Token, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // Skipped during packaging so the zip stays whole.
                    if (is_unzip)
                    {
                        Directory.CreateDirectory(file_destination_dir);
                        // response.message names the saved file.
                        string file_path = Path.Combine(file_destination_dir, response.message);
                        // A missing file skips extraction, and true is still returned.
                        if (File.Exists(file_path))
                        {
                            // Extracts beside the archive.
                            ZipManager.ExtractZipFile(file_path, file_destination_dir);
                            // The archive is deleted after extraction.
                            File.Delete(file_path);
                        }
                    }
                    return true;
                }
                else
                {
                    // Download failures are logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Extraction or deletion errors are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN create on master: sends the models as part 1 of 1 to create_via_mpn, with the fixed
        /// long timeout.
        /// </summary>
        public static bool CreateMasterViaMPN(List<LibraryViewModel> models, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // The literal 1s mark a single-part transaction.
                GenericRequestModel request = new GenericRequestModel(
                    request_id,
                    transaction_total,
                    transaction_id,
                    1,
                    1,
                    GenericRequestModel.LIB_TYPE_OCV,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    models,
                    string.Empty,
                    false);
                // WebRequestManager.Default_Timeout_Long is used whatever the number of models.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/create_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;

                // Only Success counts.
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Chunked MPN package upload to master's create_file_via_mpn endpoint. The package must
        /// already exist at transactions/&lt;request_id&gt;/&lt;model_family&gt;.zip.
        /// </summary>
        public static bool CreateFileMasterViaMPN(string model_family, string request_id, int transaction_total, int transaction_id)
        {
            try
            {
                // Matches the packaging output name.
                string zip_file_name = model_family + ".zip";
                // Same path scheme as the packaging methods.
                string file_path = Path.Combine("C://cpi/v-library/data/transactions/", request_id, zip_file_name);
                FileInfo file = new FileInfo(file_path);
                // Chunk count from VLibraryManager; the loop is 1-based and inclusive.
                int total_file_length = VLibraryManager.Instance.GetTotalFileChunks(file);
                for (int i = 1; i <= total_file_length; i++)
                {                    
                    // Item1 holds the bytes; Item2 and Item3 are narrowed to uint.
                    Tuple<byte[], long, long> bytes = VLibraryManager.Instance.GetBytesBasedOnFileChunk(file, i);
                    OCVBinaryTransactionModel data = new OCVBinaryTransactionModel(
                        zip_file_name,
                        (uint)bytes.Item2,
                        (uint)bytes.Item3);
                    // Tagged LIB_LEVEL_MASTER, with the loop's part total and index.
                    GenericRequestModel request = new GenericRequestModel(
                        request_id,
                        transaction_total,
                        transaction_id,
                        total_file_length,
                        i,
                        GenericRequestModel.LIB_TYPE_OCV,
                        GenericRequestModel.LIB_LEVEL_MASTER,
                        data,
                        string.Empty,
                        true);

                    byte[] bytes_to_send = null;
                    // A failed binary pack stops the upload without logging.
                    if (VLibraryManager.Instance.GenerateBinaryRequest(bytes.Item1, request, out bytes_to_send))
                    {
                        // A fixed 30-second timeout per chunk.
                        REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/create_file_via_mpn/", bytes_to_send, TimeSpan.FromSeconds(30)).Result;
                        // The first refused chunk ends the upload.
                        if (response.status != RequestStatusCode.Success)
                        {
                            GeneralLog.WriteVLibraryExceptionLog(response.message);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // All chunks were accepted, or there were none.
                return true;
            }
            catch (Exception e)
            {
                // Errors are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN removal on master. It has no backup switch and uses the fixed long timeout.
        /// </summary>
        public static bool RemoveFromMasterViaMPN(List<OCVRemoveTransactionModel> remove_transaction_model)
        {
            try
            {
                // List payload at master level.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_MASTER, remove_transaction_model, false);
                // Always calls remove_via_mpn on master.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/ocv_lib/master/remove_via_mpn/", request, WebRequestManager.Default_Timeout_Long).Result;

                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // The failure text is logged.
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
        #endregion
        #endregion
    }
}
