/*
 * Starts expander discovery on a gateway. It sends a 13-byte frame with opcode 144, two random
 * bytes, the security fields and a checksum, and waits for two acknowledgements but no data reply.
 * It fires one message saying whether the gateway accepted the request.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ExpanderDiscoveryCommand : CommandBaseNetwork
    {
        public ExpanderDiscoveryCommand(CancellationTokenSource cancel, Gateway gateway, int timeout = 30) : base(Communicator.InitializerNetwork.Get(gateway))
        {
            commandName = Strings.Command_DiscoverLocks;
            this.sendWait = 1;
            // The timeout defaults to 30; sendWait is fixed at 1.
            this.timeout = timeout;
        }
        protected override void createCommand()
        {
            // Two acknowledgements are awaited, and responseWait is false, so only
            // acknowledgements matter and no payload is parsed.
            acknowledgeWait = 2;
            responseWait = false;
            command = new byte[13];
            command[0] = 144;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            setSecurity();
            makeCheckSum();
        }
        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm();
        }
        /// <summary>
        /// Wraps the base exchange and turns its result into one of two user messages; the return
        /// value is the base result.
        /// </summary>
        public override bool communicate(InitializerNetwork initializer)
        {
            if (base.communicate(initializer))
            {
                deviceResponseFire(new DeviceMessageEventArgs(Strings.ExpanderDiscoveryCommandReceived, true));
                return true;
            }
            else
            { 
                deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate, true, true));
                return false;
            }
        }
    }
}
