namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Encryption methods
    /// </summary>
    public enum EncryptionMethods
    {
        /// <summary>
        /// none is 0. The methods follow by position.
        /// </summary>
        none,
        WEP64,
        WEP128,
        TKIP,
        CCMP
    }
}
