using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Builds the user pages of a lock, the inverse of UserParserBase: each page holds 50 records
    /// of 5 bytes in column order (byte j of record k at k + 50 * j). Record bytes: the code as 3
    /// BCD bytes (digit 0 written as B, padded with F), group (high nibble) | prox type (low
    /// nibble), status. Buffers 1 and 2 of a page carry the card data of the same records.
    /// </summary>
    public abstract class UserPackagerBase : IPackager
    {
        protected const int packetSize = 263;

        readonly bool cardFormat;
        IList<LockUser> _lockUsers;

        public CommunicationOptionBase option { get; protected set; }

        public LockProfile lockProfile { get; protected set; }

        public List<ISender> packets { get; protected set; }

        /// <summary>
        /// The lock's users, read on first use; with cardFormat their card formats come along.
        /// </summary>
        public IList<LockUser> lockUsers
        {
            get { return _lockUsers ?? (_lockUsers = lockProfile.reloadLockUsers(cardFormat).ToList()); }
            protected set { _lockUsers = value; }
        }

        protected UserPackagerBase(LockProfile lockProfile, CommunicationOptionBase option, bool cardFormat)
        {
            this.lockProfile = lockProfile;
            this.option = option;
            this.cardFormat = cardFormat;
        }

        /// <summary>
        /// Adds one packet set per user page (the model's usersPacketNo pages), then the model's
        /// last pages. Packets already in the list (e.g. Bluetooth pages) stay in front.
        /// </summary>
        public virtual IEnumerable<ISender> createPackets()
        {
            if (packets == null)
                packets = new List<ISender>();

            int usersPacketNo = CommandModels.commandModels[lockProfile].usersPacketNo;
            for (int page = 0; page < usersPacketNo; page++)
            {
                char[][] userData = careateUserDataBuffer(packetSize);
                for (int i = 0; i < 50; i++)
                {
                    int lockUserID = page * 50 + i + 1;
                    var lockUser = lockUsers.FirstOrDefault(e => e.LockUserID == lockUserID);
                    if (lockUser == null || lockUser.GlobalUser == null)
                        continue;

                    GlobalUser globalUser = lockUser.GlobalUser;
                    int proxType = getProxType(globalUser);
                    int group = makeGroupPacket(lockUser);
                    int statusByte = makeStatusPacket(lockUser, globalUser, proxType);
                    string code = (proxType & 1) == 1 ? makeCodePacket(globalUser.Code) : new string(CommunicationConstants.FF, 3);

                    setUserData(userData[0], i, new char[] { code[0], code[1], code[2], (char)(group | proxType), (char)statusByte });
                    setProxData(i, proxType, group, statusByte, userData, globalUser);
                }
                prepareUsersPacket(userData, page);
            }
            makeLastPage(packetSize);
            return packets;
        }

        /// <summary>
        /// Three buffers of 0xFF: codes, card low bytes, card high bytes and length.
        /// </summary>
        protected virtual char[][] careateUserDataBuffer(int packetSize)
        {
            return new[]
            {
                new string(CommunicationConstants.FF, packetSize).ToCharArray(),
                new string(CommunicationConstants.FF, packetSize).ToCharArray(),
                new string(CommunicationConstants.FF, packetSize).ToCharArray()
            };
        }

        /// <summary>
        /// Buffer b of page p goes to page p, p + 400 and p + 600.
        /// </summary>
        protected virtual void prepareUsersPacket(char[][] userData, int page)
        {
            int[] offsets = { 0, 0x190, 0x258 };
            for (int b = 0; b < userData.Length; b++)
                packets.Add(new SenderPacket(userData[b], page + offsets[b]));
        }

        protected virtual void setProxData(int i, int proxType, int group, int statusByte, char[][] userData, GlobalUser globalUser) { }

        protected virtual void makeLastPage(int packetSize) { }

        public virtual int getProxType(GlobalUser globalUser)
        {
            return globalUser.getProxType(globalUser.Code, globalUser.ProxLength);
        }

        /// <summary>
        /// Bit 0 is the enabled flag.
        /// </summary>
        public virtual int makeStatusPacket(LockUser lockUser, GlobalUser globalUser, int proxType = 0)
        {
            return lockUser.Enabled ? 1 : 0;
        }

        /// <summary>
        /// Groups 1 to 4 in bits 4 to 7.
        /// </summary>
        public int makeGroupPacket(LockUser user)
        {
            return (user.Group1 ? 0x10 : 0) | (user.Group2 ? 0x20 : 0) | (user.Group3 ? 0x40 : 0) | (user.Group4 ? 0x80 : 0);
        }

        /// <summary>
        /// Six BCD digits in 3 chars; 0 is written as B and missing digits as F, so "1230" gives
        /// 0x12 0x3B 0xFF.
        /// </summary>
        protected string makeCodePacket(string code)
        {
            string digits = (code ?? string.Empty).Replace('0', 'B').PadRight(6, 'F');
            return new string(new[]
            {
                (char)Convert.ToInt32(digits.Substring(0, 2), 16),
                (char)Convert.ToInt32(digits.Substring(2, 2), 16),
                (char)Convert.ToInt32(digits.Substring(4, 2), 16)
            });
        }

        /// <summary>
        /// Writes record bytes to slot i of a page in column order.
        /// </summary>
        public void setUserData(char[] page, int i, char[] record)
        {
            for (int j = 0; j < record.Length; j++)
                page[i + 50 * j] = record[j];
        }

        /// <summary>
        /// A page is blank when every char is 0xFF.
        /// </summary>
        protected bool isBlankPin(char[] pin)
        {
            return pin.All(e => e == CommunicationConstants.FF);
        }
    }
}
