/*
 * Shows any exception left unhandled on the UI thread in a message box and marks it handled so the
 * application keeps running. At startup it refuses to run while any process whose name contains
 * the client's process name is alive, and exits with code 0 in that case.
 */
using System.Linq;
using System.Windows;

namespace DaldeVex.DatabaseSettings
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {        
        public App()
        {
            DispatcherUnhandledException += dispatcherUnhandledException;
        }
        private void dispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Language.Strings.ApplicationError, MessageBoxButton.OK, MessageBoxImage.Error);
            e.Handled = true;
        }
        protected override void OnStartup(StartupEventArgs e)
        {
            if(IsProcessExists())
            {
                // The check is made twice with a 1.5 second pause, so only a client process still
                // present after the pause stops startup.
                System.Threading.Thread.Sleep(1500);
                if(IsProcessExists())
                {
                    MessageBox.Show(Language.Strings.UpdateUtility_ExistingDLWindows, Language.Strings.Product);
                    System.Environment.Exit(0);
                }
            }
        }

        private static bool IsProcessExists()
        {
            return System.Diagnostics.Process.GetProcesses().Any(p => p.ProcessName.Contains("DaldeVex.WinClient"));
        }
    }
}
