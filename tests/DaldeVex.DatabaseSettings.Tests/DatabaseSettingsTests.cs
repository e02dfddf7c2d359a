using System;
using System.IO;
using DaldeVex.DatabaseSettings;
using Microsoft.Win32;
using Xunit;

// Job A (choose the SQL Server instance and login): the locally installed instances that the server
// list adds to the network browse. The view model itself can't be made under Mono: its constructor
// calls setters holding `new Message(...)`, whose base class has PresentationFramework fields.
public class DatabaseSettingsTests
{
    [Fact]
    public void LocalInstancesOfBothRegistryViewsAreListedOnce()
    {
        // Mono keeps its registry under MONO_REGISTRY_PATH, read at the first registry use; it has
        // a single view, so the 64- and 32-bit reads find the same names. Elsewhere this would
        // change the machine's own registry, so it runs under Mono only.
        if (Type.GetType("Mono.Runtime") == null)
            return;
        var store = Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
        try
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server"))
                key.SetValue("InstalledInstances", new[] { "SQLEXPRESS", "MSSQLSERVER" }, RegistryValueKind.MultiString);
            Assert.Equal(new[] { "SQLEXPRESS", "MSSQLSERVER" }, SQLServerConfigureViewModel.GetLocalSqlServerInstanceNames());
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Microsoft SQL Server");
            Assert.Empty(SQLServerConfigureViewModel.GetLocalSqlServerInstanceNames());
        }
        finally
        {
            if (Directory.Exists(store))
                Directory.Delete(store, true);
        }
    }
}
