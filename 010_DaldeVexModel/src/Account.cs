/*
 * Adds UI state to the Account entity for data binding: selection, expansion, edit mode and
 * lock-profile lists, each raising property-change notifications. Leaving edit mode saves the
 * account through Database.saveChanges, first restoring the stored Description when renameError is
 * set or when the save throws. Deselecting ends edit mode, so deselection also saves. Selecting
 * makes the account AccountSelector.selectedItem.
 */
using DaldeVex.Language;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DaldeVex.Model.Helpers;
using System.Drawing;
using DaldeVex.Model.Properties;


namespace DaldeVex.Model
{
    public partial class Account
    {
        public bool renameError { get; set; }

        public Bitmap image
        {
            get { return Resources.Account; }
        }

        public bool Checked { get; set; }

        public String totalLockProfile
        {
            get
            {
                // Count() walks lockProfilesDefault on every read; the field starts as an empty
                // list, so the count is 0 until a list is assigned.
                return string.Format(Strings.Accounts_TotalLocks, lockProfilesDefault.Count());
            }
        }

        private IEnumerable<LockProfile> _lockProfilesDefault = new List<LockProfile>();
        public IEnumerable<LockProfile> lockProfilesDefault
        {
            get { return _lockProfilesDefault; }
            set
            {
                _lockProfilesDefault = value;
                OnPropertyChanged("lockProfilesDefault");
            }
        }

        private IEnumerable<LockProfile> _lockProfiles = new List<LockProfile>();

        public IEnumerable<LockProfile> lockProfiles
        {
            get
            {
                return _lockProfiles;
            }
            set
            {
                _lockProfiles = value;
                OnPropertyChanged("lockProfiles");
            }
        }

        private bool _isSelected;

        public bool isSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // An unchanged value returns early, skipping the edit-mode, selector and
                // notification side effects.
                if (value == _isSelected)
                    return;

                if (!value && editMode)
                    editMode = false;

                if (value)
                    AccountSelector.selectedItem = this;

                _isSelected = value;
                OnPropertyChanged("isSelected");
            }
        }

        private bool _isExpanded;
        public bool isExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("isExpanded");
            }
        }

        private bool _editMode;

        public bool editMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                // Saving happens only on a true-to-false change; entering edit mode or setting
                // false twice never touches the database.
                if (!value && _editMode)
                {
                    try
                    {
                        if (renameError)
                            revertDescription();

                        Database.saveChanges(this);
                    }
                    catch
                    {
                        // A failed save throws away the edited name and retries once; an exception
                        // from the retry still propagates after renameError is cleared.
                        revertDescription();
                        Database.saveChanges(this);
                    }
                    finally
                    {
                        renameError = false;
                    }
                }
                _editMode = value;
                OnPropertyChanged("editMode");
            }
        }

        void revertDescription()
        {
            // A separate context loads the stored row by EntityKey, so the unsaved Description
            // here is replaced with the persisted value.
            using (var _db = Database.getContext())
                Description = ((Account)_db.GetObjectByKey(this.EntityKey)).Description;
        }

        /// <summary>
        /// When true, the Ambush, UseAmbush, ShowUserId and User300Enabled setters save at once.
        /// </summary>
        public Boolean autoSave { get; set; }

        public String ambushIfUseAmbush
        {
            get
            {
                if (!this.UseAmbush)
                    return null;
                else
                    return Ambush;
            }
        }

        public Boolean securityPasswordEntered()
        {
            // Example: null, "" and "000000" give false; "123456" gives true.
            return !string.IsNullOrEmpty(this.SecurityKey) && !(this.SecurityKey == "000000");
        }
    }
}
