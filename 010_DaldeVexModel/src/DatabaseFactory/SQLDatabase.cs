using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using DaldeVex.DatabaseFactory;

namespace DaldeVex.Model.DatabaseFactory
{
    /// <summary>
    /// How to reach the SQL Server, and the SQL login that workstations use, saved in
    /// DatabaseSettings.xml under the common application data folder (DaldeVex).
    /// </summary>
    public class ConnectionSettings
    {
        public string serverName { get; set; } = "(local)";

        public bool integratedSecurity { get; set; } = true;

        public string userName { get; set; }

        public string password { get; set; }

        public bool IsRemoteEnabled { get; set; }

        public bool IsSqlUserEnabled { get; set; }

        public string SqlUserName { get; set; }

        public string SqlUserPassword { get; set; }

        internal ConnectionSettings copy()
        {
            return (ConnectionSettings)MemberwiseClone();
        }
    }

    /// <summary>
    /// Progress of a backup or restore: the last message the server sent.
    /// </summary>
    public class ProgressInformation
    {
        public string message { get; set; }
    }

    /// <summary>
    /// A SQL Server instance reached with the saved connection settings: the entity connection
    /// for the model, and the administration of the versioned databases (create, import, delete,
    /// backup, restore) and of the SQL login. The settings are kept in an XML file for the whole
    /// machine, the passwords protected with DPAPI (machine scope).
    /// </summary>
    public class SQLDatabase
    {
        internal static string settingsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DaldeVex", "DatabaseSettings.xml");

        public SQLDatabase()
        {
            connectionSettings = loadSettings();
        }

        public ConnectionSettings connectionSettings { get; set; }

        public event EventHandler<ImportProgressEventArgs> ProgressChanged;

        #region settings

        internal static ConnectionSettings loadSettings()
        {
            if (!File.Exists(settingsFile))
                return new ConnectionSettings();
            using (var stream = File.OpenRead(settingsFile))
            {
                var settings = (ConnectionSettings)new XmlSerializer(typeof(ConnectionSettings)).Deserialize(stream);
                settings.password = unprotect(settings.password);
                settings.SqlUserPassword = unprotect(settings.SqlUserPassword);
                return settings;
            }
        }

        /// <summary>
        /// Tests the settings with a connection to the server (throws when it fails), then keeps
        /// them, here and in DatabaseManager.server.
        /// </summary>
        public void saveSettings(ConnectionSettings settings)
        {
            using (var connection = new SqlConnection(providerConnectionString(settings, "master")))
                connection.Open();
            writeSettings(settings);
            connectionSettings = settings;
            if (DatabaseManager.server != this)
                DatabaseManager.server.connectionSettings = loadSettings();
        }

        internal static void writeSettings(ConnectionSettings settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            var stored = settings.copy();
            stored.password = protect(settings.password);
            stored.SqlUserPassword = protect(settings.SqlUserPassword);
            using (var stream = File.Create(settingsFile))
                new XmlSerializer(typeof(ConnectionSettings)).Serialize(stream, stored);
        }

