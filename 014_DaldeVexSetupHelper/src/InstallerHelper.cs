/*
 * Runs after an install commits: it reads the target and source directories from the setup
 * context, picks an architecture-specific SQLParser subfolder under the source, and copies every
 * file in it into the target directory. Any exception is swallowed, so it never leaves
 * OnCommitted. The component container is created in the constructor and released in Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;

namespace DaldeVex.SetupHelper
{
    [RunInstaller(true)]
    public class InstallerHelper : Installer
    {
        private IContainer components;

        public InstallerHelper()
        {
            InitializeComponent();
        }

        private string targetDir = string.Empty;
        private string sourceDir = string.Empty;

        protected override void OnCommitted(IDictionary savedState)
        {
            try
            {
                base.OnCommitted(savedState);
                targetDir = this.Context.Parameters["targetdir"];
                sourceDir = this.Context.Parameters["sourcedir"];
                // This variable is set when a 32-bit process runs under WOW64 on 64-bit Windows; a
                // non-empty value selects SQL_x64.
                bool x64Flag = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"));

                sourceDir = x64Flag ? Path.Combine(sourceDir, @"SQLParser\SQL_x64") : Path.Combine(sourceDir, @"SQLParser\SQL_x86");

                // Collapses doubled separators, e.g. "C:\Setup\\SQLParser\SQL_x86" becomes
                // "C:\Setup\SQLParser\SQL_x86".
                sourceDir = sourceDir.Replace(@"\\", @"\");

                // When the folder is absent, nothing is copied and no error is raised.
                if (Directory.Exists(sourceDir))
                {
                    string fileName = string.Empty;
                    string targetFilePath = string.Empty;

                    foreach (var item in Directory.GetFiles(sourceDir))
                    {
                        fileName = Path.GetFileName(item);
                        targetFilePath = Path.Combine(targetDir, fileName);
                        // A file with the same name in the target is overwritten.
                        System.IO.File.Copy(item, targetFilePath, true);
                    }
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
