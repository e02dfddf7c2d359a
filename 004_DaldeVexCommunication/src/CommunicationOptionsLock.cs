/*
 * Selection and status state for lock communication options. CommunicationOptionsLock adds a
 * group-status option and a lock-ID option to the inherited options list and mirrors feature
 * progress into the group status. The Receive and Send subclasses differ in which options count
 * toward optionSelected and which ones the all flag toggles. CommunicationOption holds one
 * option's selected flag, status and message, and CommunicationOptionWireless tracks progress and
 * the networks found during a wireless run.
 */
using DaldeVex.Language;
using System.Collections.ObjectModel;


namespace DaldeVex.Communication
{
    public class CommunicationOptionsLock : CommunicationOptions
    {
        public CommunicationOptionsLock()
        {
            message = Strings.LockIsNotVerified;
            lockVerifing = false;
            groupStatus = createOption();
            updateLockID = new CommunicationOption();
            options.Add(groupStatus);
            options.Add(updateLockID);

            // A change on updateLockID is raised again on this object, both as optionSelected and
            // under its own property name, so bindings to either one update.
            updateLockID.PropertyChanged += ((sender, e) => { onPropertyChanged("optionSelected"); onPropertyChanged(e.PropertyName); });
            // Feature status and message are copied into groupStatus only while groupStatus is
            // selected; other property names are ignored.
            features.PropertyChanged += ((sender, e) =>
            {
                if (groupStatus.selected)
                {
                    if (e.PropertyName == "status")
                        groupStatus.status = features.status;
                    else if (e.PropertyName == "message")
                        groupStatus.message = features.message;
                }
            });
        }
        public CommunicationOption updateLockID { get; set; }
        public CommunicationOption groupStatus { get; set; }
        bool _lockVerifing;
        public bool lockVerifing
        {
            get { return _lockVerifing; }
            set { _lockVerifing = value; onPropertyChanged("lockVerifing"); }
        }
    }
    public class CommunicationOptionsReceive : CommunicationOptionsLock
    {
        public CommunicationOptionsReceive()
        {
            // Receiving deselects dateTime. updateLockID counts toward optionSelected here, but
            // setting all does not touch it.
            dateTime.selected = false;
        }
        public override bool optionSelected
        {
            get
            {
                return users.selected || schedules.selected
                    || features.selected || eventLogs.selected || groupStatus.selected || updateLockID.selected;
            }
        }
        public override bool all
        {
            get
            {
                return _all;
            }
            set
            {
                // _allChanging stays set while the flags are assigned. checkSendReceiveAll returns
                // early while it is set, so _all is not recomputed partway through the update.
                if (_allChanging)
                    return;

                _allChanging = true;
                _all = users.selected = groupStatus.selected = schedules.selected = features.selected = eventLogs.selected = value;
                onPropertyChanged("all");
                _allChanging = false;
            }
        }
        protected override void checkSendReceiveAll()
        {
            if (_allChanging)
                return;

            // all is true only when users, schedules, features, eventLogs and groupStatus are all
            // selected.
            _all = users.selected && schedules.selected
                && features.selected && eventLogs.selected && groupStatus.selected;
            onPropertyChanged("all");
        }
    }
    public class CommunicationOptionsSend : CommunicationOptionsLock
    {
        public CommunicationOptionsSend()
        {
            // Sending deselects eventLogs, and neither eventLogs nor updateLockID counts toward
            // optionSelected here.
            eventLogs.selected = false;
        }
        public override bool optionSelected
        {
            get
            {
                return users.selected || schedules.selected
                    || features.selected || dateTime.selected || groupStatus.selected;
            }
        }
        public override bool all
        {
            get
            {
                return _all;
            }
            set
            {
                if (_allChanging)
                    return;

                _allChanging = true;
                _all = users.selected = groupStatus.selected = schedules.selected = features.selected = dateTime.selected = value;
                onPropertyChanged("all");
                _allChanging = false;
            }
        }
        protected override void checkSendReceiveAll()
        {
            if (_allChanging)
                return;

            // Same rule as for receiving, but with dateTime in place of eventLogs.
            _all = users.selected && schedules.selected
                && features.selected && dateTime.selected && groupStatus.selected;
            onPropertyChanged("all");
        }
    }
    public class CommunicationOption : CommunicationOptionBase
    {
        private CommunicationStatus _status;
        private bool _selected;
        /// <summary>
        /// An option that is not selected keeps its status. An error never overwrites a completed
        /// status, so a late failure does not undo a finished result. A status not listed here
        /// keeps the old message but still becomes the new status.
        /// </summary>
        public void resetStatus(CommunicationStatus status)
        {
            if (!selected)
                return;
            if (status == CommunicationStatus.stop)
                message = null;
            else if (status == CommunicationStatus.completed)
                message = Strings.CommunicationCompleted;
            else if (status == CommunicationStatus.pause)
                message = Strings.WaitingForDataProcess;
            else if (status == CommunicationStatus.error)
            {
                if (this.status == CommunicationStatus.completed)
                    return;
                message = Strings.CommunicationError;
            }
            else if (status == CommunicationStatus.processing)
                message = Strings.Communicating;
            else if (status == CommunicationStatus.canceled)
                message = Strings.CommunicationCanceled;
            this.status = status;
        }

        public CommunicationStatus status
        {
            get { return _status; }
            set { _status = value; onPropertyChanged("status"); }
        }

        public bool selected
        {
            get
            {
                return _selected;
            }
            // Any assignment, even of the same value, resets status to stop and clears the
            // message.
            set
            {
                _selected = value;
                onPropertyChanged("selected");
                status = CommunicationStatus.stop;
                message = null;
            }
        }
    }
    public class CommunicationOptionWireless : CommunicationOptionBase
    {
        bool _communicating;
        int _maximum;
        int _progress;
        ObservableCollection<Model.NetworkDetail> _networks;

        public bool communicating
        {
            get { return _communicating; }
            set { _communicating = value; onPropertyChanged("communicating"); }
        }

        public int maximum
        {
            get { return _maximum; }
            set { _maximum = value; onPropertyChanged("maximum"); }
        }
        public int progress
        {
            get { return _progress; }
            set { _progress = value; onPropertyChanged("progress"); }
        }
        public ObservableCollection<Model.NetworkDetail> networks
        {
            get { return _networks; }
            protected set
            {
                _networks = value;
                onPropertyChanged("networks");
            }
        }
        /// <summary>
        /// Each run gets a fresh, empty networks collection. endCommunication sets it to null, so
        /// readers must handle a missing list between runs.
        /// </summary>
        public void startCommunication()
        {
            communicating = true;
            maximum = 0;
            progress = 0;
            networks = new ObservableCollection<Model.NetworkDetail>();
        }
        public void endCommunication()
        {
            communicating = false;
            networks = null;
        }
    }
}
