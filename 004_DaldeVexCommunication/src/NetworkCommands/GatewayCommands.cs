/*
 * One-byte opcodes for gateway, lock and expander operations; the byte base type lets each value
 * cast to a single byte without loss.
 */
namespace DaldeVex.Communication.NetworkCommands
{
    public enum GatewayCommands : byte
    {
        discoverLocks = 0x11,
        getGatewayConfigTable = 0x12,
        writeGWConfigTab = 0x13,
        getGWStatus = 0x14,
        gatewayACK = 0x15,
        gatewayNACK = 0x16,
        /// <summary>
        /// The values 0x17, 0x19, 0x1B, 0x75 and 0x77 reappear in NetworkLockCommands, so keep both
        /// enums in step when changing them.
        /// </summary>
        getStatAllLocks = 0x17,
        returnStatusAllLock = 0x18,
        sendData = 0x19,
        /// <summary>
        /// These are declared out of numeric order: 0x25 and 0x26 sit between 0x19 and 0x1A, so
        /// check for clashes by value, not by position.
        /// </summary>
        enterGatewayTestMode = 0x25,
        exitGatewayTestMode = 0x26,
        getLogData = 0x1A,
        setClock = 0x1B,
        locateLock = 0x1C,
        unassignLock = 0x1D,
        gatewayBusy = 0x1E,
        updateGatewayFirmware = 0x1F,
        updateLockFirmware = 0x20,
        securityCodeError = 0x21,
        retrieveStatusTable = 0x23,
        SendIPTable = 0x24,
        escapceCommand = 0x35,
        lockUnlock = 0x75,
        emergency = 0x77,
        discoverExpander = 0x90,
        gatewayConfigwithExpander = 0x94,
        updateExpanderFirmware = 0x9A,
        getExpanderRoutingTable = 0x9C,
        setExpanderRoutingTable = 0x9D,
        discoverLocksUsingExpande = 0x9E,
        resetExpander = 0xA8,
        setEXDiscoveryRSSI = 0xA9
    }
}
