using System;
using System.Collections.Generic;

namespace DaldeVex.Model
{
    /// <summary>
    /// A value read from a lock (newValue) beside the value the database holds (oldValue).
    /// </summary>
    [Serializable]
    public class ChangedValue<T>
    {
        public T oldValue { get; set; }

        public T newValue { get; set; }

        public UserState userState { get; set; }

        public bool isModified => !EqualityComparer<T>.Default.Equals(oldValue, newValue);
    }

    /// <summary>
    /// One user slot as read from a lock, compared with the lock user saved for that slot.
    /// </summary>
    [Serializable]
    public class UserInLock
    {
        public UserInLock(int lockUserID)
        {
            LockUserID = lockUserID;
        }

        public int LockUserID { get; set; }

        public GlobalUser GlobalUser { get; set; }

        public UserState userState { get; set; }

        public int ProxType { get; set; }

        public int ProxLength { get; set; }

        public byte cardLength { get; set; }

        public ChangedValue<string> code { get; } = new ChangedValue<string>();
        public ChangedValue<string> rawCardData { get; } = new ChangedValue<string>();
        public ChangedValue<bool?> enabled { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> group1 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> group2 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> group3 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> group4 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> level1 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> level2 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> level3 { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> level4 { get; } = new ChangedValue<bool?>();
        public ChangedValue<int?> statusByte { get; } = new ChangedValue<int?>();
        public ChangedValue<bool?> primarySide { get; } = new ChangedValue<bool?>();
        public ChangedValue<bool?> secondarySide { get; } = new ChangedValue<bool?>();

        /// <summary>
        /// True when the lock holds anything other than the database, and then marks the user
        /// modified. The sides count only on a double-sided lock; a value the lock did not send
        /// (null) is not compared.
        /// </summary>
        public bool checkModified(bool doubleSided)
        {
            var values = new List<bool>
            {
                code.isModified, rawCardData.isModified, enabled.isModified,
                group1.isModified, group2.isModified, group3.isModified, group4.isModified
            };
            foreach (var level in new[] { level1, level2, level3, level4 })
                values.Add(level.newValue != null && level.isModified);
            values.Add(statusByte.newValue != null && statusByte.isModified);
            if (doubleSided)
                values.Add(primarySide.isModified || secondarySide.isModified);
            if (!values.Contains(true))
                return false;
            userState = UserState.modified;
            return true;
        }
    }

    /// <summary>
    /// The users read from one lock, handed to whoever asked for the read.
    /// </summary>
    public class UsersInLock
    {
        public UsersInLock(LockProfile lockProfile, IList<UserInLock> users)
        {
            this.lockProfile = lockProfile;
            this.users = users;
        }

        public LockProfile lockProfile { get; private set; }

        public IList<UserInLock> users { get; private set; }
    }
}
