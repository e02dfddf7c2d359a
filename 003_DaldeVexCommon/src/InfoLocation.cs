namespace DaldeVex.Common
{
    /// <summary>
    /// Enumeration type of InfoLocation.
    /// </summary>
    public enum InfoLocation
    {
        /// <summary>
        /// Splash window only.
        /// </summary>
        SplashScreenOnly = 1,

        /// <summary>
        /// Debug window only.
        /// </summary>
        DebugWindowOnly = 2,

        /// <summary>
        /// Splash and debug window.
        /// </summary>
        SplashAndDebugWindow = 3,

        /// <summary>
        /// File only.
        /// </summary>
        FileOnly = 4,

        /// <summary>
        /// Splash and file.
        /// </summary>
        SplashAndFile = 5,

        /// <summary>
        /// Debug window and file.
        /// </summary>
        DebugAndFile = 6,

        /// <summary>
        /// Statusbar.
        /// </summary>
        OnStatusbar = 8,

        /// <summary>
        /// Statusbar and debug window.
        /// </summary>
        OnStatusbarAndDebugWindow = 10,

        /// <summary>
        /// Information list (ApplicationData.informations).
        /// </summary>
        InformationTab = 16,

        /// <summary>
        /// Debug information list (ApplicationData.debugInformations).
        /// </summary>
        DebugInformationTab = 32,

        /// <summary>
        /// Status message of the main window (ApplicationData.statusMessage).
        /// </summary>
        MainWindow_Message = 64,

        /// <summary>
        /// Information bar: information list and debug information list.
        /// </summary>
        InformationBar = InformationTab | DebugInformationTab,

        /// <summary>
        /// Home window: information list and debug information list.
        /// </summary>
        Home = InformationTab | DebugInformationTab,
    }
}
