/*
 * Packs lock users into one 0xFF-filled character row per page, wraps each packet into a
 * 256-character frame and joins the frames into one string. A user's status is only its enabled
 * flag, and only the low bit of the prox type is kept.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;

using System;
using System.Text;

namespace DaldeVex.Communication.Packagers  {
    public class UserPackagerModel2 : UserPackagerBase {
        public UserPackagerModel2(LockProfile lockProfile, CommunicationOptionBase option)
            : base(lockProfile, option, false) { }

        protected override sealed char[][] careateUserDataBuffer(int packetSize)  {
            // Only one row is made, and every position that is never written stays 0xFF.
            return new[] { new string((char)0xFF, packetSize).ToCharArray() };
        }

        public sealed override int getProxType(GlobalUser globalUser)  {
            return globalUser.getProxType(globalUser.Code, globalUser.ProxLength) & 1;
        }

        protected override sealed void prepareUsersPacket(char[][] userData, int page)  {
            packets.Add(new SenderPacket(userData[0], page));
        }

        public sealed override int makeStatusPacket(LockUser lockUser, GlobalUser globalUser, int proxType = 0)  {
            if (lockUser.Enabled)
                return 1;
            return 0;
        }

        public string createData()  {
            createPackets();
            StringBuilder data = new StringBuilder();
            foreach (SenderPacket packet in packets)  {
                // Each frame is one 0x00, then the first 250 (0xFA) characters of the packet, then
                // five 0xFF, for 256 characters in all.
                data.Append(new String((char)0x00, 1) + packet.data.Substring(0, 0xfa) + new string((char)0xFF, 5));
            }

            return data.ToString();
        }
    }
}
