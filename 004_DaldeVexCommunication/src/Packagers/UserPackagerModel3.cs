/*
 * Packs users into three rows per page and emits all frames of the first row, then the second,
 * then the third.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;

using System;
using System.Linq;
using System.Text;

namespace DaldeVex.Communication.Packagers  {
    public class UserPackagerModel3 : UserPackagerModel4 {

        public UserPackagerModel3(LockProfile lockProfile, CommunicationOptionBase option) : base(lockProfile, option) { }
     

        public sealed override int makeStatusPacket(LockUser lockUser, GlobalUser globalUser, int proxType = 0)  {
            // Enabled keeps bits 0–2 of the stored byte and disabled keeps bits 1–2; an ID above
            // 10000 then sets bits 1 and 2, otherwise prox type 0 clears everything. Example:
            // 0x05, disabled, ID 20000 gives 0x04 | 0x06 = 0x06.
            int modelStatus = lockUser.StatusByte;
            if (lockUser.Enabled)  {
                modelStatus &= 0x7;
            }
            else  {
                modelStatus &= 0x6;
            }

            if (globalUser.ID > 10000)
                modelStatus |= 0x6;
            else if (proxType == 0)
                modelStatus = 0;

            return modelStatus;
        }

        protected sealed override void makeLastPage(int packetSize)  { }

        protected sealed override void prepareUsersPacket(char[][] userData, int page)  {
            packets.Add(new SenderPacket(userData[0], page));
            // Rows 1 and 2 go to pages offset by 400 (0x190) and 600 (0x258).
            packets.Add(new SenderPacket(userData[1], page + 0x190));
            packets.Add(new SenderPacket(userData[2], page + 0x258));

        }

        public string createData()  {
            createPackets();
            StringBuilder[] users = new StringBuilder[3];
            new[] { 0, 1, 2 }
            .AsParallel()
            .ForAll(e => {
                int index = e;
                users[index] = new StringBuilder();
                // Packets were added as row triples, so stepping by 3 from e collects one row in
                // page order, with one builder per row. The first append runs before the count
                // check, so at least three packets must exist.
                do  {
                    users[index].Append('\0' + ((SenderPacket)packets[e]).data.Substring(0, 0xFA) + new string((char)0xFF, 5));
                }
                while ((e += 3) < packets.Count);
            });

            return users[0].ToString() + users[1].ToString() + users[2].ToString();

        }

    }
}
