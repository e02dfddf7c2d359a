/*
 * Sends one 18-byte packet, with responseWait off, that deletes the assignment of a single lock
 * named by its network address and serial number.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;

namespace DaldeVex.Communication.NetworkCommands
{
    public class DeviceUnassignLocksCommand : CommandBaseNetwork
    {
        private NetworkLock _networkLock;
        public DeviceUnassignLocksCommand(NetworkLock networkLock)
            : base(InitializerNetwork.Get(networkLock.Gateway)) {
            commandName = Strings.Command_DeleteAssignment;
            this._networkLock = networkLock;
        }
        protected override void createCommand() {
            acknowledgeWait = 1;
            responseWait = false;
            command = new byte[18];
            setSecurity();
            command[0] = 0x1D;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            // Address is cast to one byte, so only its low eight bits are sent, e.g. 260 becomes
            // 4.
            command[11] = (byte)_networkLock.Address;
            setSerial(_networkLock.SerialNo);
            makeCheckSum();

            // Raised from createCommand, so it reports the attempt, not its result.
            deviceResponseFire(new DeviceMessageEventArgs(Strings.DeletingLocksMessage));
        }
        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
    }
}
