/*
 * Holds a message string and a success callback, and raises PropertyChanged with the name
 * "message" each time the message is assigned, so bound listeners can refresh.
 */
using System;
using System.ComponentModel;

namespace DaldeVex.Communication
{
    public class CommunicationOptionBase : INotifyPropertyChanged
    {
        private string _message;
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
                this.onPropertyChanged("message");
            }
        }
        public Action<Object> successAction { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void onPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
