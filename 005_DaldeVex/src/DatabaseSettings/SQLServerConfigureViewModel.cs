/*
 * Backs a wizard that picks a SQL Server instance and credentials and then creates, updates or
 * imports the application database. The constructor restores saved connection settings on a
 * background task, listing network and locally registered instances, and sets ready when done.
 * checkDatabaseCommand copies the form into database.connectionSettings through saveSettings and
 * moves PageIndex through pages 0, 1 and 2. updateCommand saves again, creates the SQL user and
 * the database on a background task and exits the process on success. Setters also raise notices
 * for the derived properties, and dialogs reach the view through toViewMessage.
 */
using DaldeVex.Command;
using DaldeVex.Dialogs;
using DaldeVex.Model.DatabaseFactory;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using DaldeVex.DatabaseUtility;
using DaldeVex.DatabaseFactory;
using IO = System.IO;

namespace DaldeVex.DatabaseSettings
{
    public class SQLServerConfigureViewModel : INotifyPropertyChanged
    {
        private Common.Logger _logger;
        private IEnumerable<ServerInstance> _servers;
        private ServerInstance _server;
        private IList<DatabaseName> _earlierDatabases;
        private DatabaseName _sourceDatabase;
        private bool _isAdminConfiguration;
        private bool _isVisible;
        private string _sqlServerInstanceName;
        private bool _isSqlUserEnabled;
        /// <summary>
        /// Wizard page, 0, 1 or 2: checkDatabaseAsync moves it forward and SaveAndExit sets it back
        /// to 0.
        /// </summary>
        private int _pageIndex;
        /// <summary>
        /// Raw flag only; the IsNetConfigable getter also needs a selected server whose
        /// authentication can be changed.
        /// </summary>
        private bool _isNetConfigable;
        private string _newPassword;
        private string _conPassword;
        private string _passwordConfirmError;
        private string[] _authentications;
        private string _authentication;
        private string _userName;
        private string _password;
        private bool _integratedSecurity;
        /// <summary>
        /// 0, 1 and 2 match RegularSetup, DBOnly and DBWithData, whose getters all read this field;
        /// update uses it to choose between plain creation and the import path.
        /// </summary>
        private int _createOption;
        private bool _regularSetup;
        private bool _dBOnly;
        private bool _dBWithData;
        private string _message;
        private string _statusMessage;
        private bool _systemBusy;
        /// <summary>
        /// False while a settings check or update runs; both commands and the finish flags depend
        /// on it.
        /// </summary>
        private bool _ready;
        /// <summary>
        /// Set true only after database.saveSettings returns without throwing.
        /// </summary>
        private bool _connected;
        private Assembly _assemblyInfo;
        private DelegateCommand _checkDatabaseCommand;
        private DelegateCommand _updateCommand;
        private DelegateCommand _closeCommand;
        /// <summary>
        /// Its connectionSettings receive every form value before a save, and the constructor reads
        /// the saved values from it.
        /// </summary>
        public Model.DatabaseFactory.SQLDatabase database { get; private set; }        
        /// <summary>
        /// Taken from the shared Common.Logger.logger on first read and kept for later reads.
        /// </summary>
        public Common.Logger Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = Common.Logger.logger;
                }
                return _logger;
            }
        }
        #region initialize variables

        /// <summary>
        /// Default name of the SQL user that update creates or updates.
        /// </summary>
        private string _sqlUserName = "DaldeVex";
        #endregion

        #region constructor
       
        public SQLServerConfigureViewModel()
        {
            message = Language.Strings.LoadingDatabaseConfiguration;
            database = new SQLDatabase();
            // Progress text from the static database helper is copied into message by
            // database_ProgressChanged while a database step runs.
            Model.Helpers.Database.OnProgressChanged += database_ProgressChanged;            
            IsSqlUserEnabled = database.connectionSettings.IsSqlUserEnabled;
            // Both password boxes start with the saved SQL user password, so they match and
            // CheckConfirmPassword leaves the mismatch text empty.
            NewPassword = ConPassword = database.connectionSettings.SqlUserPassword;
            // The rest runs on a thread-pool task because enumerating network servers can be slow;
            // its property notices are raised from that thread.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                systemBusy = true;
                servers = getSQLServers(true);
                EarlierDatabases = new List<DatabaseName>();
                // Saved names containing .\ are matched with the machine name in place of the dot,
                // as getSQLServers names local instances host\instance; e.g. .\SQLEXPRESS on host
                // PC1 matches PC1\SQLEXPRESS. No match leaves server null.
                server = servers.Where(e => e.serverName == database.connectionSettings.serverName.Replace(".\\", Environment.MachineName + "\\")).FirstOrDefault();
                if (database != null)
                {
                    if (database.connectionSettings.integratedSecurity)
                    {
                        // Index 1 is the Windows Authentication text; the authentication setter
                        // turns that into integratedSecurity true.
                        authentication = authentications[1];
                        integratedSecurity = true;
                    }
                    else
                    {
                        authentication = authentications[0];
                        userName = database.connectionSettings.userName;
                        password = database.connectionSettings.password;
                    }
                    // In remote mode the saved name goes into SqlServerInstanceName, whose setter
                    // replaces server with a ServerInstance built from that name.
                    if (database.connectionSettings.IsRemoteEnabled)
                        SqlServerInstanceName = database.connectionSettings.serverName;
                    IsVisible = database.connectionSettings.IsRemoteEnabled;
                }
                systemBusy = false;
            }).
            ContinueWith(antecedent =>
            {
                // The continuation runs whether the load succeeded or faulted, so ready is set in
                // both cases; a fault shows the wrapping exception's message.
                ready = true;
                if (antecedent.IsFaulted)
                    sendMessage(new Message(antecedent.Exception.Message));
            }, System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously);
           
        }

        #endregion

        #region HelperMethod

        /// <summary>
        /// Joins the message of the exception and of each inner exception, outermost first, one per
        /// line; e.g. an error wrapping one inner error gives two lines.
        /// </summary>
        private string GetExceptionMessage(Exception ex)
        {
            if (ex.InnerException != null)
                return string.Format("{0}{1}{2}", ex.Message, Environment.NewLine,
                    GetExceptionMessage(ex.InnerException));
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Null or empty progress text leaves the current message as it is.
        /// </summary>
        void database_ProgressChanged(object sender, ImportProgressEventArgs e)
        {
            if(!string.IsNullOrEmpty(e.ImportProgessMessage))
                message = e.ImportProgessMessage;
        }

        /// <summary>
        /// Applies the form's server and credentials, then probes five fixed earlier database names
        /// and lists those found as import sources. DataValue is the name later passed to the
        /// import in update. Any failure clears IsNetConfigable and is logged and shown.
        /// </summary>
        private void LoadExistingDBName()
        {
            try
            {
                SetupDatabaseCredential();
                EarlierDatabases.Clear();
                if (database.databaseExists("DaldeVex.5.1.1"))
                {
                    EarlierDatabases.Add(new DatabaseName()
                    {
                        DisplayValue = "DaldeVex.5.1.1",
                        DataValue = "DaldeVex.5.1.1"
                    });
                }

                if (database.databaseExists("DaldeVex.5.2.3.23"))
                {
                    EarlierDatabases.Add(new DatabaseName()
                    {
                        DisplayValue = "DaldeVex 5.2.3.23",
                        DataValue = "DaldeVex.5.2.3.23"
                    });
                }
                
                if(database.databaseExists("DaldeVex.5.3.3"))
                {
                    EarlierDatabases.Add(new DatabaseName()
                    {
                        DisplayValue = "DaldeVex 5.3.3",
                        DataValue = "DaldeVex.5.3.3"
                    });
                }
                if (database.databaseExists("DaldeVex.5.4.2"))
                {
                    EarlierDatabases.Add(new DatabaseName()
                    {
                        DisplayValue = "DaldeVex 5.4.2",
                        DataValue = "DaldeVex.5.4.2"
                    });
                }
                if (database.databaseExists("DaldeVex.5.5.2"))
                {
                    EarlierDatabases.Add(new DatabaseName()
                    {
                        DisplayValue = "DaldeVex 5.5.2",
                        DataValue = "DaldeVex.5.5.2"
                    });
                }
                // A plain list tells the view nothing of its adds, so the view gets a new list.
                EarlierDatabases = new List<DatabaseName>(EarlierDatabases);
            }
            catch (Exception ex)
            {
                IsNetConfigable = false;
                LogErrorMessage(ex);
            }
        }

        /// <summary>
        /// message gets only the outer exception text, while the log file and the dialog get the
        /// full chain from GetExceptionMessage.
        /// </summary>
        private void LogErrorMessage(Exception ex)
        {
            message = ex.Message;
            var errorMessage = GetExceptionMessage(ex);
            Logger.WriteToFile("Database-Exception", errorMessage);
            sendMessage(new Message(errorMessage));
        }

        #endregion
        #region public properties

        public IEnumerable<ServerInstance> servers
        {
            get { return _servers; }
            set
            {
                _servers = value;
                onPropertyChanged("servers");
                // canNext counts the server list, so its notice goes out with every new list.
                onPropertyChanged("canNext");
            }
        }

        public ServerInstance server
        {
            get
            {
                return _server;
            }
            set
            {
                _server = value;

                // A server whose authentication cannot be changed forces SQL Server Authentication
                // and regular setup, CreateOption 0.
                if (value != null && !value.authenticationChangable)
                {
                    authentication = authentications[0];
                    RegularSetup = true;
                }
                onPropertyChanged("server");
                // IsNetConfigable reads server in its getter, so it is refreshed here.
                onPropertyChanged("IsNetConfigable");
            }
        }

        public IList<DatabaseName> EarlierDatabases
        {
            get
            {
                return _earlierDatabases;
            }
            set
            {
                _earlierDatabases = value; ;
                onPropertyChanged("EarlierDatabases");
            }
        }

        public DatabaseName sourceDatabase
        {
            get { return _sourceDatabase; }
            set
            {
                _sourceDatabase = value;                
                onPropertyChanged("sourceDatabase");
            }
        }

        public bool IsAdminConfiguration
        {
            get { return _isAdminConfiguration; }
            set
            {                
                // Turning admin configuration off falls back to regular setup. Every set, on or
                // off, reloads the earlier database list, which contacts the server with the
                // current credentials.
                if(value == false)
                {
                    RegularSetup = true;
                }

                _isAdminConfiguration = value;
                LoadExistingDBName();
                onPropertyChanged("IsAdminConfiguration"); 
            }
        }
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value;
            onPropertyChanged("IsVisible");
            // canNext reads IsVisible, so it is refreshed here.
            onPropertyChanged("canNext");
            }
        }

        public string SqlServerInstanceName
        {
            get { return _sqlServerInstanceName; }
            set
            {                
                _sqlServerInstanceName = value;
                onPropertyChanged("SqlServerInstanceName");
                // A typed instance name becomes the selected server, with the same text as host
                // and full name.
                server = new ServerInstance(value, value);
                onPropertyChanged("canNext");
            }
        }

        public bool IsSqlUserEnabled
        {
            get { return _isSqlUserEnabled; }
            set {

                // On page 1, enabling the SQL user first shows a notice through toViewMessage; the
                // value is stored either way.
                if (value && PageIndex == 1)
                {
                    sendMessage(new Message(Language.Strings.WorkStationMessage));
                }
                _isSqlUserEnabled = value;
                onPropertyChanged("IsSqlUserEnabled");
                onPropertyChanged("canNextAdv");

            }
        }
        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                _pageIndex = value;
                onPropertyChanged("PageIndex");
            }
        }
        public bool canFinishAdv
        {
            get
            {
                // True only after a successful settings check on a server whose authentication
                // cannot be changed.
                return connected && ready && !server.authenticationChangable;
            }
        }
        public bool canNextAdv 
        {
            get
            {                
                // With the SQL user off, only ready matters. With it on, the server must be
                // configurable and both passwords must be equal and non-empty; e.g. "abc" and
                // "abc" pass, while "abc" and "" do not.
                if(!IsSqlUserEnabled)
                {
                    return ready;
                }
                return 
                    IsNetConfigable &&
                    IsSqlUserEnabled &&
                    NewPassword != null &&
                    ConPassword != null &&
                    NewPassword == ConPassword &&
                    NewPassword.Length > 0 &&
                    ConPassword.Length > 0;
            }
        }
        public bool canNext
        {
            get
            {
                // True when any server was found, or in remote mode once an instance name is
                // typed.
                return (servers != null && servers.Count() > 0) ||
                    (IsVisible && !string.IsNullOrEmpty(SqlServerInstanceName));
            }
        }
        public bool IsNetConfigable
        {
            get { return _isNetConfigable && server != null && server.authenticationChangable; }

            set
            {
                _isNetConfigable = value;
                onPropertyChanged("IsNetConfigable");
                onPropertyChanged("canFinishAdv");
            }
        }
        public string SqlUserName
        {
            get { return _sqlUserName; }
            set
            {
                _sqlUserName = value;            
                onPropertyChanged("SqlUserName");
            }
        }

        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                _newPassword = value;
                onPropertyChanged("NewPassword");
                onPropertyChanged("canNextAdv");
                // The mismatch text is recomputed on each change of either password box.
                CheckConfirmPassword();
            }
        }
        public string ConPassword
        {
            get { return _conPassword; }
            set
            {
                _conPassword = value;
                onPropertyChanged("ConPassword");
                onPropertyChanged("canNextAdv");
                CheckConfirmPassword();
            }
        }

        private void CheckConfirmPassword()
        {
            // The comparison is plain string inequality, so null and empty differ: one box null
            // and the other empty still shows the mismatch text.
            if(NewPassword != ConPassword)
            {
                PasswordConfirmError =  Language.Strings.PasswordMismatch;
                return;
            }

            PasswordConfirmError = string.Empty;
        }

        public string PasswordConfirmError
        {
            get { return _passwordConfirmError; }
            set
            {
                _passwordConfirmError = value;
                onPropertyChanged("PasswordConfirmError");
            }
        }

        public string[] authentications
        {
            get
            {
                if (_authentications == null)
                {                    
                    // Order matters: index 0 is used as SQL Server Authentication and index 1 as
                    // Windows Authentication throughout, and the authentication setter compares
                    // against item 1.
                    _authentications = new string[] { "SQL Server Authentication", "Windows Authentication" };
                }
                return _authentications;
            }
        }

        public string authentication
        {
            get { return _authentication; }
            set {
                _authentication = value;
                // Any text other than item 1 means SQL authentication.
                integratedSecurity = authentication == authentications[1];
                onPropertyChanged("authentication");                                
            }
        }

        public string userName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                onPropertyChanged("userName");
            }
        }

        public string password
        {
            get { return _password; }
            set {
                _password = value;
                onPropertyChanged("password");
            }
        }

        public bool integratedSecurity
        {
            get { return _integratedSecurity; }
            set
            {
                _integratedSecurity = value;
                onPropertyChanged("integratedSecurity");
            }
        }
        public int CreateOption
        {
            get { return _createOption; }
            set
            {
                _createOption = value;
                onPropertyChanged("CreateOption");
            }
        }
        public bool RegularSetup
        {
            // RegularSetup, DBOnly and DBWithData act as a radio group over _createOption. Each
            // getter compares it with its own number, and setting one true stores that number;
            // setting one false changes nothing but still raises its notice.
            get { return _createOption == 0; }
            set
            {
                _regularSetup = value;
                if (value)
                    CreateOption = 0;

                onPropertyChanged("RegularSetup");
            }
        }
        public bool DBOnly
        {
            get { return _createOption == 1; }
            set { _dBOnly = value;
            if (value)
                CreateOption = 1;

            onPropertyChanged("DBOnly");
            }
        }

        public bool DBWithData
        {
            get { return _createOption == 2; }
            set { _dBWithData = value;
            if (value)
                CreateOption = 2;

            onPropertyChanged("DBWithData");
            }
        }

        public string message
        {
            get { return _message; }
            private set
            {
                // Main status text, written from background tasks and progress events as well as
                // the UI thread.
                _message = value;
                onPropertyChanged("message");
            }
        }

        public string statusMessage
        {
            get { return _statusMessage; }
            private set
            {
                _statusMessage = value;
                onPropertyChanged("statusMessage");
            }
        }
        public bool systemBusy
        {
            get { return _systemBusy; }
            private set
            {
                _systemBusy = value;
                onPropertyChanged("systemBusy");
            }
        }
        public bool ready
        {
            get { return _ready; }
            private set
            {
                _ready = value;
                onPropertyChanged("ready");
                // canFinish and canFinishAdv read ready, so they are refreshed with it.
                onPropertyChanged("canFinish");
                onPropertyChanged("canFinishAdv");
            }
        }
        public bool connected
        {
            get { return _connected; }        
            private set
            {
                _connected = value;
                onPropertyChanged("connected");
                onPropertyChanged("canFinish");
                onPropertyChanged("canFinishAdv");
            }

        }
        public bool canFinish
        {
            get
            {
                return connected && ready;
            }

        }
        #endregion

        #region Private stuff
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void onPropertyChanged(string propertyName)
        {
            // Notices are raised on whichever thread sets the property, including the background
            // tasks in the constructor, CreateDatabase and update.
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public string betaVersion
        {
            get
            {
                // e.g. version 5.5.2 gives "5.5.2 (BETA)".
                return string.Format("{0} (BETA)", version);
            }
        }

        public string version
        {
            get { return string.Format("{0}.{1}.{2}", assemblyInfo.GetName().Version.Major, assemblyInfo.GetName().Version.Minor, assemblyInfo.GetName().Version.Build); }
        }

        public Assembly assemblyInfo
        {
            get
            {
                if (_assemblyInfo == null)
                {
                    _assemblyInfo = Assembly.GetExecutingAssembly();
                }
                return _assemblyInfo;
            }
        }
        public ICommand checkDatabaseCommand
        {
            get
            {
                // Built once on first read and cached; its condition delegate reads ready.
                if (_checkDatabaseCommand == null) _checkDatabaseCommand = new DelegateCommand(() => { checkDatabaseAsync(); }, () =>
                {
                    return ready;
                });
                return _checkDatabaseCommand;
            }
        }
        public ICommand updateCommand
        {
            get
            {
                if (_updateCommand == null) _updateCommand = new DelegateCommand(() => { update();}, () =>
                {
                    // Needs ready and connected, that is, a settings check that succeeded.
                    return ready && connected;
                });
                return _updateCommand;
            }
        }
        public ICommand closeCommand
        {
            get
            {
                // Ends the process with exit code 0 without saving anything.
                if (_closeCommand == null) _closeCommand = new DelegateCommand(() => { Environment.Exit(0); });
                return _closeCommand;
            }
        }
        /// <summary>
        /// check for database details and validate
        /// </summary>

        private void checkDatabaseAsync()
        {
            // On page 2 the command does nothing; on other pages nothing happens unless
            // saveSettings succeeds.
            if (PageIndex == 2 ||  !saveSettings())
                return;

            // A successful check on page 0 goes on to page 1.
            if (PageIndex == 0)
                PageIndex = 1;
            // A check started on page 0 was just moved to page 1, so it runs this block in the
            // same call.
            if (PageIndex == 1)
            {
                // Servers whose authentication can be changed stay on page 1; others go to page 2.
                PageIndex = server.authenticationChangable ? 1 : 2;
                // When a database already exists and an option other than regular setup is chosen,
                // a yes/no dialog is shown first, given CreateDatabase and SaveAndExit as its two
                // actions; otherwise CreateDatabase runs at once.
                if (Model.Helpers.Database.databaseExists() && CreateOption != 0)
                    sendMessage(new MessageYesNo(new DelegateCommand(() => { CreateDatabase(); }),
                        null, new DelegateCommand(() => { SaveAndExit(); }), null,
                        string.Format(Language.Strings.DatbaseImportWarning, Common.ApplicationData.applicationData.version),
                        Language.Strings.Product));
                else
                    CreateDatabase();
            }
        }
        
        /// <summary>
        /// Check the database and report its state
        /// </summary>
        private void CreateDatabase()
        {
            // Only checks the database and sets the status text; nothing is created here. A
            // non-empty result from checkDatabase is shown as is, and an empty one is replaced by
            // the text for the chosen CreateOption. checkDatabase gives null for an up-to-date
            // database and "" for none, which CreateOption 0 creates.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Runs on a thread-pool task, so message changes arrive from that thread.
                message = Model.Helpers.Database.checkDatabase(Common.ApplicationData.applicationData.version);
                if (string.IsNullOrEmpty(message))
                {
                    if (CreateOption == 0)
                    {
                        message = message == null ? Language.Strings.DatabaseUpToDate : Language.Strings.NewDabaseMsg;
                        return;
                    }
                    else
                    {
                        if(CreateOption == 1)
                        {
                            message = Language.Strings.NewDabaseMsg;
                            return;
                        }
                        else if(CreateOption == 2)
                        {
                            message = Language.Strings.NewDatabaseMsgWithImport;
                            return;                        }
                        else
                            return;
                    }
                }
            });
        }   
        /// <summary>
        /// return to the first page
        /// </summary>
        private void SaveAndExit()
        {
            // Only the page changes; settings already saved by the check stay saved.
            PageIndex = 0;
        }

        #endregion

        #region Code Helper

        /// <summary>
        /// save settings
        /// </summary>
        private bool saveSettings()
        {
            // IsNetConfigable is set true before the attempt, so only a failure below clears it.
            // ready and connected stay false while the check runs.
            IsNetConfigable = true;
            ready = false;
            connected = false;
            message = Language.Strings.CheckingDatabase;
            // The SQL user options and remote mode are stored in the settings along with the
            // server and credentials.
            database.connectionSettings.SqlUserName = SqlUserName;
            database.connectionSettings.IsRemoteEnabled = IsVisible;
            database.connectionSettings.SqlUserPassword = ConPassword;
            database.connectionSettings.IsSqlUserEnabled = IsSqlUserEnabled;                    
            SetupDatabaseCredential();
            try
            {
                // Any exception from database.saveSettings counts as failure: connected stays
                // false, the error is logged and shown, and false is returned.
                database.saveSettings(database.connectionSettings);
                connected = true;
                return true;
            }
            catch (Exception ex)
            {
                IsNetConfigable = false;
                LogErrorMessage(ex);
                return connected;
            }
            finally
            {
                // ready is restored whether the save succeeded or failed.
                ready = true;
                // The ready setter does not refresh canNextAdv, so it is refreshed here.
                onPropertyChanged("canNextAdv");
            }
        }

        private void SetupDatabaseCredential()
        {
            // With no selected server, the saved server name is kept and becomes the server.
            if (server != null)
                database.connectionSettings.serverName = server.serverName;
            else
                server = new ServerInstance(database.connectionSettings.serverName, database.connectionSettings.serverName);
            // With Windows authentication the stored user name and password are left unchanged;
            // only SQL authentication overwrites them with the form's values.
            if (integratedSecurity)
            {
                database.connectionSettings.integratedSecurity = integratedSecurity;
            }
            else
            {
                database.connectionSettings.integratedSecurity = false;
                database.connectionSettings.userName = userName;
                database.connectionSettings.password = password;
            }
        }

        /// <summary>
        /// update database
        /// </summary>
        private void update()
        {
            // The form's settings are saved first, as Next does, so the database step sees them.
            if (!saveSettings())
                return;
            // The work runs on a background task; RaiseCanExecuteChanged is sent to the UI thread
            // through the dispatcher service so the button state follows ready.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    systemBusy = true;
                    message = Language.Strings.CheckingDatabase;                    
                    ready = false;
                    Common.DispatcherService.dispatcherService.dispatch(() => {  ((DelegateCommand)updateCommand).RaiseCanExecuteChanged(); });
                    // The SQL user is handled before the database step, using the form's name and
                    // password, the enable flag and the server's authentication flag.
                    Model.Helpers.Database.CreateOrUpdateSqlUser(SqlUserName, NewPassword, IsSqlUserEnabled, server.authenticationChangable);
                    // Option 0 calls createDatabase. Options 1 and 2 go through
                    // CreateandImportDatabase, which gets true for data import only with option 2,
                    // and the chosen earlier database's DataValue, or an empty name when none is
                    // chosen.
                    if (CreateOption == 0)
                        Model.Helpers.Database.createDatabase(Common.ApplicationData.applicationData.version, false);
                    else
                        Model.Helpers.Database.CreateandImportDatabase(Common.ApplicationData.applicationData.version, CreateOption == 2, false, sourceDatabase == null? "": sourceDatabase.DataValue);
                    message = Language.Strings.DatabaseUpToDate;
                    systemBusy = true;
                    // On success the process exits at once. On failure ready is restored and the
                    // busy state cleared so the update can be retried.
                    Environment.Exit(0);
                }
                catch (Exception ex)
                {
                    LogErrorMessage(ex);                    
                    ready = true;
                    systemBusy = false;
                    Common.DispatcherService.dispatcherService.dispatch(() => {  ((DelegateCommand)updateCommand).RaiseCanExecuteChanged(); });
                }
            });
        }
        /// <summary>
        /// Get the server list
        /// </summary>
        private IEnumerable<ServerInstance> getSQLServers(bool shouldSortList)
        {

            // Combines servers found on the network by SqlDataSourceEnumerator with instances
            // registered on this machine. Each entry holds the host name and the full
            // host\instance name.
            var instances = new List<ServerInstance>();            

            DataView tmpSources = SqlDataSourceEnumerator.Instance.GetDataSources().DefaultView;
            tmpSources.Sort = "ServerName";

            foreach(DataRowView source in tmpSources)
            {
                string version = source["Version"].ToString();
                //For sql server earlier versions, remove
                if (version.Length <= 2 || (Convert.ToDouble(version.Substring(0,2)) >= 10) )
                {
                    string serverName = source["ServerName"].ToString();
                    string instanceName = source["InstanceName"].ToString();
                    if (!string.IsNullOrEmpty(instanceName))
                        serverName = string.Format("{0}\\{1}", serverName, instanceName);
                    // The host name from the row, without the instance, is passed first and the
                    // full name second.
                    instances.Add(new ServerInstance(source["ServerName"].ToString(), serverName));   
                }
            }


            foreach(var instance in GetLocalSqlServerInstanceNames())
            {
                var foundInstance = string.Format("{0}\\{1}", Environment.MachineName, instance);
                ServerInstance tmpInstance = new ServerInstance(Environment.MachineName, foundInstance);
                // A local instance is added only when no network entry has the same full name, so
                // an instance found both ways appears once.
                if (!instances.Exists(e => e.serverName == tmpInstance.serverName))
                    instances.Add(tmpInstance);
            }   
            // The network rows were sorted by host name only; sorting by full name also puts the
            // local additions in order.
            if(shouldSortList)    
                instances = instances.OrderBy(e => e.serverName).ToList();
            return instances;
        }

        public static List<string> GetLocalSqlServerInstanceNames()
        {
            // Reads the InstalledInstances value under the SQL Server key from two registry views
            // and merges them, keeping the first list's order and adding names from the second
            // that are not already present.
            RegistryValueDataReader reader = new RegistryValueDataReader();
            string[] instanceNames32 = reader.ReadRegistryValueData(DatabaseUtility.RegistryHive.Wow64, Registry.LocalMachine
                , @"SOFTWARE\Microsoft\Microsoft SQL Server",
                "InstalledInstances");
            string[] instanceNames64 = reader.ReadRegistryValueData(DatabaseUtility.RegistryHive.Wow6432, Registry.LocalMachine
                , @"SOFTWARE\Microsoft\Microsoft SQL Server",
                "InstalledInstances");

            var instances = new List<string> (instanceNames32);
            
            foreach (var instance64 in instanceNames64)
            {
                if (!instances.Contains(instance64))
                    instances.Add(instance64);
            }
            return instances;
        }
        #endregion
        #region communication with MainWindow
        private DaldeVex.Dialogs.MessageBase _toViewMessage;


        /// <summary>
        /// Communication between ViewModel and MainWindow View
        /// </summary>
        public MessageBase toViewMessage
        {
            get { return _toViewMessage; }
            // A notice is raised only when the value changes, which is why each sendMessage call
            // passes a new message object.
            set { if (_toViewMessage != value) { _toViewMessage = value; onPropertyChanged("toViewMessage"); } }
        }

        /// <summary>
        /// send message to MainWindow to show
        /// </summary>
        public void sendMessage(MessageBase message)
        {
            this.toViewMessage = message;
        }
        #endregion
    }
}
