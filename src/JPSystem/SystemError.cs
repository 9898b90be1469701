/*
 * Shows a warning dialog for an ErrorState and then shuts down the WPF application. For missing or
 * outdated DLL errors it first looks for a setup file under a JetPowerSetup folder above the
 * application base directory. If one exists, a Yes/No/Cancel dialog offers to start it. Dialogs
 * and shutdown go through SystemOperation, and because MessageBox.Show blocks, shutdown runs only
 * after the user closes the dialog and any chosen setup has been started.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

using System.Windows;

using System.IO;
using System.Diagnostics;

namespace JPSystem
{
    public static class SystemError
    {
        /// <summary>
        /// Any ErrorState not listed in the switch shows no dialog but still closes the
        /// application.
        /// </summary>
        public static void SetSystemError(ErrorState error, string extraMessage = "")
        {
            switch(error)
            { 
                case ErrorState.ERROR_NO_AOIENGINE:
                    ErrorNoAOInEngine(extraMessage);
                    break;
                case ErrorState.ERROR_MULTIPLE_JETPOWER:
                    ErrorMultipleAOInEngine(extraMessage);
                    break;
                case ErrorState.ERROR_MISSING_DLL:
                    ErrorMissingDLL(extraMessage);
                    break;
                case ErrorState.ERROR_OUTDATED:
                    ErrorOutdated(extraMessage);
                    break;
            }
            // Runs after the switch so the modal dialog, and any setup launch it triggers,
            // finishes before shutdown.
            SystemOperation.CloseJetPower();
        }

        public static void ErrorNoAOInEngine(string extraMessage)
        {
            string errorMessage = "System is offline : No AOInEngine are running. Please use V510GUI.exe to open. Current session will be terminated";
            SystemOperation.ExitDialog(errorMessage, "No AOI Detected");
        }

        public static void ErrorMultipleAOInEngine(string extraMessage)
        {
            string errorMessage = "Only a SmartG is allow to execute in a system. Current session will be terminated";
            SystemOperation.ExitDialog(errorMessage, "Multiple SmartG Detected");
        }

        public static void ErrorOutdated(string extraMessage)
        {
            string errorMessage = "SmartG DLL is outdated.";
            string setupPath = "";

            // The found path is not used here, because RunJetPowerBaseSetup repeats the search
            // itself.
            if (IsJetPowerBaseSetupExist(ref setupPath))
            {
                errorMessage += "Do you want to run JetPowerBase Setup Now?";
                SystemOperation.ExitYesNoDialog(errorMessage, "Outdated DLL", RunJetPowerBaseSetup);
            }
            else
            {
                errorMessage += "Please run latest JetPowerBaseSetup. Current session wil be terminated";
                SystemOperation.ExitDialog(errorMessage, "Outdated DLL");
            }
        }

        public static void ErrorMissingDLL(string extraMessage)
        {
            string errorMessage = "SmartG DLL is missing.";
            string setupPath = "";

            if (IsJetPowerBaseSetupExist(ref setupPath))
            {
                errorMessage += "Do you want to run JetPowerBase Setup Now?";
                SystemOperation.ExitYesNoDialog(errorMessage, "Missing DLL", RunJetPowerBaseSetup);
            }
            else
            {
                errorMessage += "Please run JetPowerBaseSetup. Current session wil be terminated";

                // The DLL list is appended only when no setup was found. For example, extraMessage
                // "a.dll" adds a "Missing DLL List :" line followed by "a.dll".
                if(extraMessage != "" && extraMessage != string.Empty)
                    errorMessage += Environment.NewLine + "Missing DLL List : " + Environment.NewLine + extraMessage;

                SystemOperation.ExitDialog(errorMessage, "Missing DLL");
            }
        }

        /// <summary>
        /// Returns true and sets setupPath to the first matching file. Any exception, such as
        /// GetParent returning null near the drive root, is swallowed and yields false.
        /// </summary>
        public static bool IsJetPowerBaseSetupExist(ref string setupPath)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up the tree with three nested GetParent calls from the base directory to
                // find the folder that should contain JetPowerSetup.
                string smartG = Directory.GetParent(Directory.GetParent(Directory.GetParent(path).FullName).FullName).FullName;
                path = smartG + @"\JetPowerSetup\";

                if (!Directory.Exists(path))
                    return false;

                string[] pathList = Directory.GetFiles(path);

                foreach (string fileName in pathList)
                {
                    // The match is a case-insensitive substring test on the full path. GetFiles
                    // gives no ordering guarantee, so with several matches the first one returned
                    // wins.
                    if (fileName.ToLower().Contains("jetpowerbasesetup") && File.Exists(fileName))
                    {
                        setupPath = fileName;
                        return true;
                    }
                }
            }
            catch (Exception) { }

            return false;
        }

        private static void RunJetPowerBaseSetup()
        {
            try
            {
                string setupPath = string.Empty;

                // The search runs again because the Action callback receives no arguments.
                if (IsJetPowerBaseSetupExist(ref setupPath))
                    Process.Start(new ProcessStartInfo { FileName = setupPath });
            }
            catch (Exception e)
            {
                // A failed launch is only reported; SetSystemError still closes the application
                // afterwards.
                MessageBox.Show("Unable to run JetPowerBaseSetup. Reason is" + e.ToString());
            }
        }
    }
}
