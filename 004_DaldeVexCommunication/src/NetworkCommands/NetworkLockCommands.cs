/*
 * Byte values for lock states and emergency modes, followed by lock command opcodes; comparing
 * them with GatewayCommands needs a cast through byte.
 */
namespace DaldeVex.Communication.NetworkCommands
{
    public enum NetworkLockCommands : byte
    {
        emergencyLockDown = 0x66,
        emergencyPassage = 0x44,
        emergencyReturnToNormal = 0x88,
        locked = 0x01,
        unlocked = 0x02,

        // Opcodes of the lock commands, as in GatewayCommands.
        LocksStatus = 0x17,
        SendProfile = 0x19,
        SetClock = 0x1B,
        LockPassage = 0x75,
        LockDown = 0x77
    }
}
