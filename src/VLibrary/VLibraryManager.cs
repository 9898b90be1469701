using RalbeRex.UserManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TransactionModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace RalbeRex.VLibrary
{
    /// <summary>
    /// The machine's link to the V-Library: the master and server connections (address and port
    /// from the machine's V-Library registry key), the settings fetched over them, the file-chunk
    /// helpers of the uploads, and the auto-sync run started by a message the server pushes.
    /// </summary>
    public class VLibraryManager
    {
        private static readonly Lazy<VLibraryManager> _instance = new Lazy<VLibraryManager>(() => new VLibraryManager());
        public static VLibraryManager Instance { get { return _instance.Value; } }

        /// <summary>
        /// Uploads are cut into chunks of this many bytes, the last one shorter.
        /// </summary>
        public const int FILE_CHUNK_SIZE = 1024 * 1024;

        /// <summary>
        /// Length of the decimal text before the request JSON of a binary upload, as a binary
        /// download reply carries it before its header.
        /// </summary>
        private const int BINARY_HEADER_SIZE_LENGTH = 10;

        public VLibraryConnections Connections_Config { get; private set; }
        public bool OutputDebugLog { get; set; }
        public GeneralSettings General_Settings { get; private set; }
        public AutoSyncTransactionModel Auto_Sync_Settings { get; private set; }

        /// <summary>
        /// The sync entries of the last program history that a pushed request id named.
        /// </summary>
        public List<Tuple<ProgramAutoAsyncMode, string, string, string>> Auto_Sync_Program_Data { get; private set; }

        /// <summary>
        /// The machine id registered on this machine, the one every request carries.
        /// </summary>
        public string Machine_UUID
        {
            get
            {
                string machine_uuid;
                RegistryManager.ReadBaseValue(RegistryManager.REG_JETPOWER_PATH, "PL_Registered_UUID", out machine_uuid);
                return machine_uuid;
            }
        }

        private VLibraryManager()
        {
            OutputDebugLog = false;
            General_Settings = new GeneralSettings();
            Auto_Sync_Program_Data = new List<Tuple<ProgramAutoAsyncMode, string, string, string>>();
            Connections_Config = new VLibraryConnections();
            _ReadConnectionSettings(Connections_Config.MasterConnection, "Master");
            _ReadConnectionSettings(Connections_Config.ServerConnection, "Server");

            string license_ip_address;
            if (RegistryManager.ReadValue(RegistryManager.REG_VLIB_PATH, "LicenseIPAddress", out license_ip_address))
            {
                Connections_Config.ServerConnection.license_ip_address = license_ip_address;
            }

            Connections_Config.MasterConnection.Subscribe(() => RetrieveGeneralSettings());
            Connections_Config.MasterConnection.Subscribe(ProcessAutoSyncMessage, null);
            Connections_Config.ServerConnection.Subscribe(ProcessAutoSyncMessage, null);
        }

        /// <summary>
        /// An absent value keeps the connection's own default.
        /// </summary>
        private static void _ReadConnectionSettings(VLibraryConnection connection, string level_name)
        {
            string ip_address;
            int port;
            if (RegistryManager.ReadValue(RegistryManager.REG_VLIB_PATH, level_name + "IPAddress", out ip_address))
            {
                connection.ws_ip_address = ip_address;
            }
            if (RegistryManager.ReadValue(RegistryManager.REG_VLIB_PATH, level_name + "Port", out port))
            {
                connection.ws_port = port;
            }
        }

        public void StartConnections()
        {
            Connections_Config.MasterConnection.StartConnection();
            Connections_Config.ServerConnection.StartConnection();
        }

        public void CloseConnections()
        {
            Connections_Config.MasterConnection.CloseConnection();
            Connections_Config.ServerConnection.CloseConnection();
        }

        public bool RetrieveGeneralSettings()
        {
            GeneralSettings general_settings;
            if (!GeneralManager.RetrieveGeneralSettings(out general_settings)) return false;
            General_Settings = general_settings;
            return true;
        }

        public bool RetrieveAutoSyncSettings()
        {
            AutoSyncTransactionModel auto_sync_settings;
            if (!AutoSyncManager.RetrieveAutoSyncSettings(out auto_sync_settings)) return false;
            Auto_Sync_Settings = auto_sync_settings;
            return true;
        }

        /// <summary>
        /// Finds the current user among the server's users, creating it there with the default
        /// access level when missing, and gives the current local user that privilege.
        /// </summary>
        public bool GetCurrentUserPrivilege(bool need_to_update_if_needed)
        {
            UserPrivilegeViewModel user_privilege;
            if (!Managers.UserManager.CreateUserIfNotExistInServer(out user_privilege, need_to_update_if_needed)) return false;

            UserViewModel current_user = Account.Instance.GetCurrentUser();
            if (current_user != null) current_user.access_privilege = user_privilege.privilege;
            return true;
        }

        /// <summary>
        /// A pushed AutoDownload names a request id; its program, part and OCV histories are read
        /// and their data fetched, each as far as the auto-sync settings allow. Further messages
        /// wait while this runs.
        /// </summary>
        public void ProcessAutoSyncMessage(string message)
        {
            string request_id = AutoSyncManager.PreprocessAutoSyncMessage(message);
            AutoSyncTransactionModel settings = Auto_Sync_Settings;
            if (string.IsNullOrEmpty(request_id) || settings == null) return;

            VLibraryConnection connection = Connections_Config.ServerConnection;
            connection.IsRunningAutoSyncProcess = true;
            try
            {
                bool is_mpn_mode = General_Settings.is_assigned_by_mpn_turned_on;
                if (settings.program_accept_broadcast)
                {
                    HistoryTransactionModel program_history = AutoSyncManager.GetHistoryDataFromProgramLibrary(request_id);
                    List<Tuple<ProgramAutoAsyncMode, string, string, string>> auto_sync_data;
                    if (program_history != null)
                    {
                        AutoSyncManager.ExtractProgramHistoryModel(program_history, out auto_sync_data);
                        Auto_Sync_Program_Data = auto_sync_data;
                    }
                }
                if (settings.part_accept_broadcast && settings.IsAllowPartAutoSync2Local())
                {
                    HistoryTransactionModel part_history = AutoSyncManager.GetHistoryDataFromPartLibrary(request_id, is_mpn_mode);
                    List<Library.PartLibraryModelViewModel> part_models;
                    Dictionary<string, List<Library.LibraryAssignmentViewModel>> part_models_by_families;
                    Dictionary<string, Dictionary<Tuple<string, string>, Library.LibraryAlgorithmViewModel>> part_devices_by_families;
                    if (part_history != null)
                    {
                        AutoSyncManager.DownloadSyncDataFromPartLibrary(is_mpn_mode, part_history, out part_models, out part_models_by_families, out part_devices_by_families);
                    }
                }
                if (settings.ocv_accept_broadcast && settings.IsAllowOCVAutoSync2Local())
                {
                    HistoryTransactionModel ocv_history = AutoSyncManager.GetHistoryDataFromOCVLibrary(request_id, is_mpn_mode);
                    List<Library.LibraryViewModel> ocv_models;
                    if (ocv_history != null)
                    {
                        AutoSyncManager.DownloadSyncDataFromOCVLibrary(is_mpn_mode, ocv_history, out ocv_models);
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
            }
            finally
            {
                connection.IsRunningAutoSyncProcess = false;
            }
        }

        public int GetTotalFileChunks(FileInfo file_info)
        {
            return (int)((file_info.Length + FILE_CHUNK_SIZE - 1) / FILE_CHUNK_SIZE);
        }

        /// <summary>
        /// Reads the 1-based chunk of the file: its bytes, and where they start and end (the end
        /// exclusive) in the file.
        /// </summary>
        public Tuple<byte[], long, long> GetBytesBasedOnFileChunk(FileInfo file_info, int chunk)
        {
            long start = (long)(chunk - 1) * FILE_CHUNK_SIZE;
            long end = Math.Min(start + FILE_CHUNK_SIZE, file_info.Length);
            byte[] data = new byte[end - start];
            using (FileStream stream = file_info.OpenRead())
            {
                stream.Seek(start, SeekOrigin.Begin);
                int read = 0;
                while (read < data.Length)
                {
                    read += stream.Read(data, read, data.Length - read);
                }
            }
            return new Tuple<byte[], long, long>(data, start, end);
        }

        /// <summary>
        /// Frames one upload chunk as a binary download reply is framed: the JSON length as 10
        /// decimal digits, the request JSON, then the chunk's bytes.
        /// </summary>
        public bool GenerateBinaryRequest(byte[] chunk, GenericRequestModel request_model, out byte[] request)
        {
            request = null;
            try
            {
                byte[] json = Encoding.UTF8.GetBytes(request_model.SerializeToJson());
                byte[] json_size = Encoding.UTF8.GetBytes(json.Length.ToString("D" + BINARY_HEADER_SIZE_LENGTH));
                request = new byte[json_size.Length + json.Length + chunk.Length];
                Buffer.BlockCopy(json_size, 0, request, 0, json_size.Length);
                Buffer.BlockCopy(json, 0, request, json_size.Length, json.Length);
                Buffer.BlockCopy(chunk, 0, request, json_size.Length + json.Length, chunk.Length);
                return true;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        public void ThrowCancellation(CancellationTokenSource cts)
        {
            if (cts != null) cts.Token.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// The library and the libraries above it, following parent_uuid through the server's
        /// library records, without the machine's own layer (the library named by this machine's
        /// id).
        /// </summary>
        public List<ProgramLibraryIDs> RetrieveLinkedLibraryWithoutMachineLayer(string library_uuid)
        {
            List<ProgramLibraryIDs> linked_libraries = new List<ProgramLibraryIDs>();
            List<ProgramLibraryIDs> all_libraries;
            if (!ProgramLibManager.GetAllLibrariesServer(out all_libraries)) return linked_libraries;

            string machine_uuid = Machine_UUID;
            ProgramLibraryIDs library = all_libraries.Find(x => x.library_uuid == library_uuid);
            while (library != null && !linked_libraries.Contains(library))
            {
                if (library.library_uuid != machine_uuid) linked_libraries.Add(library);
                library = all_libraries.Find(x => x.library_uuid == library.parent_uuid);
            }
            return linked_libraries;
        }
    }
}
