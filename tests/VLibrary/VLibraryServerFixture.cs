using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using RalbeRex.Utilities;
using RalbeRex.VLibrary;
using RalbeRex.VLibraryServer;

namespace RalbeRex.Tests.VLibrary
{
    /// <summary>
    /// Starts the V-Library server replacement in-process on a free port, points both of the
    /// client's connections at it, and runs the test in a scratch folder (the client's fixed
    /// C:// data paths land there). Each test class gets a fresh, empty server.
    /// </summary>
    public class VLibraryServerFixture : IDisposable
    {
        public const string MACHINE_UUID = "machine-under-test";

        public VLibraryService Server { get; private set; }
        public string Folder { get; private set; }
        private readonly string _previous_folder;

        public VLibraryServerFixture()
        {
            RegistryManager.WriteBaseValue(RegistryManager.REG_JETPOWER_PATH, "PL_Registered_UUID", MACHINE_UUID);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Server = new VLibraryService(port);
            Server.Start();
            PointClientAt(port);

            _previous_folder = Environment.CurrentDirectory;
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        public static void PointClientAt(int port)
        {
            foreach (VLibraryConnection connection in new[] { VLibraryManager.Instance.Connections_Config.MasterConnection, VLibraryManager.Instance.Connections_Config.ServerConnection })
            {
                connection.ws_ip_address = "localhost";
                connection.ws_port = port;
            }
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previous_folder;
            Server.Stop();
        }
    }
}
