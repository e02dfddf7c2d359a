using DaldeVex.Model.Helpers;
using DaldeVex.Model.Properties;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Threading.Tasks;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents DaldeVex logger.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Logger object reference.
        /// </summary>
        private static Logger _logger;

        /// <summary>
        /// Gets or sets if is debug log enabled.
        /// </summary>
        public static bool IsDebugLogEnabled { get; set; }
        
        /// <summary>
        /// Gets Logger object.
        /// </summary>
        public static Logger logger
        {
            get
            {
                if (_logger == null)
                {
                    // The folder name embeds the application version, so each version logs into
                    // its own subfolder under the company folder.
                    _logger = new Logger("DaldeVex", String.Format("DL-Windows{0}", ApplicationData.applicationData.version), true);
                    // The flag is set only when the instance is first built and overwrites any
                    // value assigned before then; later assignments persist.
                    IsDebugLogEnabled = Settings.Default.IsDebugLogEnable;
                }
                return _logger;
            }
        }

        /// <summary>
        /// Lock logger resource.
        /// </summary>
        private object thisLock = new object();

        /// <summary>
        /// Default private Logger constructor.
        /// </summary>
        /// <param name="companyFolder">Folder of company.</param>
        /// <param name="applicationFolder">Folder of application.</param>
        /// <param name="allUsers">For all users.</param>
        private Logger(String companyFolder, String applicationFolder, Boolean allUsers)
        {
            this.applicationFolder = applicationFolder;
            this.companyFolder = companyFolder;

            this.createFolders(allUsers);
        }

        /// <summary>
        /// Gets or sets application folder.
        /// </summary>
        private String applicationFolder { get; set; }

        /// <summary>
        /// Gets or sets compay folder.
        /// </summary>
        private String companyFolder { get; set; }

        /// <summary>
        /// Gets application folder full path.
        /// </summary>
        public String applicationFolderPath
        {
            get
            {
                return Path.Combine(companyFolderPath, this.applicationFolder);
            }
        }

        /// <summary>
        /// Gets company folder full path.
        /// </summary>
        public String companyFolderPath
        {
            get
            {
                // CommonApplicationData is shared by all users on the machine, which is why the
                // ACLs below grant the Users group access.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), this.companyFolder);
            }
        }

        /// <summary>
        /// Create folders.
        /// </summary>
        /// <param name="allUsers">For all users.</param>
        private void createFolders(Boolean allUsers)
        {
            DirectoryInfo dInfo;
            var usersSID = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.BuiltinUsersSid, null);
            DirectorySecurity dSecurity;
            AccessRule rule;

            // ACLs are applied only when a folder is newly created; existing folders keep whatever
            // permissions they already have.
            if (!Directory.Exists(companyFolderPath))
            {
                dInfo = Directory.CreateDirectory(companyFolderPath);

                dSecurity = dInfo.GetAccessControl();
                // This rule has no inheritance flags, so it covers the company folder itself but
                // not its children.
                rule = new FileSystemAccessRule(usersSID, FileSystemRights.Modify, AccessControlType.Allow);
                bool modified;
                dSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out modified);
                dInfo.SetAccessControl(dSecurity);
            }

            if (!Directory.Exists(applicationFolderPath))
            {
                dInfo = Directory.CreateDirectory(applicationFolderPath);

                if (allUsers)
                {
                    dSecurity = dInfo.GetAccessControl();
                    // With InheritOnly plus object and container inheritance, the rule applies to
                    // files and subfolders created later but not to the application folder itself.
                    rule = new FileSystemAccessRule(usersSID, FileSystemRights.Modify,
                                                                    InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                                                                    PropagationFlags.InheritOnly, AccessControlType.Allow);
                    bool modified;
                    dSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out modified);
                    dInfo.SetAccessControl(dSecurity);
                }
            }
        }

        /// <summary>
        /// Gets string representation of Logger.
        /// </summary>
        /// <returns>String representation of Logger.</returns>
        public override string ToString()
        {
            return applicationFolderPath;
        }

        /// <summary>
        /// Writes data into log file.
        /// </summary>
        /// <param name="_fileName">File name.</param>
        /// <param name="_message">Message to be logged.</param>
        public void WriteToFile(string _fileName, string _message)
        {
            if (!IsDebugLogEnabled)
            {
                return;
            }

            // Logging is fire-and-forget on the thread pool, so writes from different calls may
            // land in the file in a different order than they were requested.
            runActionAsync((x, y) =>
            {
                WriteData(x, y);
            }, _fileName, _message);
        }

        /// <summary>
        /// Writes data into log file.
        /// </summary>
        /// <param name="_fileName">File name.</param>
        /// <param name="commandName">Command name.</param>
        /// <param name="packet">Packet that should be logged.</param>
        public void WriteToFile(string _fileName, string commandName, byte[] packet)
        {
            if (!IsDebugLogEnabled)
            {
                return;
            }

            runActionAsync((x, y, z) =>
            {
                WriteData(x, y, z);
            }, _fileName, commandName, packet);
        }

        /// <summary>
        /// Write data to log file.
        /// </summary>
        /// <param name="_fileName">File name.</param>
        /// <param name="message">Message.</param>
        /// <param name="dataPacket">Packet to be logged.</param>
        private void WriteData(string _fileName, string message, byte[] dataPacket)
        {
            try
            {
                // A null or empty packet produces an empty hex string, so the line ends with "->
                // ".
                String bytes = dataPacket.GetBytesToHexStr();

                message = String.Format("{0} -> {1}", message, bytes);

                // The timestamp is taken when the task runs, not when WriteToFile was called.
                message = String.Format("{0} : {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), message);
                // The lock serialises appends within this process only; other processes writing
                // the same file are not coordinated.
                lock (thisLock)
                {

                    // One file per name per day, e.g. name "Net" on 2020-01-05 gives
                    // Log_Net_2020-01-05.txt; the path is passed as a format string, so braces in
                    // it would break formatting.
                    StreamWriter sw = new StreamWriter(String.Format(logger.applicationFolderPath + "\\Log_{0}_{1}.txt", _fileName, DateTime.Now.ToString("yyyy-MM-dd")), true);
                    sw.WriteLine(message);
                    // If WriteLine throws, Close is skipped and the handle stays open until
                    // finalisation; the empty catch hides the error.
                    sw.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Write data into log file.
        /// </summary>
        /// <param name="_fileName">File name.</param>
        /// <param name="_out">Message to be logged.</param>
        private void WriteData(string _fileName, string _out)
        {
            try
            {
                lock (thisLock)
                {
                    // Here the timestamp is taken inside the lock, unlike the packet overload,
                    // which takes it before.
                    _out = String.Format("{0} : {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), _out);
                    StreamWriter tsw = new StreamWriter(String.Format(logger.applicationFolderPath + "\\Log_{0}_{1}.txt", _fileName, DateTime.Now.ToString("yyyy-MM-dd")), true);
                    tsw.WriteLine(_out);
                    tsw.Close();
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <param name="executeMethod">Action.</param>
        /// <returns>Task.</returns>
        public Task runActionAsync(Action executeMethod)
        {
            Task t = new Task(() =>
            {
                executeMethod();
            });

            t.Start();
            // Fault continuations only observe the exception; the write methods already swallow
            // their own errors.
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
            return t;
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <typeparam name="X">Action's parameter type.</typeparam>
        /// <param name="executeMethod">Action.</param>
        /// <param name="param1">Action's parameter.</param>
        /// <returns>Task.</returns>
        public Task runActionAsync<X>(Action<X> executeMethod, X param1)
        {
            Task t = new Task(() =>
            {
                executeMethod(param1);
            });

            t.Start();
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
            return t;
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <typeparam name="X">Type of first action parameter.</typeparam>
        /// <typeparam name="Y">Type of second action parameter.</typeparam>
        /// <param name="executeMethod">Action</param>
        /// <param name="param1">First parameter.</param>
        /// <param name="param2">Second parameter.</param>
        /// <returns>Task.</returns>
        public Task runActionAsync<X, Y>(Action<X, Y> executeMethod, X param1, Y param2)
        {
            Task t = new Task(() =>
            {
                executeMethod(param1, param2);
            });

            t.Start();
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);

            return t;
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <typeparam name="X">Type of first action parameter.</typeparam>
        /// <typeparam name="Y">Type of second action parameter.</typeparam>
        /// <typeparam name="Z">Type of third action parameter.</typeparam>
        /// <param name="executeMethod">Action</param>
        /// <param name="param1">First parameter.</param>
        /// <param name="param2">Second parameter.</param>
        /// <param name="param3">Third parameter.</param>
        /// <returns>Task.</returns>
        public Task runActionAsync<X, Y, Z>(Action<X, Y, Z> executeMethod, X param1, Y param2, Z param3)
        {
            Task t = new Task(() =>
            {
                executeMethod(param1, param2, param3);
            });

            t.Start();
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
            return t;
        }

        /// <summary>
        /// Handle exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        private void handleException(Exception ex)
        {
        }
    }
}
