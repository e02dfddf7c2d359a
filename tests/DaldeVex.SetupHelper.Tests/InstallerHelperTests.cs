using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using DaldeVex.SetupHelper;
using Xunit;

namespace DaldeVex.SetupHelper.Tests
{
    public class InstallerHelperTests
    {
        // The installer host sets targetdir and sourcedir; commit copies the parser files for
        // the machine's architecture (x86 here: PROCESSOR_ARCHITEW6432 is not set).
        [Fact]
        public void CommitCopiesTheParserFilesOfTheArchitecture()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string source = Path.Combine(root, "setup");
            string target = Path.Combine(root, "app");
            Directory.CreateDirectory(Path.Combine(source, "SQLParser", "SQL_x86"));
            Directory.CreateDirectory(Path.Combine(source, "SQLParser", "SQL_x64"));
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(source, "SQLParser", "SQL_x86", "parser.dll"), "x86 parser");
            File.WriteAllText(Path.Combine(source, "SQLParser", "SQL_x64", "parser64.dll"), "x64 parser");
            File.WriteAllText(Path.Combine(target, "parser.dll"), "old");

            var installer = new InstallerHelper();
            installer.Context = new InstallContext();
            installer.Context.Parameters["targetdir"] = target;
            installer.Context.Parameters["sourcedir"] = source;
            var state = new Hashtable();
            installer.Install(state);
            // Mono's Installer.Commit runs no commit handlers; its installutil calls them itself, so do that here.
            typeof(Installer).GetMethod("OnCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });

            Assert.Equal("x86 parser", File.ReadAllText(Path.Combine(target, "parser.dll")));
            Assert.False(File.Exists(Path.Combine(target, "parser64.dll")));
            Directory.Delete(root, true);
        }
    }
}
