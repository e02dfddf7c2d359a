namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// One catalog row that maps a display code and its family's generic name to an internal lock
    /// type number.
    /// </summary>
    public class NomenClatureLock
    {
        /// <summary>
        /// Gets or sets the lock type.
        /// </summary>
        public int LockType { get; set; }

        /// <summary>
        /// Gets or sets the generic name.
        /// </summary>
        public string GenericName { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }
    }
}
