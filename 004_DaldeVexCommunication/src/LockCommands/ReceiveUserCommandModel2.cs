/*
 * Reuses the model-3 paged user reader, including its group loop and cancellation checks. Each
 * group fetches only page i, without the companion pages, and the collected pages go to the
 * model-2 user parser.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveUserCommandModel2 : ReceiveUserCommandModel3
    {
        public ReceiveUserCommandModel2(CommunicationOption option = null) : base(option)
        {
        }

        protected override bool receiveUserPage(int i, int usersPacketNo)
        {
            // Progress counts one step per page, so group 0 of 10 shows as 1 of 10.
            option.message = string.Format(Strings.ReceivingPacket, i + 1, usersPacketNo);
            var page1 = receivePage(i);
            if (page1 == null)
                return false;

            userPages.Add(new UserPage(i, new byte[][] { page1 }));
            return true;
        }

        public override bool processData()
        {
            return new UserParserModel2(initializer.lockProfile, userPages, option).processData();
        }
    }
}
