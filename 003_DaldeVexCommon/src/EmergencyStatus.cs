/*
 * Holds an emergency message and an animate flag, each raising PropertyChanged under its own name.
 * The message can change only through notify, which sets the text and then starts the animation,
 * or destroy, which clears the text and stops it.
 */
using System.ComponentModel;

namespace DaldeVex.Common
{
    public class EmergencyStatus : INotifyPropertyChanged
    {
        #region Objects
        private bool _animate;
        private string _message;
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        public bool animate
        {
            get
            {
                return _animate;
            }
            set
            {
                _animate = value;
                propertyChanged("animate");
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            private set
            {
                _message = value;
                propertyChanged("message");
            }
        }
        #endregion

        #region Functions
        public void destroy()
        {
            this.message = null;
            this.animate = false;
        }

        public void notify(string message)
        {
            // The text is set before animate turns true, so listeners reacting to animate already
            // see the new message.
            this.message = message;
            this.animate = true;
        }
        #endregion

        #region Helpers
        private void propertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
