namespace DaldeVex.Communication.Communicator
{
    /// <summary>
    /// Control characters of the legacy and DTM frames, typed as the frames use them.
    /// </summary>
    public static class CommunicationConstants
    {
        public const char SOH = (char)0x01;
        public const char STX = (char)0x02;
        public const byte EOT = 0x04;
        public const char ACK = (char)0x06;
        public const char FF = (char)0xFF;
    }
}
