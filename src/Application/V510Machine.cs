using System;
using System.IO;
using System.Threading;
using RalbeRex.Imaging;
using RalbeRex.Shared;
using RalbeRex.Utilities;
using V510Com.Wrapper;

namespace RalbeRex.Application
{
    /// <summary>
    ///     This class is a singleton which manages all of the software and hardware components of the V510 machine.
    ///     Allows only one instance of this class.
    /// </summary>
    public sealed class V510Machine
    {
        /// <summary>
        /// Created eagerly by the static initializer, so the constructor runs once per process the
        /// first time the type is touched.
        /// </summary>
        private static readonly V510Machine _instance = new V510Machine();
        private V510ComWrapper _v510ComWrapper;
        private V510ComWrapper _v510ComWrapper_MultiThread;
        private V510Setting _v510Settings;
        private xlsgen.IXlsEngine _engine;
        private Guid _guid;
        private ImageStore _imageStore;
        private Thread _bgWorkerThread;
        private bool _is_xls_gen_engine_found = false;



        /// <summary>
        /// Starts the xlsgen engine from the native xlsgen.dll
        /// </summary>
        /// <returns>xlsgen.IXlsEngine</returns>
        [System.Runtime.InteropServices.DllImport("xlsgen.dll")]
        private static extern xlsgen.IXlsEngine Start();
        
        /// <summary>
        ///     Static method, the access point to this singleton class
        /// </summary>
        public static V510Machine Instance
        {
            get { return _instance; }
        }

        /// <summary>
        ///     Private constructor; starts the xlsgen engine and initializes the machine components.
        /// </summary>
        private V510Machine()
        {
            // Every failure in setup is logged rather than thrown, so the singleton is always
            // created, even if some fields stay null.
            try
            {
                _guid = Guid.NewGuid();

                // A missing xlsgen.dll or entry point is allowed here. Callers must then check
                // IsXlsGenEngineFound or handle a null XlsGenEngine.
                try
                {
                    _engine = Start();
                    _is_xls_gen_engine_found = true;
                }
                catch (System.DllNotFoundException)
                {
                    _engine = null;
                    _is_xls_gen_engine_found = false;
                }
                catch (System.EntryPointNotFoundException)
                {
                    _engine = null;
                    _is_xls_gen_engine_found = false;
                }

                _v510Settings = new V510Setting();

                // V510 변수를 초기화하고, 이미지 핸들러(Callback)를 연결함.
                _v510ComWrapper = new V510ComWrapper(true, 0);

                // If the hardware link fails, the image store, second wrapper and settings read
                // are skipped, so ImageStore and V510ComWrapper_MultiThread stay null.
                if (_v510ComWrapper.IsInitializeSuccessfully == false)
                {
                    return;
                }

                // The image store must exist before the handlers are attached and before the
                // worker thread starts, because the thread subscribes to the same store.
                _imageStore = new ImageStore();
                _v510ComWrapper.Stage().OnImageAcquiredEvent += _imageStore.OnImageAcquired;
                _v510ComWrapper.View().OnImageAcquiredEvent += _imageStore.OnImageAcquired;

                // The second wrapper is built on its own thread and is not waited for, so it may
                // still be null for a short time after construction.
                initThread();

                _v510Settings.ReadV510Settings(_v510ComWrapper);
            }
            catch (Exception e)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(e);
            }
        }

        private void initThread()
        {
            ThreadStart bgWorkerThreadStart = _initThread;
            _bgWorkerThread = new Thread(bgWorkerThreadStart);
            _bgWorkerThread.Start();
        }

        /// <summary>
        /// Runs on the background thread. Its wrapper is the one that GetV510ComWrapper hands to
        /// callers that are not on the main thread.
        /// </summary>
        private void _initThread()
        {
            _v510ComWrapper_MultiThread = new V510ComWrapper(false, 0);

            _v510ComWrapper_MultiThread.Stage().OnImageAcquiredEvent += _imageStore.OnImageAcquired;
            _v510ComWrapper_MultiThread.View().OnImageAcquiredEvent += _imageStore.OnImageAcquired;
        }

        /// <summary>
        /// Gets the Xls GenEngine
        /// </summary>
        public xlsgen.IXlsEngine XlsGenEngine
        {
            get { return _engine; }
        }

        /// <summary>
        /// Determine if the XlsGenEngine can be found
        /// </summary>
        public bool IsXlsGenEngineFound
        {
            get { return _is_xls_gen_engine_found; }
        }

        /// <summary>
        /// Open the xlsx file without the opening on the excel first
        /// </summary>
        /// <param name="source_full_path">path of the file to be opened</param>
        /// <param name="temp_file_name">name of the temporary copy</param>
        /// <returns>New Excel </returns>
        public xlsgen.IXlsWorkbook OpenXlsFile(string source_full_path, string temp_file_name)
        {
            if (_engine != null)
            {
                if (File.Exists(source_full_path) == true)
                {
                    // The file is opened from a copy in a fixed temp folder, so the source file is
                    // never held open. A copy with the same name is overwritten.
                    Directory.CreateDirectory(@"C:\\drarotix\\temp\\");

                    string dest_full_path = @"C:\\drarotix\\temp\\" + temp_file_name + Path.GetExtension(source_full_path);
                    File.Copy(source_full_path, dest_full_path, true);

                    return _engine.Open(dest_full_path, "");
                }
            }

            // Returns null when the engine is missing or the source file does not exist.
            return null;
        }

        /// <summary>
        /// Picks a wrapper by calling thread. Worker threads get the second wrapper, which may be
        /// null if setup did not finish.
        /// </summary>
        public V510ComWrapper GetV510ComWrapper()
        {
            // check V510ComWrapper of main window access by main thread. (Worker Thread can't access at MainWindow)
            if (ThreadManager.IsMainThread() == true)
            {
                return _v510ComWrapper;
            }
            else
            {
                return _v510ComWrapper_MultiThread;
            }
        }

        public V510ComWrapper V510ComWrapper
        {
            get { return _v510ComWrapper; }
            set { _v510ComWrapper = value; }
        }

        public V510ComWrapper V510ComWrapper_MultiThread
        {
            get { return _v510ComWrapper_MultiThread; }
            set { _v510ComWrapper_MultiThread = value; }
        }

        public ImageStore ImageStore
        {
            get { return _imageStore; }
            set { _imageStore = value; }
        }

        public V510Setting V510Settings
        {
            get { return _v510Settings; }
        }

        public Guid guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public Thread BgWorkerThread
        {
            get { return _bgWorkerThread; }
            set { _bgWorkerThread = value; }
        }
    }
}
