using System;
using System.Windows;
using JPSystem;
using RalbeRex.AOI_CEventSet;
using RalbeRex.Application;
using RalbeRex.Application.Enum;
using RalbeRex.UserManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary;

namespace RalbeRex
{
    /// <summary>
    /// The program's WPF application. It starts the parts in the order they rely on each other:
    /// the UI thread is recorded (V510Machine hands out its wrapper by thread), the settings and
    /// the language are loaded, the machine's engine wrapper is connected, the engine's events are
    /// subscribed and registered, then the defect table and the local users are set up, and the
    /// V-Library connections start when the features settings enable it.
    /// </summary>
    public class App : System.Windows.Application
    {
        [STAThread]
        public static void Main()
        {
            App app = new App();
            app.Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            ThreadManager.RecordMainThread();

            RalbeRex.Resources.ResourceManager.UpdateResourceManager(ConfigReader.Instance.Config.LanguageSetting);

            V510Com.Wrapper.V510ComWrapper wrapper = V510Machine.Instance.V510ComWrapper;
            if (wrapper == null || !wrapper.IsInitializeSuccessfully)
            {
                // Shows the fault and shuts the program down.
                SystemError.SetSystemError(ErrorState.ERROR_NO_AOIENGINE);
                return;
            }

            // Subscribed first: a failed registration is reported only through this event.
            CEventSetManager.Subscribe(new CEventSetManager.EvJPGeneralMessageEventHandler(ShowGeneralMessage));
            CEventSetManager.RegisterAOInEngineEvent();
            _isEngineEventRegistered = true;

            InspectionErrorManager.Init();
            Account account = Account.Instance;

            if (ConfigReader.Instance.FeaturesConfig.EnableVLibrary)
            {
                VLibraryManager.Instance.StartConnections();
                _isVLibraryStarted = true;
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            if (_isEngineEventRegistered)
            {
                try
                {
                    CEventSetManager.UnregisterAOInEngineEvent();
                }
                catch (Exception ex)
                {
                    // The registration failed at start (and was reported then): nothing to undo.
                    GeneralLog.WriteInternalExceptionLog(ex.ToString());
                }
            }
            if (_isVLibraryStarted)
            {
                VLibraryManager.Instance.CloseConnections();
            }
            base.OnExit(e);
        }

        private bool _isEngineEventRegistered;
        private bool _isVLibraryStarted;

        /// <summary>
        /// Shows a message raised anywhere in the program, and logs it when asked to.
        /// </summary>
        private static void ShowGeneralMessage(EvJPGeneralMessageEventArg e)
        {
            if (e.IsLog)
            {
                GeneralLog.WriteInternalExceptionLog(e.MessageTitle + " " + e.Message);
            }
            MessageBoxImage image;
            switch (e.ErrorType)
            {
                case MessageIndicator.Error: image = MessageBoxImage.Error; break;
                case MessageIndicator.Exclamation: image = MessageBoxImage.Exclamation; break;
                case MessageIndicator.Question: image = MessageBoxImage.Question; break;
                case MessageIndicator.Warning: image = MessageBoxImage.Warning; break;
                default: image = MessageBoxImage.Information; break;
            }
            MessageBox.Show(e.Message, e.MessageTitle, MessageBoxButton.OK, image);
        }
    }
}
