/*
 * Manages a WebSocket link to a library service, plus an HTTP health check on the same host and
 * port. StartConnection polls the health check every two seconds until it succeeds, then builds a
 * socket carrying machine cookies and connects. The close and error callbacks feed back into
 * StartConnection to reconnect, and a semaphore lets only one rebuild run at a time. Text messages
 * go to one subscribed callback and are held back while IsRunningAutoSyncProcess is set.
 * VLibraryConnections pairs one master-level connection with one server-level connection.
 */
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebSocketSharp;

namespace RalbeRex.VLibrary
{
    public class VLibraryConnection
    {
        private WebSocket _socket;
        /// <summary>
        /// Serializes StartConnection runs, so that reconnects fired together from the close and
        /// error callbacks cannot build two sockets.
        /// </summary>
        private SemaphoreSlim _connect_ws_lock = new SemaphoreSlim(1);
        private object _connection_status;

        public delegate void EventHandlerAction();
        private EventHandlerAction _event_action;

        public delegate void EventProcessAutoSyncOperation(string message);
        private EventProcessAutoSyncOperation _event_process_auto_sync_operation;

        /// <summary>
        /// While true, OnWSMessageReceived holds each incoming text message until it is cleared
        /// again.
        /// </summary>
        [JsonIgnore]
        public bool IsRunningAutoSyncProcess { get; set; }

        public delegate void EventUpdateConnectionStatus(bool connected);
        private EventUpdateConnectionStatus _event_update_connection_status;

        /*Connection Data*/
        private LibraryLevel _lib_level;
        private string _license_ip_address;
        private string _ws_ip_address;
        private int _ws_port;

        public VLibraryConnection(LibraryLevel lib_level)
        {
            IsRunningAutoSyncProcess = false;
            _connection_status = new object();

            _license_ip_address = "localhost";
            _ws_ip_address = "localhost";
            _ws_port = 8081;
            _lib_level = lib_level;
            _event_action = null;
        }

        /// <summary>
        /// Each Subscribe overload replaces any earlier callback, so only one subscriber per event
        /// is kept.
        /// </summary>
        public void Subscribe(EventHandlerAction action)
        {
            _event_action = action;
        }

        public void Subscribe(EventProcessAutoSyncOperation event_process_auto_sync_operation, EventUpdateConnectionStatus event_update_connection_status)
        {
            _event_process_auto_sync_operation = event_process_auto_sync_operation;
            _event_update_connection_status = event_update_connection_status;
        }

        /// <summary>
        /// Copies only the level and the address settings. The clone has no socket and no
        /// subscribed callbacks, and its IsRunningAutoSyncProcess is false.
        /// </summary>
        public VLibraryConnection Clone()
        {
            var new_connection = new VLibraryConnection(_lib_level)
            {
                _license_ip_address = this._license_ip_address,
                _ws_ip_address = this._ws_ip_address,
                _ws_port = this._ws_port,
            };
            return new_connection;
        }

        public Task StartConnection()
        {
            return Task.Run(async () =>
            {
                await _connect_ws_lock.WaitAsync();
                try
                {
                    // A socket that is open or still connecting is left alone, so repeated calls
                    // do nothing while a link exists or is pending.
                    if (_socket == null || (_socket.ReadyState != WebSocketState.Open && _socket.ReadyState != WebSocketState.Connecting))
                    {
                        if (_event_update_connection_status != null) _event_update_connection_status(false);
                        // This loop has no limit. It blocks here, holding the lock, until the HTTP
                        // health check reports success.
                        while (CheckConnectionStatus() != RequestStatusCode.Success)
                        {
                            await Task.Delay(TimeSpan.FromSeconds(2));
                        }

                        _socket = new WebSocket(ws_url);
                        _socket.OnOpen += new EventHandler(OnWSOpen);
                        _socket.OnClose += new EventHandler<CloseEventArgs>(OnWSClose);
                        _socket.OnError += new EventHandler<ErrorEventArgs>(OnWsError);
                        _socket.OnMessage += new EventHandler<MessageEventArgs>(OnWSMessageReceived);

                        // The five-second WaitTime is applied before ConnectAsync, so it covers
                        // this connect attempt.
                        _socket.WaitTime = new TimeSpan(0, 0, 5);
                        _socket.SetCookie(new WebSocketSharp.Net.Cookie("machine_uuid", VLibraryManager.Instance.Machine_UUID));
                        _socket.SetCookie(new WebSocketSharp.Net.Cookie("need_recovery", "false"));
                        // ConnectAsync does not wait for the socket to open. The lock is released
                        // right away, and the outcome arrives through OnWSOpen, OnWSClose or
                        // OnWsError.
                        _socket.ConnectAsync();
                    }
                }
                finally
                {
                    _connect_ws_lock.Release();
                }
            });
        }

        private void OnWSOpen(object sender, EventArgs e)
        {
            if (_event_action != null) _event_action();

            // Only the server-level connection reports connected and refreshes its settings and
            // privilege on open. A master-level connection only raises the plain action callback.
            if (_lib_level == LibraryLevel.server)
            {
                //Update Connection
                if (_event_update_connection_status != null) _event_update_connection_status(true);

                //Get Settings
                VLibraryManager.Instance.RetrieveAutoSyncSettings();

                //Get Latest User Privelege
                VLibraryManager.Instance.GetCurrentUserPrivilege(true);
            }
        }

