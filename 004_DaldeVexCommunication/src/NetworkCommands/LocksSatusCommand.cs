/*
 * Sends a 13-byte status request that holds only the opcode and two random bytes before security
 * and checksum, with length set to 11 and no response awaited.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Common;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class LocksSatusCommand : CommandBaseNetwork
    {
        public LocksSatusCommand(InitializerNetwork initializer)
            : base(initializer)
        {
            this.commandName = Strings.Command_RetrieveStatus;
        }

        protected override void createCommand()
        {
            // Two acknowledgements are awaited when the initializer reports expander support, and
            // one otherwise.
            this.acknowledgeWait = initializer.IsExpanderSupported ? 2 : 1;

            responseWait = false;
            length = 11;
            command = new byte[13];
            command[0] = (byte)NetworkLockCommands.LocksStatus;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();

            setSecurity();
            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
    }
}
