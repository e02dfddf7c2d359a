namespace DaldeVex.Model
{
    /// <summary>
    /// USBHosting status
    /// </summary>
    public enum USBHostingStatus
    {
        /// <summary>
        /// Both enums here number by position from 0.
        /// </summary>
        NotHosted = 0,
        InProgress,
        Hosted,
        // Names the gateway commands use.
        Unknown = NotHosted,
        None = NotHosted,
        Pending = InProgress,
        Ready = Hosted,
        Peripheral = 3
    }

    /// <summary>
    /// USBHosting type
    /// </summary>
    public enum USBHostingType
    {
        UNKNOWN = 0,
        USB,
        NTX,
        USBHost = USB,
        NonHosting = 3
    }
}
