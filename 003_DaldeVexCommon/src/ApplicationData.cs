/*
 * Holds application-wide state in one shared instance, created by the static constructor and
 * reached through applicationData, which views observe through INotifyPropertyChanged. Setters
 * store a value and then raise PropertyChanged, and several also adjust related state: showing
 * progress resets its range, toggling busy rewrites the status message, and USBOnly raises its own
 * event for the selected account. SendInformation routes a text message to the information list,
 * the debug list and the status message according to flags. Database and DHCP state are not kept
 * here but read live from AccountHelper for whatever AccountSelector has selected.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Threading;
using DaldeVex.ViewModel;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Language;

namespace DaldeVex.Common
{
    public class ApplicationData : INotifyPropertyChanged
    {
        #region Objects
        private bool _usbOnly = false;
        private bool _showHideCommunicationLog = false;
        private Logger _logger;
        private Assembly _assemblyInfo;
        private bool _isDatabaseChanged;
        private bool _isDHCPConfigured;
        private string _statusMessage;
        private bool _progressVisible;
        private bool _systemBusy;
        private int _progressMinimum;
        private int _progressMaximum;
        private int _progressValue;
        #endregion

        /// <summary>
        /// Set once by the static constructor; because the setter is public, other code can replace
        /// it, and SendInformation writes through this instance rather than through this.
        /// </summary>
        public static ApplicationData applicationData { get; set; }

        static ApplicationData()
        {
            ApplicationData.applicationData = new ApplicationData();
        }

        #region Constructors
        /// <summary>
        /// Private so the static constructor is the only creator. In the designer a blank User is
        /// created so bindings to currentUser have an object; at run time currentUser stays null
        /// until assigned.
        /// </summary>
        private ApplicationData()
        {
            this.IsCommunicating = false;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                   currentUser = new User();
            }
            this.emergencyStatus = new EmergencyStatus();
            this.informations = new InformationList();
            this.debugInformations = new DebugInformationList();
            this.ShowHideCommunicationLog = false;
        }

        #endregion

        private void debugInformations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        { 
            this.onPropertyChanged("debugInformations");
        }

        #region Functions
        /// <summary>
        /// Clears the busy flag only when it is set, so the status message switches to Ready only
        /// if the system was busy; the progress bar is hidden in every case.
        /// </summary>
        public void returnSystemToNormal()
        {
            if (systemBusy)
            {
                systemBusy = false;
            }

            progressVisible = false;
        }

        public void SendInformation(byte[] message, bool isError, InfoLocation infoLocation)
        {
        }

        /// <summary>
        /// Tests each flag of infoLocation on its own, so a combined value such as InformationTab |
        /// MainWindow_Message both adds the text to the information list and shows it as the status
        /// message.
        /// </summary>
        public void SendInformation(string message, bool isError, InfoLocation infoLocation = InfoLocation.InformationBar)
        {            
            if ((infoLocation & InfoLocation.InformationTab) != 0)
            {
                applicationData.informations.insert(message, isError);
            }

            if ((infoLocation & InfoLocation.DebugInformationTab) != 0)
            {
                // isError is not passed on here: debug entries are always inserted with false.
                applicationData.debugInformations.insert(message, false);// log of communication false
                this.onPropertyChanged("debugInformations");
            }

            if ((infoLocation & InfoLocation.MainWindow_Message) != 0)
            {
                applicationData.statusMessage = message;
            }
        }
        #endregion

        #region Properties
        public event EventHandler<USBOnlyChangedEventArgs> USBOnlyChanged;
        public string USBSerial { get; set; }
        public int USBHosted { get; set; }
        public bool USBExist { get; set; }

        public bool USBOnly
        {
            get
            {
                return _usbOnly;
            }
            set
            {
                _usbOnly = value;

                this.onPropertyChanged("USBOnly");

                // USBOnlyChanged fires only when it has a subscriber and an account is selected,
                // carrying that account's ID and the new value; the field is written and notified
                // even if the value did not change.
                if (this.USBOnlyChanged != null)
                {
                    if (AccountSelector.selectedAccount != null)
                    {
                        this.USBOnlyChanged(this, new USBOnlyChangedEventArgs(AccountSelector.selectedAccount.AccountID, value));
                    }
                }
            }
        }

        public bool IsCommunicating { get; set; }
        public static bool IsEmergencyCommand { get; set; }
        public User currentUser { get; set; }
        public bool IsALPRESelected { get; set; }
        public bool IsHideMessage { get; set; }
        public bool IsCommunicationStatus { get; set; }

        public bool ShowHideCommunicationLog
        {
            get
            {
                return _showHideCommunicationLog;
            }
            set
            {
                _showHideCommunicationLog = value;

                this.onPropertyChanged("ShowHideCommunicationLog");
            }
        }
        /// <summary>
        /// Fetched lazily from Logger.logger; if that is still null, the next read tries again.
        /// </summary>
        public Logger logger
        {
            get
            {
                if (_logger == null)
                {
                   _logger = Logger.logger;
                }

                return _logger;
            }
        }

        public Assembly assemblyInfo
        {
            get
            {
                if (_assemblyInfo == null)
                {
                    // GetExecutingAssembly returns the assembly holding this code, so
                    // executingLocation and version describe this library, not necessarily the
                    // program that was started.
                    _assemblyInfo = Assembly.GetExecutingAssembly();
                }

                return _assemblyInfo;
            }
        }

        public bool asyncSupport { get; set; }

        public string executingLocation
        {
            get
            {
                return Path.GetDirectoryName(assemblyInfo.Location);
            }
        }

        public string betaVersion
        {
            get
            {
                return String.Format("{0} (BETA)", this.version);
            }
        }

        public string version
        {
            get
            {
                return String.Format("{0}.{1}.{2}", this.assemblyInfo.GetName().Version.Major, this.assemblyInfo.GetName().Version.Minor, this.assemblyInfo.GetName().Version.Build);
            }
        }

        public bool IsDatabaseChanged
        {
            // Computed on each read from the pending state of the selected lock profile, false
            // when none is selected; the value given to the setter is stored but not read back
            // here, so setting mainly raises the notification that makes listeners read again.
            get
            {
                if (AccountSelector.selectedLockProfile == null)
                {
                    return false;
                }

                return AccountHelper.IsPending(AccountSelector.selectedLockProfile.LockProfileID);
            }

            set
            {
                _isDatabaseChanged = value;
                this.onPropertyChanged("IsDatabaseChanged");
            }
        }

        public bool IsDHCPConfigured
        {
            // Like IsDatabaseChanged: read live from AccountHelper for the selected account, false
            // without one, while the setter stores and notifies.
            get
            {
                if (AccountSelector.selectedAccount == null)
                {
                    return false;
                }

                return AccountHelper.IsConfirured(AccountSelector.selectedAccount.AccountID);
            }

            set
            {
                _isDHCPConfigured = value;
                this.onPropertyChanged("IsDHCPConfigured");
            }
        }

        public string statusMessage
        {
            get
            {
                return _statusMessage;
            }
            set
            {
                _statusMessage = value;
                this.onPropertyChanged("statusMessage");
            }
        }

        public InformationList informations { get; set; }
        public DebugInformationList debugInformations { get; set; }

        public bool progressVisible
        {
            get
            {
                return _progressVisible;
            }
            set
            {
                // Showing the bar resets it to 0 within a 0 to 100 range before the flag changes,
                // so a new task never starts from an old position; hiding leaves the numbers as
                // they were.
                if (value)
                {
                    this.progressValue = 0;
                    this.progressMaximum = 100;
                    this.progressMinimum = 0;
                }

                _progressVisible = value;
                this.onPropertyChanged("progressVisible");
            }
        }

        public bool systemBusy
        {
            get
            {
                return _systemBusy;
            }
            set
            {
                _systemBusy = value;
                this.onPropertyChanged("systemBusy");

                // Every write, even of the same value, replaces statusMessage with the localized
                // Executing or Ready text, overwriting any message set through SendInformation.
                if (value)
                {
                    statusMessage = Strings.Executing;
                }
                else
                {
                    statusMessage = Strings.Ready;
                }
            }
        }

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

        public int progressMaximum
        {
            get
            {
                return _progressMaximum;
            }
            set
            {
                _progressMaximum = value;
                onPropertyChanged("progressMaximum");
            }
        }

        public int progressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                _progressValue = value;
                onPropertyChanged("progressValue");
            }
        }

        public EmergencyStatus emergencyStatus { get; set; }
        

        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Event Handlers

        /// <summary>
        /// Raises PropertyChanged with the fixed name applicationData for every property, so the
        /// name passed in never reaches subscribers and the event arguments do not say which
        /// property changed.
        /// </summary>
        protected virtual void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("applicationData"));
            }
        }
        #endregion
    }
}
