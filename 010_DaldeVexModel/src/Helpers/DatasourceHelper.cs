using System;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Reflection;
using DaldeVex.DatabaseFactory;
using DaldeVex.Model.Helpers;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Database helper
    /// </summary>
    static class DatabaseHelper
    {
        /// <summary>
        /// Save changes
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entity"></param>
        /// <param name="saveChanges"></param>
        internal static IEntityWithKey saveChanges(ObjectContext context, IEntityWithKey entity, bool saveChanges)
        {
            // A null entity is returned as is, and the context is not touched.
            IEntityWithKey returnValue = entity;
            if (entity == null)
                return entity;
            // No key means the entity was never saved. It is added to the set named after its type
            // in the plural, e.g. User goes to "Users" and GlobalUserCategory to "GlobalUserCategories".
            if (entity.EntityKey == null)
                context.AddObject(entitySetName(entity.GetType().Name), entity);
            else
            {
                // A keyed entity is loaded by key into this context, and the argument's values are
                // copied onto it. The returned object is that context instance, not the argument.
                // GetObjectByKey throws if no row has that key.
                returnValue = (IEntityWithKey)context.GetObjectByKey(entity.EntityKey);
                context.ApplyCurrentValues(returnValue.EntityKey.EntitySetName, entity);
                //Object EntitySetName as type is not available, user EntityType.Name in the plural as EntitySetName
                //Object should have added context if its entitykey is not null
            }
            // With false, nothing is written until the caller saves this context.
            if (saveChanges)
                context.SaveChanges();
            
            return returnValue;
        }

        internal static string entitySetName(string typeName)
        {
            return typeName.EndsWith("y") && !typeName.EndsWith("ay") ? typeName.Substring(0, typeName.Length - 1) + "ies" : typeName + "s";
        }

        /// <summary>
        /// Delete objects
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entity"></param>
        /// <param name="saveChanges"></param>
        internal static IEntityWithKey deleteObject(ObjectContext context, IEntityWithKey entity, bool saveChanges)
        {
            IEntityWithKey returnValue = entity;
            // The entity must be non-null. Without a key there is no row to delete, so it is
            // returned unchanged.
            if (entity.EntityKey != null)
            {
                returnValue = (IEntityWithKey)context.GetObjectByKey(entity.EntityKey);
                context.DeleteObject(returnValue);
                if (saveChanges)
                    context.SaveChanges();
            }
            return returnValue;
        }
    }

    /// <summary>
    /// Database manager
    /// </summary>
    public static class Database
    {
        public static DaldeVexEntities getContext()
        {
            // Each call returns a new context. Callers own it and must dispose it.
            var dbConn  = DatabaseManager.server.getConnection(modelName, dataFile);
            DaldeVexEntities entity =  new DaldeVexEntities(dbConn);
            // Loaded entities are never proxy types.
            entity.ContextOptions.ProxyCreationEnabled = false;
            return entity;
        }
        private static string modelName { get; set; }
        public static string dataFile { get; private set; }

        public static event System.EventHandler<ImportProgressEventArgs> OnProgressChanged;

        /// <summary>
        /// Data source
        /// </summary>
        public static string dataSource
        {
            get
            {
                return DatabaseManager.server.getConnection(modelName, dataFile).DataSource;
            }
        }

        static Database()
        {

            // dataFile comes from the assembly version, e.g. version 2.5.3 gives "DaldeVex.2.5.3",
            // so every new build number gets its own database name.
            modelName = "DaldeVexModel";
            dataFile = string.Format("{0}.{1}", "DaldeVex", version);
            // Server progress is re-raised through OnProgressChanged for the lifetime of the
            // process.
            DatabaseManager.server.ProgressChanged += new System.EventHandler<ImportProgressEventArgs>(server_ProgressChanged);           
        }

        private static void server_ProgressChanged(object sender, DaldeVex.DatabaseFactory.ImportProgressEventArgs e)
        {
            // With no subscribers, the server event is dropped.
            if (Database.OnProgressChanged != null)
                Database.OnProgressChanged(sender, e);
        }

        /// <summary>
        /// Check database
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static string checkDatabase(string version)
        {
            // There are three results: an empty string when no database exists, a message when its
            // version differs, and null when it matches. Callers must tell null from empty.
            if (!DatabaseManager.server.databaseExists(dataFile))
                return string.Empty;
            if(!checkVersion(version))
                return Language.Strings.UpdateDatabaseMsg;
            return null;
        }

        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        public static bool createDatabase(string version, bool firstTime = true)
        {
            // Creates without importing.
            return createDatabase(version, false, firstTime);
        }

        /// <summary>
        /// Database exists
        /// </summary>
        /// <returns></returns>
        public static bool databaseExists()
        {
            return DatabaseManager.server.databaseExists(dataFile);
        }

        /// <summary>
        /// Database exists
        /// </summary>
        /// <param name="dataFile"></param>
        /// <returns></returns>
        public static bool databaseExists(string dataFile)
        {
            return DatabaseManager.server.databaseExists(dataFile);
        }
        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        /// <param name="IsImportData">Import Locks to different Database</param>
        public static bool createDatabase(string version, bool IsImportData, bool firstTime)
        {
            // If the database is missing, it is created. If the version differs, it is backed up,
            // deleted and recreated, unless firstTime is set, which returns false and changes
            // nothing. If the version matches, only the SQL user is created or updated: the login
            // dataFile, with a new random password.
            if (!DatabaseManager.server.databaseExists(dataFile))
            {                   
                create(version, IsImportData);
            }
            else if (!checkVersion(version))
            {
                if (firstTime)
                    return false;

                // The timestamp is appended directly to dataFile with no separator, then ".bak" is
                // added, inside the backup folder.
                string filePath = System.IO.Path.Combine(backupLocation, string.Format("{0}.bak", dataFile + System.DateTime.Now.ToString("yyMMddHHmmss")));
                if (DatabaseManager.server.databaseExists(dataFile))
                {
                    // The backup must come before the delete, or the old data is lost.
                    backupDatabase(filePath);
                    deleteDatabase();
                }
                create(version, IsImportData);
            }
            else
            {
                DatabaseManager.server.CreateOrUpdateSqlUser(dataFile, DatabaseFactory.SQLDatabase.newPassword());
            }
            return true;
        }
        /// <summary>
        /// Create or update query user
        /// </summary>
        /// <param name="SqlUserName">sql login user name</param>
        /// <param name="SqlUserPassword">sql login password</param>
        /// <param name="IsSqlUserEnabled">Sql query user enablement status</param>
        /// <param name="IsConfiguredable">Query user who can configure other query user</param>
        /// <returns></returns>
        public static bool CreateOrUpdateSqlUser(string SqlUserName, string SqlUserPassword, bool IsSqlUserEnabled, bool IsConfiguredable) 
        {
            // The result does not reflect the server call. It is always true.
            DatabaseManager.server.CreateOrUpdateSqlUser(SqlUserName, SqlUserPassword, IsSqlUserEnabled, IsConfiguredable);
            return true;
        }
        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        /// <param name="IsImportData">Import Locks to different Database</param>
        public static bool CreateandImportDatabase(string version, bool IsImportData, bool firstTime)
        {
            // Passes an empty source database name.
            return CreateandImportDatabase(version, IsImportData, firstTime, string.Empty);                                         
        }
        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        /// <param name="IsImportData">Import Locks to different Database</param>
        public static bool CreateandImportDatabase(string version, bool IsImportData, bool firstTime, string sourceDatabase)
        {
            // There is no version check here: an existing database is always backed up, deleted
            // and recreated.
            string filePath = System.IO.Path.Combine(backupLocation, String.Format("{0}.bak", dataFile + DateTime.Now.ToString("yyMMddHHmmss")));
            if (DatabaseManager.server.databaseExists(dataFile))
            {
                backupDatabase(filePath);
                deleteDatabase();
            }
            create(version, IsImportData, sourceDatabase);
            return true;
        }

        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        private static void create(string version)
        {
            create(version, false);
        }
        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        /// <param name="IsImportData">Import Locks to different Database</param>
        private static void create(string version, bool IsImportData)
        {
            create(version, IsImportData, string.Empty);
        }               
        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="version"></param>
        /// <param name="IsImportData">Import Locks to different Database</param>
        private static void create(string version, bool IsImportData, string sourceDatabase)
        {
            // The database must exist before the static row is inserted, since
            // insertDaldeVexStatic opens a context on it. checkVersion later reads that row.
            DatabaseManager.server.createDataBase(dataFile, dataFile, IsImportData, sourceDatabase);
            new DefaultSettings().insertDaldeVexStatic(version);            
        }

        /// <summary>
        /// Delete database
        /// </summary>
        public static void deleteDatabase()
        {
            DatabaseManager.server.deleteDataBase(dataFile);
        }

        /// <summary>
        /// Backup database
        /// </summary>
        /// <param name="filePath"></param>
        public static void backupDatabase(string filePath)
        {
            DatabaseFactory.ProgressInformation progressInformation = new DatabaseFactory.ProgressInformation();
            DatabaseManager.server.backupDatabase(dataFile, filePath, progressInformation);
        }

        /// <summary>
        /// Restore database
        /// </summary>
        /// <param name="filePath"></param>
        public static void restoreDatabase(string filePath)
        {
            DatabaseFactory.ProgressInformation progressInformation = new DatabaseFactory.ProgressInformation();
            DatabaseManager.server.restoreDatabase(dataFile, filePath, progressInformation);
        }

        private static Assembly _assemblyInfo;

        /// <summary>
        /// Assembly info
        /// </summary>
        public static Assembly assemblyInfo
        {
            get
            {
                // Looked up once and cached. A race only repeats the same lookup.
                if (_assemblyInfo == null)
                    _assemblyInfo = Assembly.GetExecutingAssembly();
                return _assemblyInfo;
            }
        }

        /// <summary>
        /// Version.
        /// </summary>
        private static string version
        {
            get 
            { 
                // Revision is left out, so builds differing only in revision share a database and
                // pass checkVersion.
                return string.Format("{0}.{1}.{2}", 
                    assemblyInfo.GetName().Version.Major,
                    assemblyInfo.GetName().Version.Minor,
                    assemblyInfo.GetName().Version.Build);
            }
        }

        /// <summary>
        /// Backup location
        /// </summary>
        public static string backupLocation
        {
            get
            {
                // Upper-cases the first character only, e.g. "c:\backups" becomes "C:\backups".
                // Null or empty is returned unchanged.
                if (!string.IsNullOrEmpty(DatabaseManager.server.backupLocation))
                {
                    return string.Format("{0}{1}", DatabaseManager.server.backupLocation.Substring(0, 1).ToUpper(), DatabaseManager.server.backupLocation.Substring(1));
                }
                else
                    return DatabaseManager.server.backupLocation;
            }
        }

        #region SaveOrDeleteObject

        /// <summary>
        /// Apply property changes
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entity"></param>
        public static IEntityWithKey applyPropertyChanges(DaldeVexEntities context, IEntityWithKey entity)
        {
            // Stages the change on the caller's context without saving. The caller must call
            // SaveChanges.
            return DatabaseHelper.saveChanges(context, entity, false);
        }

        /// <summary>
        /// Save changes
        /// </summary>
        /// <param name="entity"></param>
        public static IEntityWithKey saveChanges(IEntityWithKey entity)
        {
            using (DaldeVexEntities context = Database.getContext())
            {
                // The returned entity came from a context that is disposed on return.
                return DatabaseHelper.saveChanges(context, entity, true);
            }
        }

        /// <summary>
        /// Delete Object
        /// </summary>
        /// <param name="entity"></param>
        public static void deleteObject(IEntityWithKey entity)
        {
            using (DaldeVexEntities context = Database.getContext())
            {
                // Deletes and saves at once on its own context.
                DatabaseHelper.deleteObject(context, entity, true);
            }
        }

        /// <summary>
        /// Delete object
        /// </summary>
        /// <param name="context"></param>
        /// <param name="entity"></param>
        public static void deleteObject(DaldeVexEntities context, IEntityWithKey entity)
        {
            // Only marks the entity for deletion. The caller saves the context.
            DatabaseHelper.deleteObject(context, entity, false);
        }
        #endregion

        /// <summary>
        /// Check version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool checkVersion(string version)
        {
            try
            {
                // Any failure, e.g. no database or no static table, counts as a mismatch, as does
                // a missing row.
                using (DaldeVexEntities context = Database.getContext())
                {
                    DaldeVexStatic loadDaldeVexStatic = context.DaldeVexStatics.FirstOrDefault();
                    if (loadDaldeVexStatic != null)
                    {
                        // Only the first static row is compared, by exact string, against a value
                        // such as "2.5.3".
                        return loadDaldeVexStatic.Version == version;
                    }
                }
            }
            catch{ }


            return false;
        }
    }
}
