using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Packs one DTM detail into DTM writes (action 2) for the detail's lock: the whole program
    /// for sendProgram, otherwise one blank page that names the lock and the function.
    /// </summary>
    public abstract class PackagerDTMModelBase : IPackager
    {
        public CommunicationOptionBase option { get; protected set; }

        public DTMDetail dtm { get; protected set; }

        protected string securityKey { get; set; }
        protected BaudRate baudRate { get; set; }
        protected DTMFunction command { get; set; }
        protected int dataRetentionTime { get; set; }
        protected bool lockClock { get; set; }

        protected PackagerDTMModelBase(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command, CommunicationOptionDTM option, int dataRetentionTime, bool lockClock)
        {
            this.securityKey = securityKey;
            this.baudRate = baudRate;
            this.dtm = dtm;
            this.command = command;
            this.option = option;
            this.dataRetentionTime = dataRetentionTime;
            this.lockClock = lockClock;
        }

        public IEnumerable<ISender> createPackets()
        {
            if (command.command == DTMFunctions.sendProgram)
                return createPackets(command.command);
            return createDefaultPacket();
        }

        protected abstract IEnumerable<ISender> createPackets(DTMFunctions function);

        protected abstract IEnumerable<ISender> createDefaultPacket();

        /// <summary>
        /// One blank 128-byte page at bank 0, page 1; the DTM only needs the command that goes with
        /// it. p is the model's user packager, whose pages a program would carry.
        /// </summary>
        protected IEnumerable<ISender> createDefaultPacket(IPackager p)
        {
            return new List<ISender> { createPacket(new string(CommunicationConstants.FF, 128), 0, 1, 1) };
        }

        /// <summary>
        /// data holds the bank from page 1 on; pages start to end of it are sent. The lock is
        /// named by its door number, as the DTM receivers do.
        /// </summary>
        protected ISender createPacket(string data, int memoryBank, int start, int end)
        {
            return new SenderPacketDTM(data, securityKey, dtm.LockProfile.Feature.DoorNo, memoryBank, start, end, baudRate.value, command, dataRetentionTime, lockClock, option);
        }
    }
}
