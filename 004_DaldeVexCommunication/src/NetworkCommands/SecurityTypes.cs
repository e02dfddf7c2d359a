namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Gateway.SecurityType (record 8 byte 6, low two bits); PSK is the WPA pre-shared key.
    /// </summary>
    public enum SecurityTypes
    {
        PSK = 2
    }
}
