/*
 * Imports the accounts listed in an AcctList .adf index, and the per-account .adf files it names,
 * into the current application database. Progress is reported through bindable properties while
 * the work runs on a background task. The user picks the index through browseAccountCommand, which
 * sets databaseLocation. updateCommand then runs updateDatabase, which checks versions, creates
 * the database, copies operators and calls createAccount for each index row. createAccount builds
 * one account and its children in a fixed order, each step in its own context, sharing
 * accountsLive and accountsNew for duplicate checks and rollback, while a cancel flag set from the
 * UI is polled between lock profiles and between accounts.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Command;
using DaldeVex.Common;
using DaldeVex.Dialogs;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Model.LockModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
namespace DaldeVex.UpgradeUtility
{
    /// <summary>
    /// Main conversion logic
    /// </summary>
    public class ConversionViewModel : INotifyPropertyChanged
    {
        #region Public Definations

        /// <summary>
        /// _msg carries the result line for the account being converted. CreateAccount sets it to
        /// the completed text, createAccount replaces it with the failure text when a step throws,
        /// and createAccount then posts whichever text is current to messages.
        /// </summary>
        string _msg, _databaseLocation, _progressInfo, _accountDescription, _lockDiscription;
        /// <summary>
        /// Backing fields for the flags the view binds to. The canFinish and databaseLocation
        /// setters also drive canCancel and canUpdate, so writing through the properties keeps
        /// those pairs consistent where writing these fields would not.
        /// </summary>
        bool _processing, _canFinish, _canCancel, _canPrevious, _canUpdate;
        ObservableCollection<string> _messages;
        ICommand _browseAccountCommand, _updateCommand, _exitCommand;
        /// <summary>
        /// Backing fields for the progress bar. progress is reset for each account by
        /// createLockProfiles and counted down by deleteAccounts, so what it measures depends on
        /// which phase is running.
        /// </summary>
        int _progress, _progressMaximum, _progressMinimum;
        /// <summary>
        /// True only while updateDatabase runs, from just after its resets until its finally block.
        /// exitCommand and MainWindow_Closing read it to choose between asking to cancel and
        /// closing at once.
        /// </summary>
        public bool processing { get { return _processing; } private set { _processing = value; onPropertyChanged("processing"); } }
        /// <summary>
        /// Message to be displayed for software upgrade
        /// </summary>
        public string UpdateUtility_Msg { get { return String.Format(Strings.UpdateUtility_Msg, ApplicationData.applicationData.version); } }
        /// <summary>
        /// Every account known to the target database during a run. It is filled with the existing
        /// accounts before conversion, extended by CreateAccount and trimmed by createAccount on
        /// failure, so the duplicate checks in IsExistingAccount and checkDescription also see
        /// accounts added earlier in the same run.
        /// </summary>
        IList<AccountInfo> accountsLive { get; set; }
        /// <summary>
        /// Accounts created by the current run only, which deleteAccounts removes on cancel or
        /// error. updateDatabase sets it to null in its finally block, so a deleteAccounts call
        /// after the run deletes nothing.
        /// </summary>
        IList<AccountInfo> accountsNew { get; set; }
        /// <summary>
        /// Account List location (.adf file) 
        /// </summary>
        public string databaseLocation { get { return _databaseLocation; } private set { _databaseLocation = value; canUpdate = value != null; onPropertyChanged("databaseLocation"); } }
        /// <summary>
        /// Written on the UI side by exitCommand and MainWindow_Closing, and read by the worker
        /// task. createLockProfiles leaves its loop when it is set, and updateDatabase then rolls
        /// back and sets it back to false.
        /// </summary>
        public bool cancel { get; set; }
        /// <summary>
        /// Indicates whether conversion is completed successfully or not 
        /// </summary>
        public bool canFinish { get { return _canFinish; } set { _canFinish = value; canCancel = !value; onPropertyChanged("canFinish"); } }
        public bool canCancel
        {
            get
            {
                return _canCancel;
            }
            set
            {
                _canCancel = value;
                onPropertyChanged("canCancel");
            }
        }
        /// <summary>
        /// Set to true when a run ends early through a version check, cancellation or an exception.
        /// updateDatabase also reads it after the account loop to decide whether to report success.
        /// </summary>
        public bool canPrevious
        {
            get
            {
                return _canPrevious;
            }
            set
            {
                _canPrevious = value;
                onPropertyChanged("canPrevious");
            }
        }
        public bool canUpdate { get { return _canUpdate; } set { _canUpdate = value; onPropertyChanged("canUpdate"); } }
        /// <summary>
        /// Show conversion process ad messages
        /// </summary>
        public ObservableCollection<string> messages { get { return _messages; } set { _messages = value; onPropertyChanged("messages"); } }
        /// <summary>
        ///  Current processing account information for conversion
        /// </summary>
        public string progressInfo { get { return _progressInfo; } set { _progressInfo = value; onPropertyChanged("progressInfo"); } }
        /// <summary>
        /// Current processing value information for conversion 
        /// </summary>
        public int progress
        {
            get
            {
                return _progress;
            }
            set
            {
                _progress = value;
                onPropertyChanged("progress");
                // ProgressStatus is computed from progress and stores nothing, so each change to
                // progress must also raise its name for the view to refresh the text.
                onPropertyChanged("ProgressStatus");
            }
        }
        /// <summary>
        /// Formats the current lock profile description with progress and progressMaximum, e.g. a
        /// profile "Front Door" at 3 of 12 passes those three values to the format. The setters of
        /// every value it reads raise its name.
        /// </summary>
        public string ProgressStatus { get { return String.Format(Strings.UpdateUtility_ProcessingLockProfile, LockProfileDescription, progress, progressMaximum); } }
        /// <summary>
        /// Current processing account 
        /// </summary>
        public string AccountDescription { get { return _accountDescription; } set { _accountDescription = value; onPropertyChanged("AccountDescription"); onPropertyChanged("ProgressStatus"); } }
        /// <summary>
        /// Current processing  Lock Profile
        /// </summary>
        public string LockProfileDescription { get { return _lockDiscription; } set { _lockDiscription = value; onPropertyChanged("LockProfileDescription"); onPropertyChanged("ProgressStatus"); } }
        /// <summary>
        /// Indicates maximum range of the value that processing element can hold
        /// </summary>
        public int progressMaximum { get { return _progressMaximum; } set { _progressMaximum = value; onPropertyChanged("progressMaximum"); onPropertyChanged("ProgressStatus"); } }
        /// <summary>
        /// Indicates minimum range of the value that processing element can hold
        /// </summary>
        public int progressMinimum
        {
            get
            {
                return _progressMinimum;
            }
            set
            {
                _progressMinimum = value;
                onPropertyChanged("progressMinimum");
            }
        }
        /// <summary>
        /// Initiate Browse Account Command
        /// </summary>
        public ICommand browseAccountCommand
        {
            get
            {
                if (_browseAccountCommand == null)
                {
                    // Asks the view to show an open-file dialog in the executable's folder,
                    // filtered to AcctList*.adf. The callback keeps only the first chosen file; a
                    // null or empty selection sets databaseLocation to null, which disables the
                    // update.
                    _browseAccountCommand = new DelegateCommand(() => sendMessage(new OpenFile(new DelegateCommand<string[]>(files =>
                    {
                        if (files != null && files.Length > 0)
                            databaseLocation = files[0];
                        else
                            databaseLocation = null;
                    }), false, ApplicationData.applicationData.executingLocation, "Account List Database (*.adf)|AcctList*.adf")), () => true);
                }
                return _browseAccountCommand;
            }
        }

        /// <summary>
        /// Initiate Update Command
        /// </summary>
        public ICommand updateCommand
        {
            get
            {
                // The update runs on a background task so the UI thread stays free to show
                // progress and the cancel prompt; the command does not keep the returned task.
                if (_updateCommand == null)
                    _updateCommand = new DelegateCommand(() => runActionAsync(() => updateDatabase()));
                return _updateCommand;
            }
        }
        /// <summary>
        /// Initiate Exit Command
        /// </summary>
        public ICommand exitCommand
        {
            get
            {
                if (_exitCommand == null)
                    _exitCommand = new DelegateCommand(() =>
                    {
                        // While a run is active, exiting only asks for confirmation, and a
                        // confirmation raises the cancel flag so the worker stops and rolls back.
                        // When no run is active the process ends at once with exit code 0.
                        if (processing)
                            sendMessage(new MessageYesNo(new DelegateCommand(() => cancel = true), Strings.UpdateUtility_CancelConfirm, Strings.Product));
                        else
                            Environment.Exit(0);
                    }, () => true);
                return _exitCommand;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Execute a task 
        /// </summary>
        /// <param name="executeMethod">Method to execute</param>
        public Task runActionAsync(Action executeMethod)
        {
            // Starts the action through the default task factory, which runs it on the thread
            // pool.
            var task = Task.Factory.StartNew(() => executeMethod());
            // The continuation runs only when the task faulted, and receives an AggregateException
            // whose message chain GetExceptionMessage flattens before handleException shows it.
            // Tasks that complete or are cancelled skip it.
            task.ContinueWith(antecedent => handleException(antecedent.Exception), TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }
        /// <summary>
        /// provide a proper message when exception occurred
        /// </summary>
        /// <param name="ex">Exception to describe</param>
        /// <returns>Message text</returns>
        string GetExceptionMessage(Exception ex)
        {
            // Appends each inner exception's message on its own line, recursing until an exception
            // has no inner one, e.g. an outer "A" wrapping "B" wrapping "C" gives "A", "B" and "C"
            // on three lines.
            string msg = ex.Message;
            if (ex.InnerException != null)
                msg += Environment.NewLine + GetExceptionMessage(ex.InnerException);
            return msg;
        }
        /// <summary>
        /// Handle exception when running conversion
        /// </summary>
        /// <param name="ex">Exception to handle</param>
        void handleException(Exception ex)
        {
            string msg = GetExceptionMessage(ex);
            // A missing-file error is recognized by its English text anywhere in the combined
            // chain and replaced by the localized accounts-file message, sent through the
            // single-argument Message. Every other error goes out as an error-styled message with
            // the application error caption.
            if (msg.Contains("Could not find file"))
            {
                msg = Strings.UpdateUtility_UnableToLocateAccountsFile;
                sendMessage(new Message(msg)); return;
            }
            sendMessage(new Message(MessageBoxImage.Error, msg, Strings.ApplicationError));
        }
        void updateDatabase()
        {
            // Resets the bar to 0 of 1 for the new run; later phases set their own ranges.
            progressMaximum = 1;
            progress = 0;
            progressMinimum = 0;
            // A new collection is assigned instead of clearing the old one, and the property
            // change tells the view to rebind to it. Items are added later through
            // DispatcherService.
            messages = new ObservableCollection<string>();
            canFinish = false;
            canPrevious = false;
            // From here until the finally block, exit and window-close requests ask to cancel
            // instead of closing.
            processing = true;
            try
            {
                // List changes are routed through the dispatcher because this method runs on the
                // worker task, not the UI thread.
                DispatcherService.dispatcherService.dispatch(() => messages.Add(Strings.Executing));
                // The index table has one row per account with its description and file name.
                // checkDatabaseVersion returns a message only when the index does not fit, and
                // that message ends the run before the target database is touched.
                var accounts = DataManager.getData(databaseLocation, AcctList.Index.selectAll);
                var msg = DataManager.checkDatabaseVersion(accounts);
                if (msg != null)
                {
                    sendMessage(new Message(msg));
                    canPrevious = true;
                    return;
                }
                // An existing database of another version is left unchanged, so nothing is
                // imported into it.
                if (!Database.createDatabase(ApplicationData.applicationData.version, true))
                {
                    sendMessage(new Message(Strings.UpdateUtility_VersionMismatch));
                    canPrevious = true;
                    return;
                }
                // Operators are copied and saved once the database exists. They stay in the
                // database, and deleteAccounts never removes them.
                var users = DataManager.getData(databaseLocation, AcctList.Users.selectAll);
                // Operators are matched by trimmed user name, so a name already in the database
                // keeps its stored record. All new operators are written by a single SaveChanges.
                using (var ctx = Database.getContext())
                {
                    foreach (DataRowView rowView in users.DefaultView)
                    {
                        var userName = rowView[AcctList.Users.Columns.userName].ToString().Trim();
                        // IsUserExists reports a failing query as an existing user, so on such a
                        // failure the operator is skipped rather than inserted.
                        if (!IsUserExists(ctx, userName))
                            ctx.AddToUsers(createOperator(rowView));
                    }
                    ctx.SaveChanges();
                }
                // count numbers the index rows as they are processed and feeds progressInfo.
                int count = 0;
                accountsLive = new List<AccountInfo>();
                accountsNew = new List<AccountInfo>();
                // accountsLive starts as a snapshot of the accounts already in the database,
                // ordered by description, before any account from this index is added.
                using (var context = Database.getContext())
                {
                    var lstAccounts = (from account in context.Accounts
                                       orderby account.Description
                                       select account).ToList();
                    foreach (var acc in lstAccounts)
                        accountsLive.Add(new AccountInfo() { AccountID = acc.AccountID, Description = acc.Description });
                }
                // Each index row names its account file relative to the index file's folder, e.g.
                // an index in folder D with file column Acct1.adf gives D\Acct1.adf.
                foreach (DataRowView rowView in accounts.DefaultView)
                {
                    AccountDescription = rowView[AcctList.Index.Columns.description].ToString().Trim();
                    // The counter text counts rows, not accounts created, e.g. the third of ten
                    // rows is formatted with 3 and 10 even if earlier rows were skipped as
                    // duplicates.
                    progressInfo = String.Format(Strings.UpdateUtility_ProcessingAccount, AccountDescription, ++count, accounts.DefaultView.Count);
                    var accountFile = Path.Combine(Path.GetDirectoryName(databaseLocation), rowView[AcctList.Index.Columns.file].ToString());
                    // Failures after the account row exists are handled inside createAccount,
                    // which logs them and lets the loop continue. An exception before that point
                    // propagates to the catch below and rolls back the whole run.
                    createAccount(accountFile, rowView);
                    // Cancel is checked only here, between accounts, and between lock profiles
                    // inside createLockProfiles, so the current account completes its remaining
                    // steps first. deleteAccounts then removes every account created in this run,
                    // and cancel is cleared so the next run starts clean.
                    if (cancel)
                    {
                        deleteAccounts();
                        canPrevious = true;
                        cancel = false;
                        canCancel = false;
                        sendMessage(new Message(Strings.UpdateUtility_CancelMessage));
                        DispatcherService.dispatcherService.dispatch(() =>
                        {
                            // Clears the per-account log on the dispatcher so only the
                            // cancellation notice remains visible.
                            if (messages.Count > 0)
                                messages.Clear();
                            messages.Add(Strings.UpdateUtility_CancelMessage);
                        });
                        break;
                    }
                }

                // canPrevious is still false only when the loop ran to its end without cancelling,
                // so success is reported only then. Accounts skipped or failed individually do not
                // prevent it.
                if (!canPrevious)
                    sendMessage(new Message(String.Format(Strings.UpdateUtility_UpdatedSuccessfully, ApplicationData.applicationData.version)));
            }
            catch (Exception ex)
            {
                // Rollback runs first, then the error is reported. If the error came before
                // accountsNew was filled, deleteAccounts finds nothing to delete.
                deleteAccounts();
                handleException(ex);
                canPrevious = true;
            }
            finally
            {
                // Clearing accountsNew closes the run's rollback list. canFinish set to true also
                // turns off canCancel, and processing set to false lets the window close without a
                // prompt.
                accountsNew = null;
                canFinish = true;
                processing = false;
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            }
        }

        /// <summary>
        /// Operator (application login) from a row of the AcctList Users table
        /// </summary>
        public static User createOperator(DataRowView rowView)
        {
            var user = new User();
            user.Description = rowView[AcctList.Users.Columns.description].ToString().Trim();
            user.FName = rowView[AcctList.Users.Columns.firstName].ToString().Trim();
            user.UName = rowView[AcctList.Users.Columns.userName].ToString().Trim();
            user.PWD = rowView[AcctList.Users.Columns.password].ToString().Trim();
            // The level value is used three ways: it is stored as is, it enables the operator when
            // above 0, and it makes the operator an admin when exactly 2. For example, level 1
            // gives an enabled non-admin and level 0 a disabled non-admin. Text columns are
            // trimmed.
            user.UserLevel = Convert.ToInt32(rowView[AcctList.Users.Columns.userLevel]);
            user.UserEnabled = Convert.ToInt32(rowView[AcctList.Users.Columns.userLevel]) > 0;
            user.IsAdmin = (Convert.ToInt32(rowView[AcctList.Users.Columns.userLevel]) == 2);
            return user;
        }

        /// <summary>
        /// Checks whether user already exists
        /// </summary>
        /// <param name="ctx">DaldeVexEntities</param>
        /// <param name="uname">User name</param>
        /// <returns></returns>
        bool IsUserExists(DaldeVexEntities ctx, string uname)
        {
            try
            {
                // Compares user names as the store compares them. Any exception from the query is
                // reported as an existing user, so the caller skips the insert.
                bool isUserExists = ctx.Users.Any(urs => urs.UName == uname);
                return isUserExists;
            }
            catch (Exception)
            {
                return true;
            }
        }

        public void createAccount(string dbFileLocation, DataRowView index)
        {
            // Duplicate detection ignores case on the trimmed description, e.g. with "Main" in the
            // database an index row "MAIN" is skipped with a notice and nothing is written for it.
            if (IsExistingAccount(AccountDescription))
            {
                DispatcherService.dispatcherService.dispatch(() => messages.Add(String.Format(Strings.AccountExistsInDatabase, AccountDescription)));
                return;
            }
            // CreateAccount saves the account row in its own context before any child data, so
            // from here on a failure needs the explicit delete in the catch below.
            int accountId = CreateAccount(index, dbFileLocation, AccountDescription);
            try
            {
                // The order matters. Global users must exist before createLockUsers links lock
                // users to them, time zones before createSchedule looks them up by ZoneNo,
                // gateways and their locks before createLockProfiles matches serial numbers, and
                // lock profiles before createNetworks and createDTMS look them up by LockID.
                CreateOperatorPrivilege(accountId);
                createGlobalUsers(dbFileLocation, accountId);
                createTimeZones(dbFileLocation, accountId);
                createGateways(dbFileLocation, accountId);
                createLockProfiles(dbFileLocation, accountId);
                createNetworks(dbFileLocation, accountId);
                createDTMS(dbFileLocation, accountId);
            }
            catch (Exception e)
            {
                // Only one level of inner message is shown: the inner exception's message replaces
                // the outer one when present. The account line and the message are joined with a
                // newline and a tab.
                string errorMsg = e.Message;
                if (e.InnerException != null)
                {
                    errorMsg = e.InnerException.Message;
                }
                _msg = String.Format(Strings.UpdateUtility_Failed, AccountDescription);
                _msg = String.Format("{0}{1}\t{2}", _msg, Environment.NewLine, errorMsg);

                try
                {
                    // The failed account is dropped from both lists so later duplicate checks
                    // ignore it and deleteAccounts does not look for it again. Its row is then
                    // deleted through a fresh context.
                    AccountInfo accInfo = accountsLive.FirstOrDefault(p => p.AccountID == accountId);
                    if (accInfo != null)
                    {
                        accountsLive.Remove(accInfo);
                    }

                    AccountInfo accInfoTemp = accountsNew.FirstOrDefault(p => p.AccountID == accountId);
                    if (accInfoTemp != null)
                    {
                        accountsNew.Remove(accInfoTemp);
                    }

                    using (var context = Database.getContext())
                    {
                        Account account = context.Accounts.FirstOrDefault(p => p.AccountID == accountId);
                        if (account != null)
                        {
                            context.Accounts.DeleteObject(account);
                            context.SaveChanges();
                        }
                    }
                }
                finally
                {
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                }
            }
            finally
            {
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            }
            // Posts the completed text set by CreateAccount, or the failure text built above when
            // a step threw.
            DispatcherService.dispatcherService.dispatch(() => messages.Add(_msg));
        }
        /// <summary>
        ///  Check whether account already exist
        /// </summary>
        /// <param name="description">Account description</param>
        /// <returns></returns>
        private bool IsExistingAccount(string description)
        {
            // Both sides are lower-cased, so descriptions that differ only in case count as the
            // same account.
            if (accountsLive.Any(e => e.Description.ToLower() == description.ToLower()))
                return true;
            return false;
        }

        /// <summary>
        /// Create account from accounts 
        /// </summary>
        /// <param name="dbFileLocation">Account location</param>
        /// <param name="index">AccountInfo to be create from</param>
        /// <returns>Account id</returns>
        private int CreateAccount(DataRowView index, string dbFileLocation, string description)
        {
            // The context only adds and saves this one account. AccountID is read only after
            // SaveChanges, once the inserted row's key is known.
            using (var context = Database.getContext())
            {
                Account account = new Account();
                _msg = String.Format(Strings.UpdateUtility_Completed, description);
                account.Description = checkDescription(index[AcctList.Index.Columns.description].ToString().Trim());
                // The security key is read only when the index table has a SecKey column. A
                // missing column or a blank value leaves the key empty, and the fallback below
                // then applies.
                if (index.DataView.Table.Columns.Contains("SecKey"))
                    account.SecurityKey = index[AcctList.Index.Columns.securityKey].ToString().Trim();
                account.User300Enabled = false;
                account.UsedEmergencyGroup = 1;
                account.IsProtected = false;
                account.ProtectedBy = null;
                account.ProtectionPassword = null;
                account.IsWANVisible = false;
                if (string.IsNullOrEmpty(account.SecurityKey))
                    account.SecurityKey = "000000";
                // Each GlobalOptions row overwrites the same three settings, so with several rows
                // the last one wins. With no rows, Ambush, UseAmbush and ShowUserId keep the
                // entity defaults.
                foreach (DataRow rowObj in DataManager.getData(dbFileLocation, Acct.GlobalOptions.selectAll).Rows)
                {
                    if (rowObj[Acct.GlobalOptions.Columns.ambush].ToString().Trim().Length > 0)
                    {
                        account.Ambush = rowObj[Acct.GlobalOptions.Columns.ambush].ToString().Trim();
                    }
                    else
                    {
                        account.Ambush = "FF";
                    }

                    bool useAmbush = false;
                    // bool.TryParse accepts only True or False in any case, and leaves false
                    // otherwise, so values such as 1 or a blank become false.
                    bool.TryParse(rowObj[Acct.GlobalOptions.Columns.useAmbush].ToString(), out useAmbush);
                    account.UseAmbush = useAmbush;

                    bool showUsrId = false;
                    bool.TryParse(rowObj[Acct.GlobalOptions.Columns.showUsrId].ToString(), out showUsrId);
                    account.ShowUserId = showUsrId;
                }
                context.Accounts.AddObject(account);
                context.SaveChanges();
                // The same AccountInfo instance goes into both lists. It carries the description
                // from the index rather than the possibly suffixed one stored on the account.
                var tmpAccount = new AccountInfo() { AccountID = account.AccountID, Description = description };
                accountsLive.Add(tmpAccount);
                accountsNew.Add(tmpAccount);
                return account.AccountID;
            }
        }

        /// <summary>
        ///  Check whether account already exist appended with count 
        /// </summary>
        /// <param name="description">Account description</param>
        /// <returns></returns>
        private string checkDescription(string description)
        {
            // Appends an increasing number until the name is free, matching case-sensitively. With
            // "Main" and "Main 1" taken, "Main" is tried, then "Main 1", then "Main 2", which is
            // returned.
            string descriptionTemp = description;
            int count = 1;
            //Loop until no duplicates found
            while (accountsLive.Any(e => e.Description == descriptionTemp))
                descriptionTemp = String.Format("{0} {1}", description, count++);
            return descriptionTemp;
        }

        /// <summary>
        /// Set Operator Previlege for Account ID
        /// </summary>
        /// <param name="accountId"></param>
        private void CreateOperatorPrivilege(int accountId)
        {
            using (var ctx = Database.getContext())
            {
                // Each non-admin operator gets one privilege row for the new account with every
                // permission off, and admins get none. SaveChanges runs whenever the account is
                // found, even with nothing to add.
                var accountToUpdate = ctx.Accounts.FirstOrDefault(p => p.AccountID == accountId);
                if (accountToUpdate != null)
                {
                    var usersToUpdate = ctx.Users.Where(p => p.IsAdmin == false);
                    if (usersToUpdate.Any())
                    {
                        foreach (var user in usersToUpdate)
                        {
                            OperatorPrivilege operatorPrivilege = new OperatorPrivilege()
                            {
                                OperatorId = user.ID,
                                AccountId = accountToUpdate.AccountID,
                                IsEnabled = false,
                                CanCommunicate = false,
                                CanGateway = false,
                                CanUser = false,
                                CanLockProfile = false,
                                CanGeneratePIN = false,
                                CanFeatureAndSchedule = false
                            };
                            accountToUpdate.OperatorPrivileges.Add(operatorPrivilege);
                        }

                    }
                    ctx.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Create Global Users
        /// </summary>
        /// <param name="dbFileLocation">Account location</param>
        /// <param name="accountId">Account ID</param>
        private void createGlobalUsers(string dbFileLocation, int accountId)
        {
            // All user rows are read before the context opens. Each new user is added to the
            // account's GlobalUsers collection, which the ID check below searches, so a user ID
            // repeated in the file is imported once.
            DataTable userList = DataManager.getData(dbFileLocation, Acct.Users.selectAll);
            using (var context = Database.getContext())
            {
                var account = context.Accounts.FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    foreach (DataRow userListDR in userList.Rows)
                    {
                        GlobalUser user = new GlobalUser();

                        // The user name is read before the duplicate test, so a row whose ID is
                        // already present is read but discarded.
                        if (userListDR[Acct.Users.Columns.user].ToString().Length > 0)
                            user.User = userListDR[Acct.Users.Columns.user].ToString().Trim();
                        int tmpUserId = Convert.ToInt32(userListDR[Acct.Users.Columns.userID]);
                        if (!account.GlobalUsers.Any(e => e.AccountID == account.AccountID && e.ID == tmpUserId))
                        {
                            user.ID = tmpUserId;
                            if (userListDR[Acct.Users.Columns.code].ToString().Length > 0)
                                user.Code = userListDR[Acct.Users.Columns.code].ToString().Trim();
                            if (userListDR[Acct.Users.Columns.rawCardData].ToString().Length > 0)
                                user.RawCardData = userListDR[Acct.Users.Columns.rawCardData].ToString();
                            if (userListDR[Acct.Users.Columns.proxType].ToString().Length > 0)
                                user.ProxType = Convert.ToInt32(userListDR[Acct.Users.Columns.proxType]);
                            if (userListDR[Acct.Users.Columns.proxLength].ToString().Length > 0)
                                user.ProxLength = Convert.ToInt32(userListDR[Acct.Users.Columns.proxLength]);
                            if (userListDR[Acct.Users.Columns.firstName].ToString().Length > 0)
                                user.FirstName = userListDR[Acct.Users.Columns.firstName].ToString();
                            if (userListDR[Acct.Users.Columns.lastName].ToString().Length > 0)
                                user.LastName = userListDR[Acct.Users.Columns.lastName].ToString();
                            if (userListDR[Acct.Users.Columns.address].ToString().Length > 0)
                                user.Address = userListDR[Acct.Users.Columns.address].ToString();
                            if (userListDR[Acct.Users.Columns.city].ToString().Length > 0)
                                user.City = userListDR[Acct.Users.Columns.city].ToString();
                            if (userListDR[Acct.Users.Columns.state].ToString().Length > 0)
                                user.State = userListDR[Acct.Users.Columns.state].ToString();
                            if (userListDR[Acct.Users.Columns.state].ToString().Length > 0)
                                user.State = userListDR[Acct.Users.Columns.state].ToString();
                            if (userListDR[Acct.Users.Columns.zip].ToString().Length > 0)
                                user.Zip = userListDR[Acct.Users.Columns.zip].ToString();
                            if (userListDR[Acct.Users.Columns.social].ToString().Length > 0)
                                user.Social = userListDR[Acct.Users.Columns.social].ToString();
                            // Older files may lack the LockDown column; the user then keeps the default.
                            if (userList.Columns.Contains(Acct.Users.Columns.lockDown))
                                user.LockDown = Convert.ToBoolean(userListDR[Acct.Users.Columns.lockDown]);
                            if (user.ID >= 10001)
                                user.Status = 16; //Should Sent User

                            // Only digits survive, e.g. "(12) 34-56" becomes "123456". A phone
                            // with no digits leaves Phone unset.
                            if (userListDR[Acct.Users.Columns.phone].ToString().Length > 0)
                            {
                                string phone = userListDR[Acct.Users.Columns.phone].ToString();
                                for (int i = 0; i < phone.Length; i++)
                                {
                                    char value = phone[i];
                                    if (char.IsDigit(value))
                                        user.Phone += value;
                                }
                            }

                            if (userListDR[Acct.Users.Columns.comments].ToString().Length > 0)
                                user.Comments = userListDR[Acct.Users.Columns.comments].ToString();

                            // A card type is kept only when a CardFormat of exactly that name
                            // exists. Otherwise the format named Unknown is used if present, and
                            // if not the type stays unset.
                            if (userListDR[Acct.Users.Columns.cardType].ToString().Length > 0)
                            {
                                string formatName = userListDR[Acct.Users.Columns.cardType].ToString();
                                if (context.CardFormats.Any(e => e.FormatName == formatName))
                                {
                                    user.CardType = userListDR[Acct.Users.Columns.cardType].ToString();
                                }
                                else
                                {
                                    CardFormat cardFormat = context.CardFormats.SingleOrDefault(e => e.FormatName == "Unknown");
                                    if (cardFormat != null)
                                        user.CardType = cardFormat.FormatName;
                                }
                            }

                            if (userListDR[Acct.Users.Columns.facility].ToString().Length > 0)
                                user.Facility = userListDR[Acct.Users.Columns.facility].ToString();

                            if (userListDR[Acct.Users.Columns.cardCode].ToString().Length > 0)
                                user.CardCode = userListDR[Acct.Users.Columns.cardCode].ToString();

                            if (userListDR[Acct.Users.Columns.cardID].ToString().Length > 0)
                                user.CardID = userListDR[Acct.Users.Columns.cardID].ToString();
                            account.GlobalUsers.Add(user);
                        }
                    }
                    // All users of the account are written by one SaveChanges.
                    context.SaveChanges();
                }
            }
        }
        private void createTimeZones(string dbFileLocation, int accountId)
        {
            DataTable timezones = DataManager.getData(dbFileLocation, Acct.TimeZone.selectAll);
            using (var context = Database.getContext())
            {
                var account = context.Accounts.FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    Model.TimeZone timezone = null;
                    int zoneId = 0;
                    // Rows must arrive grouped by zone, because a new TimeZone starts whenever the
                    // zone ID differs from the previous row's. Zones 1, 1, 2 give two zones with
                    // two and one details, while 1, 2, 1 create zone 1 twice.
                    foreach (DataRow tzone in timezones.Rows)
                    {
                        if (zoneId != Convert.ToInt32(tzone[Acct.TimeZone.Columns.zoneID]))
                        {
                            //Generate the time zone
                            timezone = new Model.TimeZone();
                            timezone.ZoneNo = Convert.ToInt32(tzone[Acct.TimeZone.Columns.zoneID]);

                            timezone.IsHolidayTimeZone = false;
                            account.TimeZones.Add(timezone);
                            zoneId = timezone.ZoneNo;
                        }
                        Model.TimeZoneDetail timeZoneDetail = new Model.TimeZoneDetail();
                        // Day names are normalized by getDayString, and times are converted by
                        // convertToTimeSpan, which yields null for blank or unparsable text.
                        timeZoneDetail.Day = getDayString(tzone[Acct.TimeZone.Columns.day].ToString().Trim());//Day
                        timeZoneDetail.Start = convertToTimeSpan(tzone[Acct.TimeZone.Columns.start].ToString());
                        timeZoneDetail.End = convertToTimeSpan(tzone[Acct.TimeZone.Columns.end].ToString());
                        timeZoneDetail.Month = Convert.ToInt32(tzone[Acct.TimeZone.Columns.month]);
                        // A zero day of month becomes 10. Any other value is re-read as
                        // hexadecimal text, e.g. "12" is stored as 18.
                        timeZoneDetail.DayofMonth = Convert.ToInt32(tzone[Acct.TimeZone.Columns.dayofMonth]) == 0 ? 10 : Convert.ToInt32(tzone[Acct.TimeZone.Columns.dayofMonth].ToString(), 16);
                        // Each detail covers a single date, so the end month and end day copy the
                        // start.
                        timeZoneDetail.EndMonth = timeZoneDetail.Month;
                        timeZoneDetail.EndDayofMonth = timeZoneDetail.DayofMonth;
                        timeZoneDetail.IsHolidayTimeDetails = false;
                        timeZoneDetail.Status = Convert.ToBoolean(tzone[Acct.TimeZone.Columns.status]);
                        int dayno = Convert.ToInt32(tzone[Acct.TimeZone.Columns.dayNo]);
                        // Day number 8 is stored as 10; every other day number passes through
                        // unchanged.
                        timeZoneDetail.DayNo = (dayno == 8) ? 10 : dayno;
                        timezone.TimeZoneDetails.Add(timeZoneDetail);
                    }
                    context.SaveChanges();
                }
            }
        }
        private void createGateways(string dbFileLocation, int accountId)
        {
            DataTable getGateway = DataManager.getData(dbFileLocation, Acct.Gateway.selectAll);
            using (var context = Database.getContext())
            {
                var account = context.Accounts.FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    foreach (DataRow dr in getGateway.Rows)
                    {
                        // Every gateway starts from fixed defaults for addresses, ports and flags.
                        // Each optional column below overrides its default only when its trimmed
                        // text is not empty.
                        Gateway gateway = new Gateway();
                        gateway.DefaultGatewayAddress = "0.0.0.0";
                        gateway.WANAddress = "0.0.0.0";
                        gateway.TCPPort = 10001;
                        gateway.UDPPort = 30718;
                        gateway.InSync = true;
                        gateway.IsExpanderSuported = false;
                        gateway.ExpanderGroupNo = 0;
                        gateway.HostingSyncPending = false;
                        gateway.MACAddress = dr[Acct.Gateway.Columns.MACAddress].ToString().Trim();
                        gateway.UseDHCP = Convert.ToBoolean(dr[Acct.Gateway.Columns.useDHCP]);
                        // RemoteStatus follows the DHCP flag read just above: 2 with DHCP, 3
                        // without.
                        gateway.RemoteStatus = gateway.UseDHCP ? 2 : 3;
                        gateway.LastCommStatus = Convert.ToBoolean(dr[Acct.Gateway.Columns.lstCommStat]);
                        gateway.IPAddress = dr[Acct.Gateway.Columns.IPAddress].ToString().Trim();
                        if (dr[Acct.Gateway.Columns.subNetMask].ToString().Trim().Length > 0)
                            gateway.SubNetMask = dr[Acct.Gateway.Columns.subNetMask].ToString().Trim();
                        else
                            gateway.SubNetMask = "0.0.0.0";
                        if (dr[Acct.Gateway.Columns.gatewayAddress].ToString().Trim().Length > 0)
                            gateway.DefaultGatewayAddress = dr[Acct.Gateway.Columns.gatewayAddress].ToString().Trim();
                        if (dr[Acct.Gateway.Columns.wirelessMode].ToString().Trim().Length > 0)
                            gateway.WirelessMode = Convert.ToInt32(dr[Acct.Gateway.Columns.wirelessMode]);
                        if (dr[Acct.Gateway.Columns.SSID].ToString().Trim().Length > 0)
                            gateway.SSID = dr[Acct.Gateway.Columns.SSID].ToString().Trim();
                        if (dr[Acct.Gateway.Columns.networkType].ToString().Trim().Length > 0)
                            gateway.NetworkType = Convert.ToInt32(dr[Acct.Gateway.Columns.networkType]);
                        if (dr[Acct.Gateway.Columns.WiFiChannelNo].ToString().Trim().Length > 0)
                            gateway.WiFiChannelNo = Convert.ToInt32(dr[Acct.Gateway.Columns.WiFiChannelNo]);
                        if (dr[Acct.Gateway.Columns.securityType].ToString().Trim().Length > 0)
                            gateway.SecurityType = Convert.ToInt32(dr[Acct.Gateway.Columns.securityType]);

                        // Authentication and key type are read only for gateways whose
                        // WirelessMode, as set above, is greater than 0. Encryption is read for
                        // every gateway.
                        if (gateway.WirelessMode > 0)
                        {
                            if (dr[Acct.Gateway.Columns.authentication].ToString().Trim().Length > 0)
                                gateway.Authentication = Convert.ToInt32(dr[Acct.Gateway.Columns.authentication]);
                        }
                        if (dr[Acct.Gateway.Columns.encryption].ToString().Trim().Length > 0)
                            gateway.Encryption = Convert.ToInt32(dr[Acct.Gateway.Columns.encryption]);
                        if (gateway.WirelessMode > 0)
                        {
                            if (dr[Acct.Gateway.Columns.keyType].ToString().Trim().Length > 0)
                                gateway.KeyType = Convert.ToInt32(dr[Acct.Gateway.Columns.keyType]);
                        }
                        if (dr[Acct.Gateway.Columns.key1].ToString().Trim().Length > 0)
                            gateway.Key1 = dr[Acct.Gateway.Columns.key1].ToString().Trim();
                        if (dr[Acct.Gateway.Columns.GWFWMaj].ToString().Trim().Length > 0)
                            gateway.FWMajor = Convert.ToInt32(dr[Acct.Gateway.Columns.GWFWMaj]);
                        if (dr[Acct.Gateway.Columns.GWFWMin].ToString().Trim().Length > 0)
                            gateway.FWMinor = Convert.ToInt32(dr[Acct.Gateway.Columns.GWFWMin]);
                        if (dr[Acct.Gateway.Columns.DHCPName].ToString().Trim().Length > 0)
                            gateway.DHCPName = dr[Acct.Gateway.Columns.DHCPName].ToString().Trim();
                        if (dr[Acct.Gateway.Columns.GWRFChan].ToString().Trim().Length > 0)
                            gateway.RFChannel = Convert.ToInt32(dr[Acct.Gateway.Columns.GWRFChan]);
                        if (dr[Acct.Gateway.Columns.syncWordUP].ToString().Trim().Length > 0)
                            gateway.SyncWordUpper = Convert.ToInt32(dr[Acct.Gateway.Columns.syncWordUP]);
                        if (dr[Acct.Gateway.Columns.syncWordLW].ToString().Trim().Length > 0)
                            gateway.SyncWordLower = Convert.ToInt32(dr[Acct.Gateway.Columns.syncWordLW]);
                        gateway.Group = 1; //  default                   
                        if (dr[Acct.Gateway.Columns.GWStatus].ToString().Trim().Length > 0)
                            gateway.Status = Convert.ToInt32(dr[Acct.Gateway.Columns.GWStatus]);
                        // A blank last-update value is replaced with the local time of the
                        // conversion.
                        if (dr[Acct.Gateway.Columns.lastUpdate].ToString().Trim().Length > 0)
                            gateway.LastUpdate = Convert.ToDateTime(dr[Acct.Gateway.Columns.lastUpdate]);
                        else
                            gateway.LastUpdate = DateTime.Now;
                        if (dr[Acct.Gateway.Columns.GWDescription].ToString().Trim().Length > 0)
                            gateway.Description = dr[Acct.Gateway.Columns.GWDescription].ToString().Trim();
                        // Network locks are attached before the gateway joins the account so
                        // AssignedLocks can count them. The locks and the gateway are written
                        // together by the SaveChanges at the end.
                        createNetworkLocks(dbFileLocation, account, gateway);
                        gateway.AssignedLocks = gateway.NetworkLocks.Count;
                        account.Gateways.Add(gateway);
                    }
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// create Network Lock for a particular account ID
        /// </summary>
        /// <param name="dbFileLocation"></param>
        /// <param name="account"></param>
        /// <param name="gateway"></param>
        private void createNetworkLocks(string dbFileLocation, Account account, Gateway gateway)
        {
            // The lock query is formatted with the gateway's MAC address, so only locks listed
            // under a gateway row of this file are read here.
            DataTable networkLocks = DataManager.getData(dbFileLocation, String.Format(Acct.NetworkLock.selectAll, gateway.MACAddress));
            foreach (DataRow networkLockDR in networkLocks.Rows)
            {
                NetworkLock networkLock = new NetworkLock();
                // RFAddress is 0 for every imported lock. Each other field keeps its default when
                // its column is blank, and LastUpdate falls back to the current time.
                networkLock.RFAddress = 0;
                networkLock.SerialNo = networkLockDR[Acct.NetworkLock.Columns.serialNo].ToString().Trim();
                if (networkLockDR[Acct.NetworkLock.Columns.assigned].ToString().Trim().Length > 0)
                    networkLock.Assigned = Convert.ToInt32(networkLockDR[Acct.NetworkLock.Columns.assigned]);
                if (networkLockDR[Acct.NetworkLock.Columns.lckAddress].ToString().Trim().Length > 0)
                    networkLock.Address = Convert.ToInt32(networkLockDR[Acct.NetworkLock.Columns.lckAddress]);
                if (networkLockDR[Acct.NetworkLock.Columns.lckFWMaj].ToString().Trim().Length > 0)
                    networkLock.FWMajor = Convert.ToInt32(networkLockDR[Acct.NetworkLock.Columns.lckFWMaj]);
                if (networkLockDR[Acct.NetworkLock.Columns.lckFWMin].ToString().Trim().Length > 0)
                    networkLock.FWMinor = Convert.ToInt32(networkLockDR[Acct.NetworkLock.Columns.lckFWMin]);
                if (networkLockDR[Acct.NetworkLock.Columns.model].ToString().Trim().Length > 0)
                    networkLock.Model = networkLockDR[Acct.NetworkLock.Columns.model].ToString().Trim();
                if (networkLockDR[Acct.NetworkLock.Columns.lockType].ToString().Trim().Length > 0)
                    networkLock.LockType = Convert.ToInt32(networkLockDR[Acct.NetworkLock.Columns.lockType]);
                if (networkLockDR[Acct.NetworkLock.Columns.passage].ToString().Trim().Length > 0)
                    networkLock.Passage = Convert.ToBoolean(networkLockDR[Acct.NetworkLock.Columns.passage]);
                if (networkLockDR[Acct.NetworkLock.Columns.lowBattery].ToString().Trim().Length > 0)
                    networkLock.LowBattery = Convert.ToBoolean(networkLockDR[Acct.NetworkLock.Columns.lowBattery]);
                if (networkLockDR[Acct.NetworkLock.Columns.lockDown].ToString().Trim().Length > 0)
                    networkLock.LockDown = Convert.ToBoolean(networkLockDR[Acct.NetworkLock.Columns.lockDown]);
                if (networkLockDR[Acct.NetworkLock.Columns.commFail].ToString().Trim().Length > 0)
                    networkLock.CommFail = Convert.ToBoolean(networkLockDR[Acct.NetworkLock.Columns.commFail]);
                if (networkLockDR[Acct.NetworkLock.Columns.RSSI].ToString().Trim().Length > 0)
                    networkLock.RSSI = Convert.ToDouble(networkLockDR[Acct.NetworkLock.Columns.RSSI]);
                if (networkLockDR[Acct.NetworkLock.Columns.GWRSSI].ToString().Trim().Length > 0)
                    networkLock.GWRSSI = Convert.ToDouble(networkLockDR[Acct.NetworkLock.Columns.GWRSSI]);
                if (networkLockDR[Acct.NetworkLock.Columns.EMGPass].ToString().Trim().Length > 0)
                    networkLock.EMGPass = Convert.ToBoolean(networkLockDR[Acct.NetworkLock.Columns.EMGPass]);
                if (networkLockDR[Acct.NetworkLock.Columns.lastUpdate].ToString().Trim().Length > 0)
                    networkLock.LastUpdate = Convert.ToDateTime(networkLockDR[Acct.NetworkLock.Columns.lastUpdate]);
                else
                    networkLock.LastUpdate = DateTime.Now;
                // Each lock is tied to both the account and its gateway. createLockProfiles later
                // finds it through the account's NetworkLocks by serial number.
                networkLock.Account = account;
                gateway.NetworkLocks.Add(networkLock);
            }
        }

        private void createLockProfiles(string dbFileLocation, int accountId)
        {
            DataTable lockProfiles = DataManager.getData(dbFileLocation, Acct.Accounts.selectAll);
            using (var context = Database.getContext())
            {
                
                // NetworkLocks is loaded with the account so the serial-number match below runs
                // against this account's locks.
                var account = context.Accounts.Include("NetworkLocks").FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    // The progress range restarts for each account at 0 of the number of profile
                    // rows. Only imported profiles advance it, so skipped duplicates leave it
                    // short of the maximum.
                    progress = 0;
                    progressMaximum = lockProfiles.Rows.Count;
                    progressMinimum = 0;
                    foreach (DataRow lockProfile in lockProfiles.Rows)
                    {
                        // Cancel stops only this loop. Profiles already added are still saved
                        // below, and createNetworks and createDTMS still run for this account
                        // before updateDatabase rolls it back.
                        if (cancel)
                            break;
                        LockProfile lockProfileLive = new LockProfile();
                        LockProfileDescription = lockProfile[Acct.Accounts.Columns.description].ToString().Trim();
                        lockProfileLive.Description = LockProfileDescription;
                        // This check queries the store, which sees earlier profiles from this loop
                        // because createLockUsers saves after each one. A description the account
                        // already has is skipped without advancing progress.
                        if (!context.LockProfiles.Any(e => e.AccountID == accountId && e.Description == LockProfileDescription))
                        {
                            int lockid = Convert.ToInt32(lockProfile[Acct.Accounts.Columns.lockID]);
                            lockProfileLive.LockID = lockid;
                            // Blank, "*" and "0" serial values mean no network lock. Any other
                            // value links the profile to the account's lock with that serial, or
                            // to none when no lock matches.
                            if (lockProfile[Acct.Accounts.Columns.serialNo].ToString().Trim().Length > 0 && lockProfile[Acct.Accounts.Columns.serialNo].ToString() != "*" && lockProfile[Acct.Accounts.Columns.serialNo].ToString() != "0")
                            {
                                lockProfileLive.NetworkLock = account.NetworkLocks.SingleOrDefault(e => e.SerialNo == lockProfile[Acct.Accounts.Columns.serialNo].ToString());
                            }

                            lockProfileLive.ModelType = Convert.ToInt32(lockProfile[Acct.Accounts.Columns.modelType]);
                            // The model text passes through GetLockModel, and the interface and
                            // maximum user count are derived from the resulting name through
                            // MinorModelList.
                            lockProfileLive.Model = GetLockModel(lockProfile[Acct.Accounts.Columns.model].ToString().Trim());
                            lockProfileLive.Version = ApplicationData.applicationData.version;
                            lockProfileLive.Interface = MinorModelList.getModelInterface(lockProfileLive.Model);
                            lockProfileLive.MaxUser = MinorModelList.getModelMaxUser(lockProfileLive.Model);
                            lockProfileLive.IsFeatureChanged = false;
                            lockProfileLive.IsUserChanged = false;
                            lockProfileLive.IsScheduleChanged = false;
                            if (account.LockProfiles.Any(e => e.AccountID == lockProfileLive.AccountID && e.Description == lockProfileLive.Description))
                            {
                                // A clashing description gets "(Dup" plus the current millisecond
                                // and is cut to 30 characters, e.g. "Front Door" at 512 ms becomes
                                // "Front Door(Dup512)".
                                string description = String.Format("{0}(Dup{1})", lockProfileLive.Description, DateTime.Now.Millisecond);
                                if (description.Length > 30)
                                    description = description.Substring(0, 30);
                                lockProfileLive.Description = description;
                            }
                            // The profile is added before createLockUsers so it has its Account
                            // there, and the SaveChanges in createLockUsers stores it.
                            // createEventLogByLockId needs it stored because it loads the profile
                            // by account and LockID in its own context.
                            account.LockProfiles.Add(lockProfileLive);
                            createLockUsers(dbFileLocation, lockProfileLive, context);
                            createSchedules(dbFileLocation, lockProfileLive);
                            createFeatures(dbFileLocation, lockProfileLive);
                            createEventLogByLockId(dbFileLocation, accountId, lockid);
                            progress = progress + 1;
                        }
                    }
                    context.SaveChanges();
                }
                context.Connection.Dispose();
            }
        }
        private string GetLockModel(string lockModel)
        {
            //until version 4.7.x, for PDLN4100 the Model Description  is 'PDLN4100' and App Model description is 'PDLN4100/PDL6200' and
            //for PDLN4500 the Model Description is 'PDLN4500' and App Model description is 'PDLN4500/PDL6600'.
            //Since 4.8, the Model Description and App Model description are same (discussed as below).
            //so replacing the Model Description that is in .adf version below 4.8 with App Model description
            string strLockModel = string.Empty;
            if (lockModel == "PDLN4100")
            {
                strLockModel = "PDLN4100/PDL6200";
            }
            else if (lockModel == "PDLN4500")
            {
                strLockModel = "PDLN4500/PDL6600";
            }
            else
            {
                strLockModel = lockModel;
            }
            return strLockModel;
        }
        private void createLockUsers(string dbFileLocation, LockProfile lockProfile, DaldeVexEntities context)
        {
            // One query per profile returns its lock user rows. A user ID already present on the
            // profile is skipped, so repeated rows are imported once.
            foreach (DataRow lockRow in DataManager.getData(dbFileLocation, String.Format(Acct.Locks.selectAll, lockProfile.LockID)).Rows)
            {
                int uid = Convert.ToInt32(lockRow[Acct.Locks.Columns.userID]);
                if (!lockProfile.LockUsers.Any(ul => ul.LockUserID == uid))
                {
                    LockUser lockUser = new LockUser();
                    // The account's global users are loaded once, on first need. The row's global
                    // ID must match one made by createGlobalUsers; otherwise globalUser is null,
                    // the next line throws and the whole account fails.
                    if (!lockProfile.Account.GlobalUsers.IsLoaded)
                        lockProfile.Account.GlobalUsers.Load();
                    var globalUser = lockProfile.Account.GlobalUsers.SingleOrDefault(e => e.ID == Convert.ToInt32(lockRow[Acct.Locks.Columns.globalid]));
                    // bitSet from the binary extensions updates UserInLock with true and
                    // UserEnabled with the row's enabled flag, each at the position given by the
                    // profile's LockID.
                    globalUser.UserInLock = globalUser.UserInLock.bitSet(true, lockProfile.LockID);
                    globalUser.UserEnabled = globalUser.UserEnabled.bitSet(Convert.ToBoolean(lockRow[Acct.Locks.Columns.enabled]), lockProfile.LockID);
                    lockUser.GlobalUser = globalUser;
                    lockUser.LockUserID = Convert.ToInt32(lockRow[Acct.Locks.Columns.userID]);
                    // Global user 10001 is enabled in the lock whatever the row says.
                    lockUser.Enabled = lockUser.GlobalUser.ID == 10001 || Convert.ToBoolean(lockRow[Acct.Locks.Columns.enabled]);
                    lockUser.Group1 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.group1]);
                    lockUser.Group2 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.group2]);
                    lockUser.Group3 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.group3]);
                    lockUser.Group4 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.group4]);
                    lockUser.Level1 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.level1]);
                    lockUser.Level2 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.level2]);
                    lockUser.Level3 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.level3]);
                    lockUser.Level4 = Convert.ToBoolean(lockRow[Acct.Locks.Columns.level4]);
                    if (lockRow[Acct.Locks.Columns.statusByte].ToString().Length > 0)
                        lockUser.StatusByte = Convert.ToInt32(lockRow[Acct.Locks.Columns.statusByte]);
                    lockProfile.LockUsers.Add(lockUser);
                }
            }
            // Saves the new lock users, and on first use the profile itself, before schedules and
            // features are built.
            context.SaveChanges();
        }

        private void createSchedules(string dbFileLocation, LockProfile lockProfile)
        {
            // Each schedule row for the profile's LockID becomes one Schedule attached to the
            // profile.
            foreach (DataRow schedule in DataManager.getData(dbFileLocation, String.Format(Acct.Schedules.selectAll, lockProfile.LockID)).Rows)
                lockProfile.Schedules.Add(createSchedule(schedule, lockProfile));
        }
        /// <summary>
        /// Schedule of a lock profile from a row of the account's Schedules table
        /// </summary>
        public static Schedule createSchedule(DataRow schedule, LockProfile lockProfile)
        {
                Schedule lockSchedule = new Schedule();
                lockSchedule.EventNo = Convert.ToInt32(schedule[Acct.Schedules.Columns.eventNo]);
                if (schedule[Acct.Schedules.Columns.description].ToString().Trim().Length > 0)
                    lockSchedule.Description = schedule[Acct.Schedules.Columns.description].ToString().Trim();
                // A blank event is stored as 0, while a blank ID leaves the entity default.
                if (!string.IsNullOrEmpty(schedule[Acct.Schedules.Columns.Event].ToString().Trim()))
                    lockSchedule.Event = Convert.ToInt32(schedule[Acct.Schedules.Columns.Event]);
                else
                    lockSchedule.Event = 0;
                if (schedule[Acct.Schedules.Columns.ID].ToString().Length > 0)
                    lockSchedule.ID = Convert.ToInt32(schedule[Acct.Schedules.Columns.ID]);
                if (schedule[Acct.Schedules.Columns.Tzone].ToString().Length > 0)
                {
                    // The zone number is matched against the account's time zones, loaded on
                    // demand. No match leaves TimeZone null, and two zones with the same number
                    // make SingleOrDefault throw.
                    if (!lockProfile.Account.TimeZones.IsLoaded)
                        lockProfile.Account.TimeZones.Load();
                    var timezone = lockProfile.Account.TimeZones.SingleOrDefault(e => e.ZoneNo == Convert.ToInt32(schedule[Acct.Schedules.Columns.Tzone]));
                    lockSchedule.TimeZone = timezone;
                }
                return lockSchedule;
        }
        private void createFeatures(string dbFileLocation, LockProfile lockProfile)
        {
            // The returned feature is not kept here; each feature is tied to the profile through
            // the LockProfile reference set inside createFeature.
            foreach (DataRow feature in DataManager.getData(dbFileLocation, String.Format(Acct.Features.selectAll, lockProfile.LockID)).Rows)
                createFeature(feature, lockProfile);
        }
        /// <summary>
        /// Feature of a lock profile from a row of the account's Features table
        /// </summary>
        public static Feature createFeature(DataRow feature, LockProfile lockProfile)
        {
                    Feature lockFeature = new Feature();
                    // LockProfile is set first, which also makes the profile's Model available for
                    // the panel check below.
                    lockFeature.LockProfile = lockProfile;
                    lockFeature.RelayOnForcedDoor = false;
                    lockFeature.ForcedDoorDetection = false;
                    lockFeature.EmgFlagByte = 170;
                    lockFeature.DeadboltSupport = 0;
                    lockFeature.Feature1 = Convert.ToBoolean(feature[Acct.Features.Columns.feature1]);
                    lockFeature.Feature2 = Convert.ToBoolean(feature[Acct.Features.Columns.feature2]);
                    lockFeature.Feature3 = Convert.ToBoolean(feature[Acct.Features.Columns.feature3]);
                    if (feature[Acct.Features.Columns.feature4].ToString().Trim().Length > 0)
                        lockFeature.Feature4 = Convert.ToInt32(feature[Acct.Features.Columns.feature4]);
                    if (feature[Acct.Features.Columns.feature5].ToString().Trim().Length > 0)
                        lockFeature.Feature5 = Convert.ToInt32(feature[Acct.Features.Columns.feature5]);
                    lockFeature.Feature6 = Convert.ToBoolean(feature[Acct.Features.Columns.feature6]);
                    lockFeature.Feature7 = Convert.ToBoolean(feature[Acct.Features.Columns.feature7]);
                    lockFeature.Feature8 = Convert.ToBoolean(feature[Acct.Features.Columns.feature8]);
                    lockFeature.Feature9 = Convert.ToBoolean(feature[Acct.Features.Columns.feature9]);
                    lockFeature.Feature10 = Convert.ToBoolean(feature[Acct.Features.Columns.feature10]);
                    lockFeature.Feature11 = Convert.ToBoolean(feature[Acct.Features.Columns.feature11]);
                    lockFeature.Feature12 = Convert.ToBoolean(feature[Acct.Features.Columns.feature12]);
                    lockFeature.Feature13 = Convert.ToBoolean(feature[Acct.Features.Columns.feature13]);
                    lockFeature.Feature14 = Convert.ToBoolean(feature[Acct.Features.Columns.feature14]);
                    lockFeature.Feature15 = Convert.ToBoolean(feature[Acct.Features.Columns.feature15]);
                    if (feature[Acct.Features.Columns.feature16].ToString().Trim().Length > 0)
                        lockFeature.Feature16 = Convert.ToInt32(feature[Acct.Features.Columns.feature16]);
                    lockFeature.Feature17 = Convert.ToBoolean(feature[Acct.Features.Columns.feature17]);
                    lockFeature.PassageOn = Convert.ToBoolean(feature[Acct.Features.Columns.passOn]);
                    lockFeature.SounderOff = Convert.ToBoolean(feature[Acct.Features.Columns.sounderOff]);
                    if (feature[Acct.Features.Columns.entryDelay].ToString().Trim().Length > 0)
                        lockFeature.EntryDelay = Convert.ToInt32(feature[Acct.Features.Columns.entryDelay]);
                    lockFeature.PassageToggle = Convert.ToBoolean(feature[Acct.Features.Columns.passToggle]);
                    lockFeature.StatusRelay = Convert.ToBoolean(feature[Acct.Features.Columns.statusRelay]);
                    lockFeature.DisableUnit = Convert.ToBoolean(feature[Acct.Features.Columns.disableUnit]);
                    lockFeature.CommMode = Convert.ToBoolean(feature[Acct.Features.Columns.commMode]);
                    lockFeature.ForceUnlock = Convert.ToBoolean(feature[Acct.Features.Columns.forceUnlock]);
                    lockFeature.ForceLock = Convert.ToBoolean(feature[Acct.Features.Columns.forceLock]);
                    lockFeature.Doorbell = Convert.ToBoolean(feature[Acct.Features.Columns.doorbell]);
                    lockFeature.EntrySound = Convert.ToBoolean(feature[Acct.Features.Columns.entrySound]);
                    lockFeature.AjarSound = Convert.ToBoolean(feature[Acct.Features.Columns.ajarSound]);
                    if (feature[Acct.Features.Columns.doorNo].ToString().Trim().Length > 0)
                    {
                        int doorNo = Convert.ToInt32(feature[Acct.Features.Columns.doorNo]);
                        // The door number always ends up equal to the profile's LockID, e.g.
                        // doorNo 5 on LockID 3 stores 3. A blank column leaves it unset.
                        lockFeature.DoorNo = (doorNo == lockProfile.LockID) ? doorNo : lockProfile.LockID;
                    }
                    lockFeature.Group2Passage = Convert.ToBoolean(feature[Acct.Features.Columns.G2Pass]);
                    lockFeature.Group23Passage = Convert.ToBoolean(feature[Acct.Features.Columns.G23Pass]);
                    if (feature[Acct.Features.Columns.dayLight].ToString().Trim().Length > 0)
                        lockFeature.DayLight = Convert.ToInt32(feature[Acct.Features.Columns.dayLight]);
                    lockFeature.LockBit = Convert.ToBoolean(feature[Acct.Features.Columns.lockBit]);
                    if (feature[Acct.Features.Columns.logMaxSize].ToString().Trim().Length > 0)
                        lockFeature.LogMaxSize = Convert.ToInt32(feature[Acct.Features.Columns.logMaxSize]);
                    lockFeature.GroupMaster1 = Convert.ToBoolean(feature[Acct.Features.Columns.groupMaster1]);
                    lockFeature.GroupMaster2 = Convert.ToBoolean(feature[Acct.Features.Columns.groupMaster2]);
                    lockFeature.GroupMaster3 = Convert.ToBoolean(feature[Acct.Features.Columns.groupMaster3]);
                    lockFeature.GroupMaster4 = Convert.ToBoolean(feature[Acct.Features.Columns.groupMaster4]);
                    lockFeature.SendDoor = Convert.ToBoolean(feature[Acct.Features.Columns.sendDoor]);
                    if (feature[Acct.Features.Columns.maxLogLength].ToString().Trim().Length > 0)
                        lockFeature.MaxLogLength = Convert.ToInt32(feature[Acct.Features.Columns.maxLogLength]);
                    lockFeature.EntryPassage = Convert.ToBoolean(feature[Acct.Features.Columns.entPass]);
                    lockFeature.ExitPassage = Convert.ToBoolean(feature[Acct.Features.Columns.extPass]);
                    // For the "NETWX PNL" model the prvEnbl column sets two-door mode; for every
                    // other model it sets privacy enable.
                    if (lockFeature.LockProfile.Model == "NETWX PNL")
                    {
                        lockFeature.TwoDoorMode = Convert.ToBoolean(feature[Acct.Features.Columns.prvEnbl]);
                    }
                    else
                    {
                        lockFeature.PrivacyEnable = Convert.ToBoolean(feature[Acct.Features.Columns.prvEnbl]);
                    }

                    // The duration is kept only while PrivacyEnable is true, so a row with prvEnbl
                    // false and a duration of 30 stores 0.
                    if (feature[Acct.Features.Columns.PRVDur].ToString().Trim().Length > 0)
                        lockFeature.PrivacyDuration = lockFeature.PrivacyEnable ? Convert.ToInt32(feature[Acct.Features.Columns.PRVDur]) : 0;
                    lockFeature.Group3Once = Convert.ToBoolean(feature[Acct.Features.Columns.grp3Once]);
                    lockFeature.DoorAjar = Convert.ToBoolean(feature[Acct.Features.Columns.doorAjar]);
                    if (feature[Acct.Features.Columns.doorAjarDur].ToString().Trim().Length > 0)
                        lockFeature.DoorAjarDur = Convert.ToInt32(feature[Acct.Features.Columns.doorAjarDur]);
                    lockFeature.RelayOnAjar = Convert.ToBoolean(feature[Acct.Features.Columns.relayOnAjar]);
                    if (feature[Acct.Features.Columns.adjDST].ToString().Trim().Length > 0)
                        lockFeature.AdjustDST = feature[Acct.Features.Columns.adjDST].ToString().Trim();
                    lockFeature.LockDown = Convert.ToBoolean(feature[Acct.Features.Columns.lockDown]);
                    lockFeature.DisableUsers = Convert.ToBoolean(feature[Acct.Features.Columns.DisableUsers]);
                    return lockFeature;
        }

        /// <summary>
        ///  Craete network for account
        /// </summary>
        /// <param name="dbFileLocation"></param>
        /// <param name="accountId">Account ID</param>
        private void createNetworks(string dbFileLocation, int accountId)
        {
            // Only network detail rows for Model4's model number are read. LockProfiles is loaded
            // with the account so the lookups by LockID below search this account's profiles.
            DataTable networkDetails = DataManager.getData(dbFileLocation, String.Format(Acct.NetworkDetail.selectAll, Model.LockModel.Model4.modelNo));
            using (var context = Database.getContext())
            {
                var account = context.Accounts.Include("LockProfiles").FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    Network network = null;
                    foreach (DataRow networkDetail in networkDetails.Rows)
                    {
                        // Rows must be grouped by config number, because a new Network starts
                        // whenever it changes. A network is added even when none of its rows match
                        // a profile.
                        if (network == null || network.ConfigNo != Convert.ToInt32(networkDetail[Acct.NetworkDetail.Columns.configNo]))
                        {
                            network = new Network();
                            network.ConfigNo = Convert.ToInt32(networkDetail[Acct.NetworkDetail.Columns.configNo]);
                            account.Networks.Add(network);
                        }
                        NetworkDetail networkItem = new NetworkDetail();
                        WirelessFunctions wirelessFunction = WirelessFunctions.none;
                        // The command text must match exactly to select a wireless function; any
                        // other text, or a blank, stays none.
                        if (!string.IsNullOrEmpty(networkDetail[Acct.NetworkDetail.Columns.command].ToString().Trim()))
                        {
                            if (networkDetail[Acct.NetworkDetail.Columns.command].ToString() == "Send Profile to Lock")
                                wirelessFunction = WirelessFunctions.sendProfile;
                            else if (networkDetail[Acct.NetworkDetail.Columns.command].ToString() == "Receive Log")
                                wirelessFunction = WirelessFunctions.receiveLog;
                            else if (networkDetail[Acct.NetworkDetail.Columns.command].ToString() == "Send Profile-Receive Log")
                                wirelessFunction = WirelessFunctions.sendProfileReceiveLog;
                        }
                        // Only doors with a profile of model type 4 or above get a detail. Its
                        // Status is 1 when that profile is linked to a network lock and 0
                        // otherwise.
                        var tmpLockProfile = account.LockProfiles.SingleOrDefault(e => e.LockID == Convert.ToInt32(networkDetail[Acct.NetworkDetail.Columns.doorNo]) && e.ModelType >= 4);
                        if (tmpLockProfile != null)
                        {
                            networkItem.LockProfile = account.LockProfiles.SingleOrDefault(e => e.LockID == Convert.ToInt32(networkDetail[Acct.NetworkDetail.Columns.doorNo]));
                            
                            networkItem.Command = (int)wirelessFunction;
                            networkItem.Enabled = Convert.ToBoolean(networkDetail[Acct.NetworkDetail.Columns.enabled]);
                        if (networkItem.LockProfile.NetworkLockID != null && networkItem.LockProfile.NetworkLockID > 0)
                            networkItem.Status = 1;
                        else
                            networkItem.Status = 0;

                        network.NetworkDetails.Add(networkItem);
                    }
                    }
                    context.SaveChanges();
                }
            }
        }

        private void createDTMS(string dbFileLocation, int accountId)
        {
            // DLM rows for Model4's model number are grouped by DLMID, as networks are above. A
            // DTM is created only once one of its rows matches a profile, so a DLMID whose rows
            // match no profile adds no DTM.
            DataTable dlms = DataManager.getData(dbFileLocation, String.Format(Acct.DLM.selectAll, Model.LockModel.Model4.modelNo));
            using (var context = Database.getContext())
            {
                var account = context.Accounts.Include("LockProfiles").FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    DTM dtm = null;
                    foreach (DataRow DLM in dlms.Rows)
                    {
                        // Rows whose door number has no imported profile are skipped before they
                        // can open or extend a DTM.
                        var lockProfileTmp = account.LockProfiles.SingleOrDefault(e => e.LockID == Convert.ToInt32(DLM[Acct.DLM.Columns.doorNo]));
                        if (lockProfileTmp != null)
                        {
                            if (dtm == null || dtm.ConfigNo != Convert.ToInt32(DLM[Acct.DLM.Columns.DLMID]))
                            {
                                dtm = new DTM();
                                dtm.ConfigNo = Convert.ToInt32(DLM[Acct.DLM.Columns.DLMID]);
                                account.DTMs.Add(dtm);
                            }
                            DTMDetail dtmDetail = new DTMDetail();
                            DTMFunctions functionType = DTMFunctions.none;
                            // The command text selects receive program, send program or receive
                            // log; any other text is stored as none.
                            if (!string.IsNullOrEmpty(DLM[Acct.DLM.Columns.command].ToString().Trim()))
                            {
                                if (DLM[Acct.DLM.Columns.command].ToString() == "Receive Program from Lock")
                                    functionType = DTMFunctions.receiveProgram;
                                else if (DLM[Acct.DLM.Columns.command].ToString() == "Send Program to Lock")
                                    functionType = DTMFunctions.sendProgram;
                                else if (DLM[Acct.DLM.Columns.command].ToString() == "Receive Log")
                                    functionType = DTMFunctions.receiveLog;
                            }
                            dtmDetail.Command = (int)functionType;

                            dtmDetail.Enabled = Convert.ToBoolean(DLM[Acct.DLM.Columns.enabled]);
                            dtmDetail.LockProfile = lockProfileTmp;
                            dtm.DTMDetails.Add(dtmDetail);
                        }
                    }
                    // CheckForMissingDTM runs before the save so its additions are written with
                    // the rest.
                    CheckForMissingDTM(account);
                    context.SaveChanges();
                }
            }
        }

        private void createEventLog(string dbFileLocation, int accountId)
        {
            // Reads the companion log file: the account file path is lower-cased and ".adf" is
            // replaced, so Acct1.adf is read as acct1_log.adf in the same folder. Rows are
            // attached to this account's profiles by lock ID.
            DataTable eventLogs = DataManager.getData(dbFileLocation.ToLower().Replace(".adf", "_Log.adf"), AcctLog.EventLog.selectAll);
            using (var context = Database.getContext())
            {
                var account = context.Accounts.Include("LockProfiles").FirstOrDefault(p => p.AccountID == accountId);
                if (account != null)
                {
                    EventLog eventlog = null;
                    int i = 0;
                    foreach (DataRow eventLog in eventLogs.Rows)
                    {
                        i++;
                        try
                        {
                            eventlog = new EventLog();
                            eventlog.LogNo = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.logNo]);
                            if (eventLog[AcctLog.EventLog.Columns.date].ToString().Trim().Length > 0)
                            {
                                string time = eventLog[AcctLog.EventLog.Columns.time].ToString().Trim();
                                // A blank time or "Mid-Night" becomes 00:00:00 before the date and
                                // time are parsed with the invariant format MM/dd/yy HH:mm:ss. A
                                // parse failure leaves EventDateTime unset but keeps the row.
                                if (time.Length <= 0 || time == "Mid-Night")
                                    time = "00:00:00";
                                try
                                {
                                    eventlog.EventDateTime = DateTime.ParseExact(eventLog[AcctLog.EventLog.Columns.date].ToString().Trim() + " " + time, "MM/dd/yy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                { }
                            }
                            if (eventLog[AcctLog.EventLog.Columns.userID].ToString().Trim().Length > 0)
                            {
                                // A non-numeric user ID is ignored while the rest of the row is
                                // kept; a bad LogNo or global ID instead throws and the outer
                                // catch skips the row.
                                try
                                {
                                    eventlog.UserID = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.userID]);
                                }
                                catch
                                { }
                            }
                            if (eventLog[AcctLog.EventLog.Columns.user].ToString().Trim().Length > 0)
                                eventlog.User = eventLog[AcctLog.EventLog.Columns.user].ToString().Trim();
                            if (eventLog[AcctLog.EventLog.Columns.Event].ToString().Trim().Length > 0)
                                eventlog.Event = eventLog[AcctLog.EventLog.Columns.Event].ToString().Trim();
                            if (eventLog[AcctLog.EventLog.Columns.globalID].ToString().Trim().Length > 0)
                                eventlog.GlobalID = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.globalID]);
                            if (eventLogs.Columns.Contains(AcctLog.EventLog.Columns.modelType) && eventLog[AcctLog.EventLog.Columns.modelType].ToString().Trim().Length > 0)
                                eventlog.ModelType = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.modelType]);

                            // A row whose lock ID matches no profile is built but never attached,
                            // so it is not saved.
                            LockProfile lockProfile = account.LockProfiles.SingleOrDefault(e => e.LockID == Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.lockID]));
                            if (lockProfile != null)
                                lockProfile.EventLogs.Add(eventlog);
                            // Changes are saved every 3000 rows and once more at the end. Any
                            // exception inside a row, including one from an intermediate save, is
                            // swallowed and the loop moves on.
                            if (i >= 3000)
                            {
                                i = 0;
                                context.SaveChanges();
                            }
                        }
                        catch { }
                    }
                    context.SaveChanges();
                }
                context.Connection.Dispose();
            }
        }
        private void createEventLogByLockId(string dbFileLocation, int accountId, int lockId)
        {
            // Same import as createEventLog but limited to one lock's rows, which are attached
            // directly to that profile.
            DataTable dsEventLogs = DataManager.getData(dbFileLocation.ToLower().Replace(".adf", "_Log.adf"), String
                .Format(AcctLog.EventLog.selectByLockId, lockId));
            using (var context = Database.getContext())
            {
                // The profile must already be stored, since this fresh context looks it up by
                // account and LockID; if it is not found, no log rows are imported.
                LockProfile lockProfile = context.LockProfiles.SingleOrDefault(e => e.AccountID == accountId && e.LockID == lockId);
                if (lockProfile != null)
                {
                    EventLog eventlog = null;
                    int i = 0;
                    foreach (DataRow eventLog in dsEventLogs.Rows)
                    {
                        i++;
                        try
                        {
                            eventlog = new EventLog();
                            // LogNo is required: a blank or non-numeric value throws, and the
                            // catch below skips the row.
                            eventlog.LogNo = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.logNo]);
                            if (eventLog[AcctLog.EventLog.Columns.date].ToString().Trim().Length > 0)
                            {
                                string time = eventLog[AcctLog.EventLog.Columns.time].ToString().Trim();
                                if (time.Length <= 0 || time == "Mid-Night")
                                    time = "00:00:00";
                                try
                                {
                                    eventlog.EventDateTime = DateTime.ParseExact(eventLog[AcctLog.EventLog.Columns.date].ToString().Trim() +
                                        " " + time, "MM/dd/yy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                { }
                            }
                            if (eventLog[AcctLog.EventLog.Columns.userID].ToString().Trim().Length > 0)
                            {
                                try
                                {
                                    eventlog.UserID = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.userID]);
                                }
                                catch
                                { }
                            }
                            if (eventLog[AcctLog.EventLog.Columns.user].ToString().Trim().Length > 0)
                                eventlog.User = eventLog[AcctLog.EventLog.Columns.user].ToString().Trim();
                            if (eventLog[AcctLog.EventLog.Columns.Event].ToString().Trim().Length > 0)
                                eventlog.Event = eventLog[AcctLog.EventLog.Columns.Event].ToString().Trim();
                            if (eventLog[AcctLog.EventLog.Columns.globalID].ToString().Trim().Length > 0)
                                eventlog.GlobalID = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.globalID]);
                            if (dsEventLogs.Columns.Contains(AcctLog.EventLog.Columns.modelType) && eventLog[AcctLog.EventLog.Columns.modelType].ToString().Trim().Length > 0)
                                eventlog.ModelType = Convert.ToInt32(eventLog[AcctLog.EventLog.Columns.modelType]);

                            lockProfile.EventLogs.Add(eventlog);
                            if (i >= 3000)
                            {
                                i = 0;
                                context.SaveChanges();
                            }
                        }
                        catch { }
                    }
                    context.SaveChanges();
                }
                context.Connection.Dispose();
            }
        }

        /// <summary>
        /// Clears, for each global user of the account, the UserInLock and UserEnabled bits of
        /// every profile in which that user has no lock user.
        /// </summary>
        private void UpdateGlobalUser(int accountId)
        {
            using (var context = Database.getContext())
            {
                Account account = context.Accounts.Include("GlobalUsers").FirstOrDefault(p => p.AccountID == accountId);
                var lockProfileList = context.LockProfiles.Include("LockUsers").Where(lp => lp.AccountID == account.AccountID);
                if (account != null)
                {
                    foreach (GlobalUser guid in account.GlobalUsers)
                    {
                        foreach (LockProfile LP in lockProfileList)
                        {
                            if (!UserIDExistsInLock(guid.GlobalUserID, LP))
                            {
                                guid.UserInLock = guid.UserInLock.bitSet(false, LP.LockID);
                                guid.UserEnabled = guid.UserEnabled.bitSet(false, LP.LockID);
                            }
                        }
                    }
                    context.SaveChanges();
                }
            }
        }
        /// <summary>
        /// For profiles of model type 1 to 3, adds a disabled detail with no command to the
        /// account's first DTM, creating DTM 1 when the account has no DTM.
        /// </summary>
        private void CheckForMissingDTM(Account account)
        {
            DTM dtm = null;
            foreach (LockProfile lockProfile in account.LockProfiles.Where(e => e.ModelType > 0 && e.ModelType < 4))
            {
                // The whole method stops at the first such profile that already has DTM details,
                // so the profiles after it are left unchanged.
                if (lockProfile.DTMDetails.Count > 0)
                    return;
                if (account.DTMs.Count <= 0)
                {

                    dtm = new DTM();
                    dtm.ConfigNo = 1;
                    account.DTMs.Add(dtm);
                }
                dtm = account.DTMs.FirstOrDefault();
                if (dtm == null)
                    return;
                DTMDetail dltm = new DTMDetail();
                dltm.Command = (int)DTMFunctions.none;
                dltm.Enabled = false;

                dltm.LockProfile = lockProfile;
                dtm.DTMDetails.Add(dltm);
            }
        }
        /// <summary>
        /// Checks whether Global User-ID already Exists in Sub Users or not
        /// </summary>
        /// <param name="gUserId"></param>
        /// <param name="lockProfile"></param>
        /// <returns></returns>
        private bool UserIDExistsInLock(int gUserId, LockProfile lockProfile)
        {
            // Searches the profile's LockUsers in memory for one that points at the given global
            // user.
            return lockProfile.LockUsers.Any(uid => uid.GlobalUserID == gUserId && uid.LockProfileID == lockProfile.LockProfileID);
        }
        /// <summary>
        /// Deletes every account created by this run through one context and one save. Ids whose
        /// account is already gone are skipped.
        /// </summary>
        private void deleteAccounts()
        {
            if (accountsNew == null)
                return;
            progressInfo = null;
            // progress counts down from the number of accounts to 0 as each one is deleted, e.g.
            // three accounts show 3, then 2, 1 and 0.
            progress = accountsNew.Count;
            progressMaximum = accountsNew.Count;
            progressMinimum = 0;
            using (var context = Database.getContext())
            {
                foreach (var accountInfo in accountsNew)
                {
                    var account = context.Accounts.FirstOrDefault(dr => dr.AccountID == accountInfo.AccountID);
                    if (account != null)
                        context.Accounts.DeleteObject(account);
                    progress--;
                }
                context.SaveChanges();
            }
        }

        private TimeSpan? convertToTimeSpan(string time)
        {
            DateTime value;
            // Accepts 12-hour text with an AM/PM designator from the current culture, since the
            // provider is null, e.g. "02:30 PM" gives 14:30. Seconds are always 0, and blank or
            // other text gives null.
            if (time.Trim().Length > 0 && DateTime.TryParseExact(time, "hh:mm tt", null, System.Globalization.DateTimeStyles.None, out value))
                return new TimeSpan(value.Hour, value.Minute, 0);
            return null;
        }
        private string getDayString(string day)
        {
            // Matching ignores case. The source abbreviations use "tues" and "thurs", and
            // unrecognized text such as "tue" is returned unchanged.
            switch (day.ToLower())
            {
                case "sun":
                    return DayOfWeek.Sunday.ToString();
                case "mon":
                    return DayOfWeek.Monday.ToString();
                case "tues":
                    return DayOfWeek.Tuesday.ToString();
                case "wed":
                    return DayOfWeek.Wednesday.ToString();
                case "thurs":
                    return DayOfWeek.Thursday.ToString();
                case "fri":
                    return DayOfWeek.Friday.ToString();
                case "sat":
                    return DayOfWeek.Saturday.ToString();
                case "all":
                    return "All";
            }
            return day;
        }
        #endregion
        /// <summary>
        /// Starts the bar at 0 of 1 and hooks the main window's Closing event, so
        /// Application.Current.MainWindow must already exist when the view model is created.
        /// </summary>
        public ConversionViewModel()
        {
            progressMaximum = 1;
            progress = 0;
            progressMinimum = 0;
            Application.Current.MainWindow.Closing += MainWindow_Closing;
        }

        void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While processing, the close is cancelled by either command; the first also raises
            // the cancel flag, so the window stays open while the worker stops and rolls back.
            // When no run is active the handler does nothing and the window closes.
            if (processing)
                sendMessage(new MessageYesNo(new DelegateCommand<CancelEventArgs>(CEA =>
                {
                    CEA.Cancel = true;
                    cancel = true;
                }), e, new DelegateCommand<CancelEventArgs>(CEA => CEA.Cancel = true), e, Strings.ExitConfirm, Strings.Product));
        }

        /// <summary>
        /// Handler for notifying all the property updates to view
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the property changed event based in provided property name,
        /// </summary>
        /// <param name="propertyName">name of the property to be update in view</param>
        protected virtual void onPropertyChanged(string propertyName)
        {
            // Property setters also run on the worker task during a run, so this event can be
            // raised from that thread.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private MessageBase _toViewMessage;

        public MessageBase toViewMessage
        {
            get
            {
                return _toViewMessage;
            }
            set
            {
                // The view sees a change only when a different message object is assigned, so
                // sending the same instance twice raises the event once.
                if (_toViewMessage != value)
                {
                    _toViewMessage = value;
                    onPropertyChanged("toViewMessage");
                }
            }
        }

        /// <summary>
        /// Every dialog request, whether from the UI thread or the worker task, reaches the view
        /// through this one property.
        /// </summary>
        public void sendMessage(MessageBase message)
        {
            this.toViewMessage = message;
        }

    }

    /// <summary>
    /// Id and description pair held in accountsLive and accountsNew in place of Account entities,
    /// whose contexts are disposed after each step.
    /// </summary>
    public class AccountInfo
    {
        public int AccountID { get; set; }
        public string Description { get; set; }
    }
}
