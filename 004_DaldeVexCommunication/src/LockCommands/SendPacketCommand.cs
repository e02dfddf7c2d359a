/*
 * Sends every packet the given packager builds, in order, over the serial port, passing the
 * cancellation token and the fixed arguments 5, 2 and 0 to each send. A null packet list fails at
 * once. The first failed send returns false, and the remaining packets are not sent.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using DaldeVex.Language;


namespace DaldeVex.Communication.LockCommands
{
    public class SendPacketCommand : CommandBaseLock
    {
        public IPackager packager { get; protected set; }
        public SendPacketCommand(IPackager packager, CommunicationOption option = null) : base(option)
        {
            this.packager = packager;
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            var packets = packager.createPackets();
            if (packets == null)
                return false;
            foreach (var packet in packets)
                if (!packet.send(initializer.serialPort, initializer.cancel, 5, 2, 0))
                    return false;

            return true;
        }

    }
}
