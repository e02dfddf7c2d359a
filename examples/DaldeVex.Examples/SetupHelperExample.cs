using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using DaldeVex.SetupHelper;

namespace DaldeVex.Examples
{
    static class SetupHelperExample
    {
        // setup <sourcedir> <targetdir>: does the installer host's part, install then commit.
        [Example("setup")]
        static void Run(string[] args)
        {
            var installer = new InstallerHelper();
            installer.Context = new InstallContext();
            installer.Context.Parameters["targetdir"] = args[1];
            installer.Context.Parameters["sourcedir"] = args[0];
            var state = new Hashtable();
            installer.Install(state);
            // Mono's Installer.Commit runs no commit handlers; its installutil calls them itself, so do that here.
            typeof(Installer).GetMethod("OnCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
            foreach (var file in Directory.GetFiles(args[1]))
                Console.WriteLine(file);
        }
    }
}
