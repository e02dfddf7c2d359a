/*
 * Reads an older lock's audit log in one legacy transfer. processData places two slices of it into
 * a zeroed 13184-byte buffer for the model-1 log parser. AuditPointer holds a page address, a byte
 * offset, a page limit and a running page count; the paged model-3 log reader uses it. processData
 * assumes a successful communicate has set auditPages.
 */
using System.Linq;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveLogCommandModel1 : CommandBaseLock
    {
        public byte[] auditPages { get; private set; }
        public ReceiveLogCommandModel1(CommunicationOption option)
            : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;

            auditPages = new ReceiverPacketLagecy(initializer.lockProfile.LockID, 12, 103, option).receive(initializer.serialPort, initializer.cancel, 132, 5);

            // Only a null read fails; any non-null length is accepted here.
            return auditPages != null;
        }
        public override bool processData()
        {
            var temp = new byte[13184];
            // Two slices are copied: 4832 bytes from offset 96 go to offset 1504, and 4848 bytes
            // from offset 6784 go to offset 8192. Take stops at the end of the data, so a short
            // read gives shorter slices.
            temp = temp.replace(1504, auditPages.Skip(96).Take(4832));
            temp = temp.replace(8192, auditPages.Skip(6784).Take(4848));
            return new LogParserModel1(initializer.lockProfile, temp, option).processData(deviceResponseFire);
        }
    }

    internal class AuditPointer
    {
        public int pageAddress { get; protected set; }
        public int byteAddress { get; protected set; }
        public int pageLimit { get; set; }
        public int pageNo { get; set; }

        /// <summary>
        /// pageNo starts at 0 and is advanced by the reader once per page, so one pointer carries
        /// the count across both read passes.
        /// </summary>
        public AuditPointer(int pageAddress, int byteAddress)
        {
            this.pageAddress = pageAddress;
            this.byteAddress = byteAddress;
            pageNo = 0;
        }
    }
}
