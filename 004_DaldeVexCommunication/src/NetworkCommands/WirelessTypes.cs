namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Gateway.WirelessMode of a Wi-Fi gateway: 802.11g (record 8 byte 4 = 0x7E) or 802.11n (0x7F).
    /// </summary>
    public enum WirelessTypes
    {
        G_wireless = 1,
        N_wireless = 2
    }
}
