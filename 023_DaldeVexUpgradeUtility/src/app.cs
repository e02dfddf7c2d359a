/*
 * Checks running processes at startup; if the client is running, shows a localized notice and ends
 * the process before anything else happens.
 */
using System;
using System.Linq;
using System.Windows;
using System.Diagnostics;

namespace DaldeVex.UpgradeUtility
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup( StartupEventArgs e )
        {
            // Substring match, so any process whose name merely contains the client name also
            // counts.
            if ( Process.GetProcesses().Any( p => p.ProcessName.Contains( "DaldeVex.WinClient" ) ) )
            {
                MessageBox.Show( Language.Strings.UpdateUtility_ExistingDLWindows, Language.Strings.Product );
                // Runs only after the user dismisses the blocking message box; exits with code 0.
                Environment.Exit( 0 );
            }
        }
    }
}