        /// <summary>
        /// An unclean close waits two seconds and calls StartConnection, which reports disconnected
        /// itself when it rebuilds. A clean close only reports disconnected and does not reconnect.
        /// </summary>
        private async void OnWSClose(object sender, CloseEventArgs e) //CloseEventArgs Reason & Code
        {
            if (!e.WasClean)
            {
                if (VLibraryManager.Instance.OutputDebugLog)
                    GeneralLog.WriteVLibraryExceptionLog($"WS Err Code {e.Code} : {e.Reason}");
                await Task.Delay(TimeSpan.FromSeconds(2));
                await StartConnection();
            }
            else
            {
                if (_event_update_connection_status != null) _event_update_connection_status(false);
            }
        }

        /// <summary>
        /// Each error is logged and then triggers a reconnect after two seconds. StartConnection
        /// skips the rebuild if the socket is still open or connecting.
        /// </summary>
        private async void OnWsError(object sender, ErrorEventArgs e)
        {
            GeneralLog.WriteVLibraryExceptionLog("WS Err : " + e.Message + " " + e.Exception.ToString());
            await Task.Delay(TimeSpan.FromSeconds(2));
            await StartConnection();
        }

        private void OnWSMessageReceived(object sender, MessageEventArgs e)
        {
            if (e.IsText)
            {
                // Polls every 500 ms on the thread that delivers socket messages, so later
                // messages wait until the auto-sync flag is cleared.
                while (IsRunningAutoSyncProcess)
                {
                    Thread.Sleep(500);
                }

                if (_event_process_auto_sync_operation != null) _event_process_auto_sync_operation(e.Data);
            }
        }

        public void CloseConnection()
        {
            // Close is called only on an open socket. A socket that is still connecting or closing
            // is left as it is.
            if (_socket != null && _socket.ReadyState == WebSocketState.Open)
            {
                _socket.Close();
            }
        }

        /// <summary>
        /// Without the force flag, StartConnection only rebuilds the socket if it is not open or
        /// connecting. With the flag, an open socket is closed first.
        /// </summary>
        public async void RestartConnectionIfNotConnected(bool is_force_restart)
        {
            if (is_force_restart) CloseConnection();

            await StartConnection();
        }

        public bool IsConnected()
        {
            return _socket != null && _socket.ReadyState == WebSocketState.Open;
        }

        private string _http_base_url { get { return "http://" + ws_ip_address + ":" + ws_port + "/v_library"; } }
        public string ws_ip_address { get { return _ws_ip_address; } set { _ws_ip_address = value; } }
        public int ws_port { get { return _ws_port; } set { _ws_port = value; } }
        public string license_ip_address { get { return _license_ip_address; } set { _license_ip_address = value; } }

        public string ws_url { get { return "ws://" + ws_ip_address + ":" + ws_port + "/v_library/general/ws/"; } }

        public string GetHttpBaseUrl()
        {
            return _http_base_url;
        }

        public string GetVersion()
        {
            return string.Empty;
        }

        public List<REQSTATUS> CheckConnection()
        {
            var dest_lib_level = _lib_level == LibraryLevel.master ? TransactionModel.GenericRequestModel.LIB_LEVEL_MASTER : TransactionModel.GenericRequestModel.LIB_LEVEL_SERVER;
            // A master-level check sends an empty list. A server-level check sends the license
            // host and a product id of 1.
            dynamic json_obj = _lib_level == LibraryLevel.master ? new List<dynamic> { } : WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, dynamic>> { new KeyValuePair<string, dynamic>("license_ip_address", license_ip_address), new KeyValuePair<string, dynamic>("license_product_id", 1) });
            var request_model = new TransactionModel.GenericRequestModel(
                        TransactionModel.GenericRequestModel.LIB_TYPE_PROGRAM,
                        dest_lib_level,
                        json_obj,
                        false
                        );

            var req = WebRequestManager.Instance.EXECUTE_REQUEST_LIST(_http_base_url, "/general/all/healthcheck/", request_model, TimeSpan.FromSeconds(5), true);
            // Reading Result blocks the caller until the request task finishes. The request is
            // given a five-second timeout.
            return req.Result;
        }

        public RequestStatusCode CheckConnectionStatus()
        {
            var checking_result = CheckConnection();
            // Is true when any entry did not succeed. An empty result list therefore counts as
            // success.
            var is_connected = checking_result.Exists(x => x.status != RequestStatusCode.Success);
            if (!is_connected)
            {
                return RequestStatusCode.Success;
            }
            else
            {
                return RequestStatusCode.FailedToSend;
            }
        }
    }

    public class VLibraryConnections
    {
        private VLibraryConnection _master_conn;
        private VLibraryConnection _server_conn;

        public VLibraryConnections()
        {
            _master_conn = new VLibraryConnection(LibraryLevel.master);
            _server_conn = new VLibraryConnection(LibraryLevel.server); //Default ~ local connection
        }

        public VLibraryConnection MasterConnection
        {
            get
            {
                return _master_conn;
            }
            set
            {
                _master_conn = value;
            }
        }
        public VLibraryConnection ServerConnection
        {
            get
            {
                return _server_conn;
            }
            set
            {
                _server_conn = value;
            }
        }
    }
}