        private static string protect(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.LocalMachine));
        }

        private static string unprotect(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.LocalMachine));
        }

        #endregion

        #region connections

        internal static string providerConnectionString(ConnectionSettings settings, string database)
        {
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = settings.serverName;
            builder.InitialCatalog = database;
            builder.IntegratedSecurity = settings.integratedSecurity;
            if (!settings.integratedSecurity)
            {
                builder.UserID = settings.userName ?? string.Empty;
                builder.Password = settings.password ?? string.Empty;
            }
            builder.MultipleActiveResultSets = true;
            return builder.ConnectionString;
        }

        /// <summary>
        /// The entity connection string: the model's metadata embedded in this assembly under
        /// modelName.csdl/.ssdl/.msl, and SqlClient on database dataFile.
        /// </summary>
        internal string entityConnectionString(string modelName, string dataFile)
        {
            var builder = new EntityConnectionStringBuilder();
            builder.Metadata = string.Format("res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl", modelName);
            builder.Provider = "System.Data.SqlClient";
            builder.ProviderConnectionString = providerConnectionString(connectionSettings, dataFile);
            return builder.ConnectionString;
        }

        public EntityConnection getConnection(string modelName, string dataFile)
        {
            return new EntityConnection(entityConnectionString(modelName, dataFile));
        }

        private SqlConnection open(string database)
        {
            var connection = new SqlConnection(providerConnectionString(connectionSettings, database));
            connection.Open();
            return connection;
        }

        private void execute(string database, SqlCommand command)
        {
            using (var connection = open(database))
            using (command)
            {
                command.Connection = connection;
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
            }
        }

        private void reportProgress(string message)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, new ImportProgressEventArgs(message));
        }

        #endregion

        #region administration

        public bool databaseExists(string name)
        {
            using (var connection = open("master"))
            using (var command = existsCommand(name))
            {
                command.Connection = connection;
                return (int)command.ExecuteScalar() > 0;
            }
        }

        /// <summary>
        /// Creates the database and its schema (the embedded DaldeVexModel.sql), copies the data
        /// of sourceDatabase when isImportData is set, and sets up the login userName, named after
        /// the database, with its user there.
        /// </summary>
        public void createDataBase(string name, string userName, bool isImportData, string sourceDatabase)
        {
            reportProgress(Language.ImportStrings.DaldeVex_SQL);
            execute("master", createCommand(name));
            using (var connection = open(name))
            {
                foreach (var batch in schemaBatches())
                    using (var command = new SqlCommand(batch, connection) { CommandTimeout = 0 })
                        command.ExecuteNonQuery();
                if (isImportData && !string.IsNullOrEmpty(sourceDatabase))
                    importData(connection, sourceDatabase);
            }
            CreateOrUpdateSqlUser(userName, newPassword());
        }

        /// <summary>
        /// A random password for the program's own login: the program connects with the saved
        /// settings, not with that login, so no one needs to know it.
        /// </summary>
        internal static string newPassword()
        {
            var bytes = new byte[24];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// The schema script split into its batches (lines holding only GO end a batch).
        /// </summary>
        internal static IList<string> schemaBatches()
        {
            using (var stream = typeof(SQLDatabase).Assembly.GetManifestResourceStream("DaldeVexModel.sql"))
            using (var reader = new StreamReader(stream))
                return Regex.Split(reader.ReadToEnd(), @"^\s*GO\s*$", RegexOptions.Multiline)
                    .Where(e => e.Trim().Length > 0).ToList();
        }

        /// <summary>
        /// The tables of the schema in the order the script creates them, each after the tables
        /// it refers to.
        /// </summary>
        internal static IList<string> schemaTables()
        {
            return Regex.Matches(schemaBatches()[0], @"CREATE TABLE \[dbo\]\.\[(\w+)\]")
                .Cast<Match>().Select(e => e.Groups[1].Value).ToList();
        }

        /// <summary>
        /// Copies every table of the source database into the new one, column by column where
        /// the names agree. A NOT NULL column that the source lacks gets 0, an empty string or
        /// the current date. DaldeVexStatic is not copied: the new database gets its own
        /// version row.
        /// </summary>
        private void importData(SqlConnection connection, string sourceDatabase)
        {
            foreach (var table in schemaTables().Where(e => e != "DaldeVexStatic"))
            {
                reportProgress(Language.ImportStrings.ResourceManager.GetString("DaldeVex_" + table) ?? table);
                var target = columns(connection, null, table);
                var source = new HashSet<string>(columns(connection, sourceDatabase, table).Select(e => e.Item1), StringComparer.OrdinalIgnoreCase);
                if (source.Count == 0)
                    continue;
                using (var command = new SqlCommand(importCommandText(sourceDatabase, table, target, source), connection) { CommandTimeout = 0 })
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The columns of a table (name, nullable, data type) in the current database or in
        /// another one.
        /// </summary>
        private static List<Tuple<string, bool, string>> columns(SqlConnection connection, string database, string table)
        {
            var list = new List<Tuple<string, bool, string>>();
            string view = database == null ? "INFORMATION_SCHEMA.COLUMNS" : quote(database) + ".INFORMATION_SCHEMA.COLUMNS";
            using (var command = new SqlCommand("SELECT COLUMN_NAME, IS_NULLABLE, DATA_TYPE FROM " + view +
                " WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION", connection))
            {
                command.Parameters.Add("@table", SqlDbType.NVarChar, 128).Value = table;
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        list.Add(Tuple.Create(reader.GetString(0), reader.GetString(1) == "YES", reader.GetString(2)));
            }
            return list;
        }

        internal static string importCommandText(string sourceDatabase, string table, IList<Tuple<string, bool, string>> target, ICollection<string> source)
        {
            var names = new List<string>();
            var values = new List<string>();
            foreach (var column in target)
            {
                if (source.Contains(column.Item1))
                    values.Add(quote(column.Item1));
                else if (!column.Item2)
                    values.Add(column.Item3.Contains("char") ? "N''" : column.Item3.StartsWith("date") ? "GETDATE()" : "0");
                else
                    continue;
                names.Add(quote(column.Item1));
            }
            string insert = string.Format("INSERT INTO [dbo].{0} ({1}) SELECT {2} FROM {3}.[dbo].{0};",
                quote(table), string.Join(", ", names), string.Join(", ", values), quote(sourceDatabase));
            return string.Format("IF OBJECTPROPERTY(OBJECT_ID(N'[dbo].{0}'), 'TableHasIdentity') = 1 BEGIN SET IDENTITY_INSERT [dbo].{0} ON; {1} SET IDENTITY_INSERT [dbo].{0} OFF; END ELSE {1}",
                quote(table), insert);
        }

        public void deleteDataBase(string name)
        {
            execute("master", deleteCommand(name));
        }

        public void backupDatabase(string name, string path, ProgressInformation progressInformation)
        {
            runWithProgress(backupCommand(name, path), progressInformation);
        }

        public void restoreDatabase(string name, string path, ProgressInformation progressInformation)
        {
            runWithProgress(restoreCommand(name, path), progressInformation);
        }

        /// <summary>
        /// Runs a backup or restore on master. Each message of the server ("10 percent
        /// processed.") goes into progressInformation and out through ProgressChanged.
        /// </summary>
        private void runWithProgress(SqlCommand command, ProgressInformation progressInformation)
        {
            using (var connection = open("master"))
            using (command)
            {
                connection.InfoMessage += (sender, e) =>
                {
                    progressInformation.message = e.Message;
                    reportProgress(e.Message);
                };
                command.Connection = connection;
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the SQL login name with the password, or sets its password, and gives it a
        /// db_owner user in the database of that name (the program's database and its login share
        /// the name); the configured query login (connectionSettings.SqlUserName, when it is
        /// enabled) gets its user there too.
        /// </summary>
        public void CreateOrUpdateSqlUser(string name, string password)
        {
            reportProgress(Language.ImportStrings.DaldeVex_SqlUser);
            execute("master", loginCommand(name, password, true, false));
            execute(name, databaseUserCommand(name, name));
            if (connectionSettings.IsSqlUserEnabled && !string.IsNullOrEmpty(connectionSettings.SqlUserName))
                execute(name, databaseUserCommand(connectionSettings.SqlUserName, connectionSettings.SqlUserName));
        }

        public void CreateOrUpdateSqlUser(string userName, string password, bool isEnabled, bool isConfigurable)
        {
            execute("master", loginCommand(userName, password, isEnabled, isConfigurable));
        }

        /// <summary>
        /// The default backup folder of the server (a folder on the server's machine).
        /// </summary>
        public string backupLocation
        {
            get
            {
                using (var connection = open("master"))
                using (var command = new SqlCommand(backupFolderText, connection))
                    return command.ExecuteScalar() as string;
            }
        }

        internal const string backupFolderText =
            "DECLARE @folder nvarchar(4000); EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', " +
            "N'Software\\Microsoft\\MSSQLServer\\MSSQLServer', N'BackupDirectory', @folder OUTPUT; SELECT @folder";

        #endregion

        #region SQL text

        /// <summary>
        /// A name in brackets, for the places where SQL Server takes no parameter (CREATE, ALTER
        /// and DROP DATABASE, table and column names).
        /// </summary>
        internal static string quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        internal static SqlCommand existsCommand(string name)
        {
            var command = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name");
            command.Parameters.Add("@name", SqlDbType.NVarChar, 128).Value = name;
            return command;
        }

        internal static SqlCommand createCommand(string name)
        {
            return new SqlCommand("CREATE DATABASE " + quote(name));
        }

        internal static SqlCommand deleteCommand(string name)
        {
            return new SqlCommand(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE {0}", quote(name)));
        }

        internal static SqlCommand backupCommand(string name, string path)
        {
            var command = new SqlCommand("BACKUP DATABASE @name TO DISK = @path WITH INIT, STATS = 10");
            command.Parameters.Add("@name", SqlDbType.NVarChar, 128).Value = name;
            command.Parameters.Add("@path", SqlDbType.NVarChar, 260).Value = path;
            return command;
        }

        internal static SqlCommand restoreCommand(string name, string path)
        {
            var command = new SqlCommand(string.Format(
                "IF DB_ID(@name) IS NOT NULL ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE; " +
                "RESTORE DATABASE @name FROM DISK = @path WITH REPLACE, STATS = 10; " +
                "ALTER DATABASE {0} SET MULTI_USER", quote(name)));
            command.Parameters.Add("@name", SqlDbType.NVarChar, 128).Value = name;
            command.Parameters.Add("@path", SqlDbType.NVarChar, 260).Value = path;
            return command;
        }

        /// <summary>
        /// Creates the login (unless it is to be disabled and does not exist) or sets its password,
        /// enables or disables it, and adds it to or drops it from the securityadmin role (a login
        /// that may configure other logins). The login
        /// name and the password go in as parameters; where SQL Server takes no parameter, the
        /// server quotes them (QUOTENAME).
        /// </summary>
        internal static SqlCommand loginCommand(string userName, string password, bool isEnabled, bool isConfigurable)
        {
            var command = new SqlCommand(
                "IF SUSER_ID(@login) IS NULL AND @enabled = 0 RETURN; DECLARE @sql nvarchar(max) = N''; " +
                "IF SUSER_ID(@login) IS NULL SET @sql = N'CREATE LOGIN ' + QUOTENAME(@login) + N' WITH PASSWORD = ' + QUOTENAME(@password, '''') + N', CHECK_POLICY = OFF; ' " +
                "ELSE IF @enabled = 1 SET @sql = N'ALTER LOGIN ' + QUOTENAME(@login) + N' WITH PASSWORD = ' + QUOTENAME(@password, '''') + N'; '; " +
                "SET @sql = @sql + N'ALTER LOGIN ' + QUOTENAME(@login) + CASE WHEN @enabled = 1 THEN N' ENABLE' ELSE N' DISABLE' END; " +
                "EXEC (@sql); " +
                "IF @configurable = 1 EXEC sp_addsrvrolemember @login, 'securityadmin' ELSE EXEC sp_dropsrvrolemember @login, 'securityadmin'");
            command.Parameters.Add("@login", SqlDbType.NVarChar, 128).Value = userName;
            command.Parameters.Add("@password", SqlDbType.NVarChar, 128).Value = password ?? string.Empty;
            command.Parameters.Add("@enabled", SqlDbType.Bit).Value = isEnabled;
            command.Parameters.Add("@configurable", SqlDbType.Bit).Value = isConfigurable;
            return command;
        }

        /// <summary>
        /// Run in the database: gives the login a database user of the given name in the
        /// db_owner role, unless it has one already.
        /// </summary>
        internal static SqlCommand databaseUserCommand(string login, string userName)
        {
            var command = new SqlCommand(
                "IF SUSER_ID(@login) IS NOT NULL AND NOT EXISTS (SELECT 1 FROM sys.database_principals WHERE sid = SUSER_SID(@login)) " +
                "BEGIN EXEC (N'CREATE USER ' + QUOTENAME(@user) + N' FOR LOGIN ' + QUOTENAME(@login)); EXEC sp_addrolemember 'db_owner', @user; END");
            command.Parameters.Add("@login", SqlDbType.NVarChar, 128).Value = login;
            command.Parameters.Add("@user", SqlDbType.NVarChar, 128).Value = userName;
            return command;
        }

        #endregion
    }
}
