/*
 * Builds the firmware packets from the image bytes given at construction when communicate runs,
 * counts them for progress, then sends them one at a time. Before each send it sets the option's
 * message to packet i of count, but only when an option exists.
 */
using System.IO.Ports;
using System.Linq;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    /// <summary>
    /// Writes a firmware image to a lock on the serial cable as FirmwarePackager's pages 1, 2, …
    /// </summary>
    public class UpdateLockFirmwareCommand : CommandBaseLock
    {
        private byte[] _fileData;

        public UpdateLockFirmwareCommand(InitializerSerialLock initializer, byte[] fileData, CommunicationOption option = null)
            : base(initializer, option)
        {
            // Only the image bytes are stored here; no packets are built until communicate is
            // called.
            _fileData = fileData;
        }

        /// <summary>
        /// Stops at the first page that fails.
        /// </summary>
        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            int i = 0;
            var packets = new FirmwarePackager(option, _fileData).createPackets();
            // The total is taken before the loop so each message can show it; Count() and the
            // foreach each walk packets.
            int count = packets.Count();
            foreach (var packet in packets)
            {
                if (option != null)
                    option.message = string.Format(Strings.SendingPacket, ++i, count);
                if (!packet.send(initializer.serialPort, initializer.cancel))
                    return false;
            }
            return true;
        }
    }
}
