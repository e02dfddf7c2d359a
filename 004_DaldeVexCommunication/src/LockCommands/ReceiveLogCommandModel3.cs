/*
 * Reads the audit log of a paged lock. Page 1021 supplies three date bytes, and page 1975 holds
 * entries from which a page address and byte offset are taken. Log pages are then read in
 * descending order: first from that page down to 1024, then wrapping from 1973 down to the page
 * just above it, until a page budget derived from MaxLogLength is spent. processData hands the
 * collected pages and the date to the model-3 log parser. Cancellation, a missing page or an
 * invalid pointer makes communicate fail.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveLogCommandModel3 : CommandBaseLock
    {
        public byte[] date { get; protected set; }
        public IList<IEnumerable<byte>> auditPages { get; private set; }
        public ReceiveLogCommandModel3(CommunicationOption option)
            : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            var page = new ReceiverPacket(1021, option).receive(initializer.serialPort, initializer.cancel, 271, 2);

            if (page == null || page.Count() < 4)
                return false;

            // date keeps bytes 1 to 3 of page 1021; byte 0 is not used.
            date = new byte[] { page[1], page[2], page[3] };
            var auditPointer = receiveAuditPointer();
            if (auditPointer == null)
                return false;

            auditPages = new List<IEnumerable<byte>>(); ;
            // Page budget example: a MaxLogLength of 1000 gives 1000 / 43 + 2 = 23 + 2 = 25.
            auditPointer.pageLimit = this.initializer.lockProfile.Feature.MaxLogLength / 43 + 2;

            // The first pass ends at 1024 and the second pass stops at pageAddress + 1, so each
            // page in 1024..1973 is read at most once; with a pointer at 1973 the second pass
            // reads nothing.
            if (!receiveAuditPages(auditPointer.pageAddress, 1024, auditPointer))
                return false;
            if (!receiveAuditPages(1973, auditPointer.pageAddress + 1, auditPointer))
                return false;

            option.message = Strings.ProcessingData;
            return true;
        }
        public override bool processData()
        {
            return new LogParserModel3(initializer.lockProfile, auditPages, date, option).processData(deviceResponseFire);
        }

        private AuditPointer receiveAuditPointer()
        {
            var pageBytes = new ReceiverPacket(1975, option).receive(initializer.serialPort, initializer.cancel, 271, 2);
            if (pageBytes == null || pageBytes.Count() < 250)
                return null;

            int address = 0, k = 0;
            bool found = false;
            // Scans 50 five-byte entries (j = 0, 5, …, 245) and uses the first one that starts
            // with 255. Its next two bytes form the page address high byte first, and the two
            // after that form the byte offset. The length check of 250 covers j + 4 = 249.
            for (int j = 0; j < 246; j += 5)     //page addresses
            {
                if (initializer.cancel != null && initializer.cancel.IsCancellationRequested)
                    return null;

                if (pageBytes[j] == 255)
                {
                    address = pageBytes[j + 1] * 256 + pageBytes[j + 2];
                    k = pageBytes[j + 3] * 256 + pageBytes[j + 4];
                    // An offset above 250 moves the pointer to the next page, and 1973 wraps to
                    // 1024: address 1973 with offset 251 becomes 1024.
                    if (k > 250)
                    {
                        address++;
                        if (address == 1974)
                            address = 1024;
                    }

                    // Only addresses from 1024 to 1973 are accepted. The first 255 entry ends the
                    // scan either way, so an out-of-range entry, or no such entry, returns null.
                    if (address >= 1024 && address < 1974)
                        found = true;
                    break;
                }
            }

            return found ? new AuditPointer(address, k) : null;
        }

        private bool receiveAuditPages(int start, int end, AuditPointer auditPointer)
        {
            for (int i = start; i >= end; i--)
            {
                if (initializer.cancel != null && initializer.cancel.IsCancellationRequested)
                    return false;

                // The old count is compared before it is incremented, so pages are fetched while
                // it is at most pageLimit. That allows pageLimit + 1 pages across both passes, for
                // example 26 for a limit of 25.
                if (auditPointer.pageNo++ > auditPointer.pageLimit)
                    break;

                var page = new ReceiverPacket(i, option).receive(initializer.serialPort, initializer.cancel, 271, 2);
                if (page == null)
                    return false;

                if (i == auditPointer.pageAddress)
                {
                    // On the pointer page only the first byteAddress + 6 bytes are kept, or 5 when
                    // that sum exceeds 250. An offset of 40 keeps 46 bytes; an offset of 251,
                    // which moved the pointer, keeps 5.
                    int aa = auditPointer.byteAddress + 6;
                    if (aa > 250)
                        aa = 5;

                    auditPages.Add(page.Take(aa));
                }
                else
                    auditPages.Add(page.Take(256));
                option.message = string.Format(Strings.ReceivingPacket, auditPointer.pageNo, auditPointer.pageLimit);
            }

            return true;
        }
    }
}
