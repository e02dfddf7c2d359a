using System;
using System.Data.EntityClient;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Serialization;
using DaldeVex.DatabaseFactory;

namespace DaldeVex.Model.DatabaseFactory
{
    /// <summary>
    /// How to reach the SQL Server, saved in DatabaseSettings.xml under the common application
    /// data folder (DaldeVex).
    /// </summary>
    public class ConnectionSettings
    {
        public string serverName { get; set; } = "(local)";

        public bool integratedSecurity { get; set; } = true;

        public string userName { get; set; }

        public string password { get; set; }
    }

    /// <summary>
    /// Progress of a backup or restore: the last message the server sent.
    /// </summary>
    public class ProgressInformation
    {
        public string message { get; set; }
    }

    /// <summary>
    /// One SQL Server: the entity connection to a database on it, and the server-side jobs
    /// (exists, create, delete, backup, restore, SQL login).
    /// </summary>
    public class SQLDatabase
    {
        public static string settingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DaldeVex", "DatabaseSettings.xml");

        public SQLDatabase()
        {
            connectionSettings = new ConnectionSettings();
            if (File.Exists(settingsFile))
                using (var stream = File.OpenRead(settingsFile))
                    connectionSettings = (ConnectionSettings)new XmlSerializer(typeof(ConnectionSettings)).Deserialize(stream);
        }

        public ConnectionSettings connectionSettings { get; set; }

        public event EventHandler<ImportProgressEventArgs> ProgressChanged;

        private string storeConnectionString(string database)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = connectionSettings.serverName,
                InitialCatalog = database,
                IntegratedSecurity = connectionSettings.integratedSecurity,
                MultipleActiveResultSets = true
            };
            if (!connectionSettings.integratedSecurity)
            {
                builder.UserID = connectionSettings.userName ?? string.Empty;
                builder.Password = connectionSettings.password ?? string.Empty;
            }
            return builder.ConnectionString;
        }

        /// <summary>
        /// An entity connection to database dataFile, with the model's metadata embedded in this
        /// assembly as modelName.csdl, .ssdl and .msl.
        /// </summary>
        public EntityConnection getConnection(string modelName, string dataFile)
        {
            var builder = new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = storeConnectionString(dataFile),
                Metadata = string.Format("res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl", modelName)
            };
            return new EntityConnection(builder.ConnectionString);
        }

        private object execute(string database, string sql, SqlInfoMessageEventHandler infoMessage, params SqlParameter[] parameters)
        {
            using (var connection = new SqlConnection(storeConnectionString(database)))
            using (var command = new SqlCommand(sql, connection) { CommandTimeout = 0 })
            {
                command.Parameters.AddRange(parameters);
                if (infoMessage != null)
                {
                    connection.FireInfoMessageEventOnUserErrors = false;
                    connection.InfoMessage += infoMessage;
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private void progress(string message)
        {
            ProgressChanged?.Invoke(this, new ImportProgressEventArgs(message));
        }

        private SqlInfoMessageEventHandler reportTo(ProgressInformation progressInformation)
        {
            return (sender, e) =>
            {
                progressInformation.message = e.Message;
                progress(e.Message);
            };
        }

        public bool databaseExists(string database)
        {
            return Convert.ToInt32(execute("master", "SELECT COUNT(*) FROM sys.databases WHERE name = @db", null, new SqlParameter("@db", database))) > 0;
        }

        /// <summary>
        /// Makes an empty database and the model's tables in it.
        /// </summary>
        public void createDataBase(string database, string dataFile, bool isImportData, string sourceDatabase)
        {
            if (isImportData)
                throw new NotSupportedException("Importing from " + sourceDatabase + " is not available.");
            progress(Language.ImportStrings.DaldeVex_SQL);
            execute("master", "EXEC (N'CREATE DATABASE ' + QUOTENAME(@db))", null, new SqlParameter("@db", database));
            using (var context = new DaldeVexEntities(getConnection("DaldeVexModel", dataFile)))
                context.ExecuteStoreCommand(context.CreateDatabaseScript());
        }

        public void deleteDataBase(string database)
        {
            execute("master", @"IF DB_ID(@db) IS NOT NULL
BEGIN
    EXEC (N'ALTER DATABASE ' + QUOTENAME(@db) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE');
    EXEC (N'DROP DATABASE ' + QUOTENAME(@db));
END", null, new SqlParameter("@db", database));
        }

        public void backupDatabase(string database, string filePath, ProgressInformation progressInformation)
        {
            execute("master", "BACKUP DATABASE @db TO DISK = @path WITH INIT, STATS = 10", reportTo(progressInformation),
                new SqlParameter("@db", database), new SqlParameter("@path", filePath));
        }

        public void restoreDatabase(string database, string filePath, ProgressInformation progressInformation)
        {
            execute("master", @"IF DB_ID(@db) IS NOT NULL
    EXEC (N'ALTER DATABASE ' + QUOTENAME(@db) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE');
RESTORE DATABASE @db FROM DISK = @path WITH REPLACE, STATS = 10;
EXEC (N'ALTER DATABASE ' + QUOTENAME(@db) + N' SET MULTI_USER');", reportTo(progressInformation),
                new SqlParameter("@db", database), new SqlParameter("@path", filePath));
        }

        /// <summary>
        /// The server's default backup folder.
        /// </summary>
        public string backupLocation => execute("master", "SELECT CONVERT(nvarchar(4000), SERVERPROPERTY('InstanceDefaultBackupPath'))", null) as string;

        public void CreateOrUpdateSqlUser(string userName, string password)
        {
            CreateOrUpdateSqlUser(userName, password, true, true);
        }

        /// <summary>
        /// Makes the SQL login (or sets its password), enables or disables it, and makes it owner
        /// of the program's database. isConfigurable is not used here.
        /// </summary>
        public void CreateOrUpdateSqlUser(string userName, string password, bool isEnabled, bool isConfigurable)
        {
            execute("master", @"DECLARE @sql nvarchar(max);
IF SUSER_ID(@user) IS NULL
    SET @sql = N'CREATE LOGIN ' + QUOTENAME(@user) + N' WITH PASSWORD = ' + QUOTENAME(@pwd, '''') + N', CHECK_POLICY = OFF';
ELSE
    SET @sql = N'ALTER LOGIN ' + QUOTENAME(@user) + N' WITH PASSWORD = ' + QUOTENAME(@pwd, '''');
EXEC (@sql);
SET @sql = N'ALTER LOGIN ' + QUOTENAME(@user) + CASE WHEN @enabled = 1 THEN N' ENABLE' ELSE N' DISABLE' END;
EXEC (@sql);", null, new SqlParameter("@user", userName), new SqlParameter("@pwd", password), new SqlParameter("@enabled", isEnabled));
            execute(Helpers.Database.dataFile, @"IF USER_ID(@user) IS NULL
    EXEC (N'CREATE USER ' + QUOTENAME(@user) + N' FOR LOGIN ' + QUOTENAME(@user));
EXEC sp_addrolemember N'db_owner', @user;", null, new SqlParameter("@user", userName));
        }
    }
}
