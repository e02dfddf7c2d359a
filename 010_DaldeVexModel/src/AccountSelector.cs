namespace DaldeVex.Model
{
    /// <summary>
    /// The account and lock profile the operator has selected. Selecting a lock profile also
    /// selects its account; selecting an account clears the lock profile.
    /// </summary>
    public static class AccountSelector
    {
        private static object _selectedItem;

        public static object selectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                var lockProfile = value as LockProfile;
                if (lockProfile != null)
                {
                    selectedLockProfile = lockProfile;
                    selectedAccount = lockProfile.Account;
                }
                else
                {
                    selectedLockProfile = null;
                    selectedAccount = value as Account;
                }
            }
        }

        public static Account selectedAccount { get; set; }

        public static LockProfile selectedLockProfile { get; set; }
    }
}
