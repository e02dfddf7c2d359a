namespace DaldeVex.Communication.Parsers
{
    using DaldeVex.Model;
    using DaldeVex.Model.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Base class for processing the user data of a lock object.
    /// </summary>
    public abstract class UserParserBase
    {
        public LockProfile lockProfile { get; protected set; }

        /// <summary>
        /// The list of lock users to be save or to be edited in the lock's form.
        /// </summary>
        public IList<UserInLock> lockUsers { get; protected set; }

        public IEnumerable<LockUser> lockUsersDB { get; protected set; }

        /// <summary>
        /// Communication settings
        /// </summary>
        public CommunicationOptionBase option { get; protected set; }

        public UserParserBase(LockProfile lockProfile, CommunicationOptionBase option)
        {
            this.lockProfile = lockProfile;
            this.lockUsersDB = lockProfile.reloadLockUsers(false);
            this.option = option;
        }

        /// <summary>
        /// Sets code string on each lock user from the userData bytes.
        /// </summary>
        /// <param name="userData">Bytes containing the user's data.</param>
        /// <param name="i">Index of the byte to be read.</param>
        /// <param name="lockUser">Lock user to be written in.</param>
        protected void setCode(Byte[] userData, int i, UserInLock lockUser)
        {
            int[] data = new int[6];

            // nibble them all
            data[0] = (userData[i] & 0xF0) / 0x10;
            data[1] = (userData[i] & 0x0F);
            data[2] = (userData[i + 1] & 0xF0) / 0x10;
            data[3] = (userData[i + 1] & 0x0F);
            data[4] = (userData[i + 2] & 0xF0) / 0x10;
            data[5] = (userData[i + 2] & 0x0F);

            // add to code
            for (int j = 0; j < 6; j++)
            {
                // A zero nibble ends the code; 0xF nibbles are skipped and 0xB stands for the
                // digit 0, so bytes 12 3B F0 give "1230".
                if (data[j] == 0) 
                {
                    break;
                }
                if (data[j] != 0x0F) 
                {
                    if (data[j] == 0x0B) 
                    {
                        lockUser.code.newValue += 0;
                    }
                    else 
                    {
                        lockUser.code.newValue += data[j];
                    }
                }
            }
        }

        /// <summary>
        /// Sets group boolean on each lock user from the userData bytes.
        /// </summary>
        /// <param name="group">Hexadecimal byte that contains bit information on what groups the user belongs.</param>
        /// <param name="lockUser">Lock user to be written in.</param>
        protected void setGroup(Byte group, UserInLock lockUser)
        {
            // The high nibble holds groups 1 to 4, lowest bit first.
            lockUser.group1.newValue = Convert.ToBoolean(group & 0b00010000);
            lockUser.group2.newValue = Convert.ToBoolean((int)group & 0b00100000);
            lockUser.group3.newValue = Convert.ToBoolean((int)group & 0b01000000);
            lockUser.group4.newValue = Convert.ToBoolean((int)group & 0b10000000);
        }

        protected bool checkUsers(UserInLock lockUser)
        {
            // SingleOrDefault throws if the database holds the same lock user id twice.
            var lu = lockUsersDB.SingleOrDefault(e => e.LockUserID == lockUser.LockUserID);
            if (lu == null)
            {
                // A slot not in the database is kept only if it holds data, as a new user.
                if (checkBlank(lockUser))
                {
                    return false;
                }
                lockUser.userState = lockUser.enabled.userState = UserState.New;
            }
            else if (lu.GlobalUser.ID < 10001 && checkBlank(lockUser))
            {
                lockUser.userState = UserState.Delete;
            }
            else
            {
                lockUser.enabled.oldValue = new bool?(lu.Enabled);
                lockUser.code.oldValue = lu.GlobalUser.Code;
                lockUser.rawCardData.oldValue = lu.GlobalUser.RawCardData;
                lockUser.group1.oldValue = new bool?(lu.Group1);
                lockUser.group2.oldValue = new bool?(lu.Group2);
                lockUser.group3.oldValue = new bool?(lu.Group3);
                lockUser.group4.oldValue = new bool?(lu.Group4);
                updateLevels(lockUser, lu);
                lockUser.statusByte.oldValue = lu.StatusByte;
                lockUser.primarySide.oldValue = lu.primarySide;
                lockUser.secondarySide.oldValue = lu.secondarySide;
                // Returns whether anything differs from the database, so unchanged users are not
                // kept.
                return lockUser.checkModified(lockProfile.getModel().doubleSided);
            }
            return true;
        }

        protected virtual void updateLevels(UserInLock lockUser, LockUser lockUserDB)
        {
        }

        /// <summary>
        /// Checks if all lockUser properties are empty or in their respective blanked state.
        /// </summary>
        /// <param name="lockUser">Lock user to be checked.</param>
        /// <returns>returns boolean depending on the check. True if all properties are blank, false otherwise.</returns>
        protected bool checkBlank(UserInLock lockUser)
        {
            // A user counts as blank when no proximity type was set while parsing.
            return lockUser.ProxType == 0;
        }
    }
}
