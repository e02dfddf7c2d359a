/*
 * Keeps an editable TempDescription mirrored with the Description entity column and, when autoSave
 * is set, saves the entity and fires a group-description refresh each time a Description change
 * reaches OnPropertyChanged. Setting either property sets the other. IDataErrorInfo is met with
 * empty strings, so no validation errors are reported.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DaldeVex.Model
{
    public partial class GroupDescription : IDataErrorInfo
    {
        public bool autoSave { get; set; }
        public string Error
        {
            get { return string.Empty; }
        }

        public string this[string columnName]
        {
            get { return string.Empty; }
        }
        
        String _tempDescription;
        public String TempDescription
        {
            get { return _tempDescription; }
            set
            {
                _tempDescription = value;
                // Description's setter calls OnDescriptionChanged, which finds both values equal
                // and stops, ending the round trip.
                Description = value;
                OnPropertyChanged("TempDescription");
            }
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);

            // With autoSave off, the change is announced but not saved or refreshed.
            if (!autoSave)
                return;

            switch (property)
            {
                case "Description":
                    // save now
                    Helpers.Database.saveChanges(this);

                    Helpers.RefreshHelper.refreshDataFire(null,
                        new Helpers.RefreshDataEventArgs(
                            Helpers.RefreshTable.GatewayGroupDesc, false));
                    break;
            }
        }

        partial void OnDescriptionChanged()
        {
            // Without this inequality check, the two setters would call each other endlessly.
            if (TempDescription != Description)
                TempDescription = Description;
        }
    }
}
