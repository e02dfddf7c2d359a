using System;

namespace DaldeVex.DatabaseFactory
{
    /// <summary>
    /// A SQL Server instance found on the network or typed in: the machine it runs on and its
    /// name ("MACHINE\INSTANCE"). Authentication and the SQL login can be changed only on an
    /// instance of this machine.
    /// </summary>
    public class ServerInstance
    {
        public ServerInstance(string machineName, string serverName)
        {
            this.serverName = serverName;
            string machine = (machineName ?? string.Empty).Split('\\')[0];
            authenticationChangable = machine == "." || machine.Equals("(local)", StringComparison.OrdinalIgnoreCase)
                || machine.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || machine.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        public string serverName { get; set; }

        public bool authenticationChangable { get; set; }
    }

    /// <summary>
    /// A database of an earlier version: the name shown and the real database name.
    /// </summary>
    public class DatabaseName
    {
        public string DisplayValue { get; set; }

        public string DataValue { get; set; }
    }
}
