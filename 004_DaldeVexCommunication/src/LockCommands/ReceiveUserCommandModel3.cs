/*
 * Reads user data in usersPacketNo groups: group i is made of pages i, i + 400 and i + 600. Each
 * page loses its first byte and is cut to 250 bytes, and the three pages are stored together as
 * one UserPage. Cancellation is checked between groups, and the first missing page stops the read.
 * receiveUserPage is virtual so a derived reader can change what a group holds; receivePage does
 * the single fetch and trim.
 */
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
    public class ReceiveUserCommandModel3 : CommandBaseLock
    {
        public IList<UserPage> userPages { get; protected set; }
        public ReceiveUserCommandModel3(CommunicationOption option = null) : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;

            // The list is recreated on each call, so pages from an earlier read are not kept.
            userPages = new List<UserPage>();
            // usersPacketNo comes from the command model; when it is 0, communicate succeeds with
            // an empty list.
            var usersPacketNo = this.initializer.commandModel.usersPacketNo;
            for (int i = 0; i < usersPacketNo; i++)
            {
                if (initializer.cancel != null && initializer.cancel.IsCancellationRequested)
                    return false;

                if (!receiveUserPage(i, usersPacketNo))
                    return false;
            }
            return true;
        }


        protected virtual bool receiveUserPage(int i, int usersPacketNo)
        {
            // Progress counts three steps per group, so group 2 of 10 reports 7, 8 and 9 of 30.
            option.message = string.Format(Strings.ReceivingPacket, i * 3 + 1, usersPacketNo * 3);
            var page1 = receivePage(i);
            if (page1 == null)
                return false;

            option.message = string.Format(Strings.ReceivingPacket, i * 3 + 2, usersPacketNo * 3);
            var page2 = receivePage(i + 400);
            if (page2 == null)
                return false;

            option.message = string.Format(Strings.ReceivingPacket, i * 3 + 3, usersPacketNo * 3);
            var page3 = receivePage(i + 600);
            if (page3 == null)
                return false;

            userPages.Add(new UserPage(i, new byte[][] { page1, page2, page3 }));
            return true;
        }

        protected byte[] receivePage(int page)
        {
            var p = new ReceiverPacket(page, option).receive(initializer.serialPort, initializer.cancel, 271, 2);
            // A failed receive gives null, and callers treat null as a failed page.
            return p != null ? p.Skip(1).Take(250).ToArray() : null;
        }

        public override bool processData()
        {
            return new UserParserModel3(initializer.lockProfile, userPages, option).processData();
        }
    }
}
