namespace DaldeVex.Model
{
    /// <summary>
    /// Gateway remote status.
    /// </summary>
    public enum GatewayRemoteStatus
    {
        /// <summary>
        /// Unknown is 0, the default for an unset value.
        /// </summary>
        Unknown =  0,
        LocalUSB = 1,
        LocalDHCP = 2,
        LocalStatic = 3,
        RemoteActive = 4,
        RemotePending = 5
    }

    /// <summary>
    /// Gateway type.
    /// </summary>
    public enum GatewayType
    {
        /// <summary>
        /// USB is 0, so an unset gateway type reads as USB.
        /// </summary>
        USB = 0,
        Networx = 1
    }
}
