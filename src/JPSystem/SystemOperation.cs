/*
 * Thin WPF wrappers for blocking warning dialogs and application shutdown. ExitYesNoDialog calls
 * its callback only on Yes, while No and Cancel simply return. CloseJetPower ignores its state
 * argument and swallows any shutdown exception, such as when Application.Current is null.
 */
using System;
using System.Windows;

namespace JPSystem
{
    public static class SystemOperation
    {
        public static void ExitDialog(string errorMessage, string errorTitle)
        {
            MessageBox.Show(errorMessage, errorTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public static void ExitYesNoDialog(string errorMessage, string errorTitle, Action actionIfYes)
        {
            if (MessageBox.Show(errorMessage, errorTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                actionIfYes();
            }
        }

        public static void CloseJetPower(ErrorState state = ErrorState.NONE)
        {
            try
            {
                Application.Current.Shutdown();
            }
            catch (Exception) { }
        }
    }
}
