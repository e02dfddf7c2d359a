/*
 * Observable progress state for a communication run. Each setter stores its value and raises a
 * change notification, even when the value is unchanged, and startCommunication puts the run back
 * in its starting state.
 */
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication
{
    public class CommunicationOptionDTM : CommunicationOptionBase
    {
        bool _communicating;
        bool _verifying;
        int _maximum;
        int _progress;
        LockProfile _lockProfile;


        public bool communicating
        {
            get { return _communicating; }
            set { _communicating = value; onPropertyChanged("communicating"); }
        }
        public bool verifying
        {
            get { return _verifying; }
            set { _verifying = value; onPropertyChanged("verifying"); }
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
        public LockProfile lockProfile
        {
            get { return _lockProfile; }
            set { _lockProfile = value; onPropertyChanged("lockProfile"); }
        }
        /// <summary>
        /// Leaves maximum as it was. message is set before communicating, so observers of
        /// communicating already see the new text, and lockProfile is cleared to null.
        /// </summary>
        public void startCommunication()
        {
            verifying = true;
            progress = 0;
            message = Strings.DTM_Message;
            communicating = true;
            lockProfile = null;
        }
    }
}
