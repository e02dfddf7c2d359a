namespace DaldeVex.Communication.Parsers
{
    using DaldeVex.Model;
    using DaldeVex.Model.Helpers;
    using DaldeVex.Model.LockModel;
    using DaldeVex.BinaryExtentions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// User parser for lock model 1.
    /// </summary>
    /// <remarks>Inherits from UserParserBase.</remarks>
    /// <seealso cref="UserParserBase" />
    public class UserParserModel1 : UserParserBase, IParser
    {
        public Byte[] userPages { get; protected set; }

        public UserParserModel1(LockProfile lockProfile, Byte[] userPages, CommunicationOptionBase option)
            : base(lockProfile, option)
        {
            this.userPages = userPages;
        }

        public bool processData(Action<DeviceMessageEventArgs> deviceResponse = null)
        {
            // 300 users of 5 chars: the last slot starts at 5D7, so userPages must hold 1500
            if (userPages == null || userPages.Length == 0 || userPages.Length < 1500)
            {
                return false;
            }

            lockUsers = new List<UserInLock>();
            var model = (Model1)lockProfile.getModel();
            int cardID = 1;
            // The last slot reads up to offset 1499.
            for (int i = 0; i <= 1495; i += 5)
            {
                var lockUser = new UserInLock(cardID++);
                // so long as their is a code, card data is blank - else its a card not a code card
                setCode(userPages, i, lockUser);
                if (!String.IsNullOrEmpty(lockUser.code.newValue))
                {
                    setLevel(userPages[i + 3], lockUser);
                }
                if (!String.IsNullOrEmpty(lockUser.code.newValue))
                {
                    setGroup(userPages[i + 4], lockUser);
                }
                setStatus(userPages[i + 4], lockUser);
                setProxyType(lockUser);

                if (checkUsers(lockUser))
                {
                    //we add the user into our lockuser list that is to be saved into the lock
                    lockUsers.Add(lockUser);
                }
            }
            //after processing the userdata it is saved into the lock
            new LockHelper().saveLockUsers(lockProfile, lockUsers);
            // Listeners are told only when at least one user is new, changed or deleted.
            if (option.successAction != null) 
            {
                if (lockUsers.Any(e => e.userState != UserState.None))
                {
                    option.successAction(new UsersInLock(lockProfile, lockUsers));
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the enabled value on every single lock user.
        /// </summary>
        /// <param name="status">Hexadecimal byte that contains the status data.</param>
        /// <param name="lockUser">Lock user to be written in.</param>
        void setStatus(byte status, UserInLock lockUser)
        {
            var state = ((char)(status & 0x0F)).A2H();
            // A user is enabled when the low nibble of the status byte is set.
            lockUser.enabled.newValue = (state != "FF" && state != "00");
        }

        /// <summary>
        /// Sets level booleans on each lock user from the userData bytes.
        /// </summary>
        /// <param name="level">Hexadecimal byte that contains bit information on what levels the user belongs.</param>
        /// <param name="lockUser">Lock user to be written in.</param>
        protected void setLevel(Byte level, UserInLock lockUser)
        {
            // Levels use the high nibble in the opposite order to groups: bit 7 is level 1.
            lockUser.level1.newValue = Convert.ToBoolean((int)level & 0b10000000);
            lockUser.level2.newValue = Convert.ToBoolean((int)level & 0b01000000);
            lockUser.level3.newValue = Convert.ToBoolean((int)level & 0b00100000);
            lockUser.level4.newValue = Convert.ToBoolean((int)level & 0b00010000);
        }

        protected void setProxyType(UserInLock lockUser)
        {
            // Only users with a code get a type, so a slot without one is treated as blank.
            if (!String.IsNullOrEmpty(lockUser.code.newValue))
            {
                lockUser.ProxType = 1;
                lockUser.ProxLength = 0;
            }
        }

        protected override void updateLevels(UserInLock lockUser, LockUser lockUserDB)
        {
            lockUser.level1.oldValue = new bool?(lockUserDB.Level1);
            lockUser.level2.oldValue = new bool?(lockUserDB.Level2);
            lockUser.level3.oldValue = new bool?(lockUserDB.Level3);
            lockUser.level4.oldValue = new bool?(lockUserDB.Level4);
        }
    }
}
