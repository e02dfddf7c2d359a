/*
 * Groups five selectable options and keeps an aggregate all flag in step with them. Each option is
 * built by createOption, which subscribes to its PropertyChanged, so any option change is raised
 * again here as optionSelected plus the option's own property name. Setting all pushes the value
 * to every option, while _allChanging stops the resulting notifications from recomputing all
 * mid-assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DaldeVex.Communication
{
    public class CommunicationOptions : INotifyPropertyChanged
    {
        public IList<CommunicationOption> options { get; protected set; }
        private string _message;
        /// <summary>
        /// True only while the all setter is running; both the setter and checkSendReceiveAll
        /// return early when it is set.
        /// </summary>
        protected bool _allChanging = false;

        public virtual bool optionSelected
        {
            get
            {
                // True if at least one of the five options is selected.
                return users.selected || schedules.selected || features.selected || dateTime.selected || eventLogs.selected;
            }
        }

        public string message
        {
            get
            {
                return _message;

            }
            set
            {
                _message = value;
                onPropertyChanged("message");
            }
        }
        protected bool _all;
        public virtual bool all
        {
            get
            {
                return _all;
            }
            set
            {
                if (_allChanging)
                {
                    return;
                }
                _allChanging = true;
                // The chained assignment runs right to left: dateTime is set first, then the other
                // options, and _all receives the same value last.
                this._all = users.selected = schedules.selected = features.selected = eventLogs.selected = dateTime.selected = value;
                onPropertyChanged("all");
                _allChanging = false;
            }
        }

        public CommunicationOption users { get; set; }
        public CommunicationOption schedules { get; set; }
        public CommunicationOption features { get; set;}
        
        public CommunicationOption eventLogs { get; set; }
        public CommunicationOption dateTime { get; set; }

        public CommunicationOptions()
        {
            users = createOption();
            schedules = createOption();
            features = createOption();
            eventLogs = createOption();
            dateTime = createOption();
            // The list holds the same instances as the properties, in the order users, schedules,
            // features, eventLogs, dateTime.
            options = new List<CommunicationOption>();
            options.Add(users);
            options.Add(schedules);
            options.Add(features);
            options.Add(eventLogs);
            options.Add(dateTime);
        }
        protected CommunicationOption createOption()
        {
            CommunicationOption option = new CommunicationOption();
            option.PropertyChanged += optionsPopertyChanged;
            return option;
        }
        public virtual void resetStatus(CommunicationStatus status)
        {
            foreach (var option in options)
            {
                option.resetStatus(status);
            }
        }
        /// <summary>
        /// Resets only the options passed in, which need not be the ones in this instance's list;
        /// with none passed it does nothing.
        /// </summary>
        public void resetStatus(CommunicationStatus status, params CommunicationOption[] options)
        {
            foreach (var option in options)
            {
                option.resetStatus(status);
            }
        }

        private void optionsPopertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            onPropertyChanged("optionSelected");
            // The option's property name is forwarded as if it came from this object, so listeners
            // cannot tell which option changed.
            onPropertyChanged(e.PropertyName);
            if (e.PropertyName == "selected")
            {
                checkSendReceiveAll();
            }          
        }
        protected virtual void checkSendReceiveAll()
        {
            if (_allChanging)
            {
                return;
            }
            // Example: if users, schedules, features and dateTime are selected but eventLogs is
            // not, _all becomes false.
            _all = users.selected && schedules.selected && features.selected && eventLogs.selected  && dateTime.selected;
            onPropertyChanged("all");
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
