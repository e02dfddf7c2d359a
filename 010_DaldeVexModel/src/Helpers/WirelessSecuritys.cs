namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Wireless securitys
    /// </summary>
    public enum WirelessSecuritys
    {
        /// <summary>
        /// none is 0. The others follow by position.
        /// </summary>
        none = 0,
        WEP,
        WPA,
        WPA2
    }
}
