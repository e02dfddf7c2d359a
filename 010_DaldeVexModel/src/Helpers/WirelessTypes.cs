namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Wireless types
    /// </summary>
    public enum WirelessTypes
    {
        /// <summary>
        /// wired is 0, so an unset value reads as wired.
        /// </summary>
        wired = 0,
        wireless
    }
}
