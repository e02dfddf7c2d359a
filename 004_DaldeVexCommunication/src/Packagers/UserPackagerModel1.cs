/*
 * Packs each lock user into five characters and sends them, followed by the register string and
 * 6656 zero characters, as one legacy packet. With no register, createPackets returns null.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Packagers
{
    public class UserPackagerModel1 : UserPackagerBase, IPackager
    {
        public string register { get; private set; }

        public UserPackagerModel1(LockProfile lockProfile, string register = null, CommunicationOption option = null) : base(lockProfile, option, false)
        {
            this.register = register;
        }

        public sealed override IEnumerable<ISender> createPackets()
        {
            if (string.IsNullOrEmpty(register))
            {
                return null;
            }

            packets = new List<ISender>();

            packets.Add(new SenderPacketLegacy(createData() + register + new string('\0', 6656), 1, 12, option));

            return packets;
        }

        string generateData()
        {
            string s = string.Empty;

            foreach (int userID in lockProfile.getModel().getUserList())
            {
                // An ID with no lock user gets an empty LockUser, and SingleOrDefault throws if
                // two lock users share the ID.
                var user = lockUsers.SingleOrDefault(e => e.LockUserID == userID);
                if (user == null)
                {
                    user = new LockUser();
                }

                GlobalUser gu = user.GlobalUser == null ? new GlobalUser() : user.GlobalUser;

                string codePack = new string('\0', 3);
                int levelMask = 0;

                if (!string.IsNullOrEmpty(gu.Code))
                {
                    codePack = makeCodePacket(gu.Code);
                    levelMask |= 0x01;
                }

                if (user.Level1) levelMask |= 0x80;
                if (user.Level2) levelMask |= 0x40;
                if (user.Level3) levelMask |= 0x20;
                if (user.Level4) levelMask |= 0x10;

                // User 1 always has all four level bits, so with a code its mask is 0xF1.
                if (userID == 1)
                {
                    levelMask |= 0xF0;
                }

                var groupMask = makeGroupPacket(user);

                if (user.Enabled)
                    groupMask |= 0x01;

                // The order is code, level mask, group mask: an enabled user with a code and only
                // Level2 gets level mask 0x41 and a group mask with 0x01 set.
                s += codePack + ((char)levelMask).ToString() + ((char)groupMask).ToString();

            }
            return s;
        }

        public string createData()
        {
            // 1500 characters hold exactly 300 users; PadRight never truncates, so more users make
            // the string longer.
            return generateData().PadRight(1500, 'ÿ');
        }

    }
}
