using System;
using System.Collections.Generic;
using System.Linq;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.BinaryExtentions;

namespace DaldeVex.Communication.Parsers
{
    /// <summary>
    /// Parses user pages of 50 slots each into lock users and replaces the lock's stored users.
    /// </summary>
    public class UserParserModel3 : UserParserBase, IParser
    {
        public IList<UserPage> userPages { get; protected set; }

        public UserParserModel3(LockProfile lockProfile, IList<UserPage> userPages, CommunicationOptionBase option) : base(lockProfile, option)
        {
            this.userPages = userPages;
        }

        public bool processData(Action<DeviceMessageEventArgs> deviceResponse = null)
        {
            lockUsers = new List<UserInLock>();

            foreach (UserPage userPage in userPages)
            {
                byte[][] rearrangedData = rearrangeData(userPage);

                // process chunk starts from 1st index
                // hence ignore index of pageNo * 50
                int idx = userPage.page * 50 + 1;
                // 50 records of 5 bytes each (i = 0 to 245). The slot number is page * 50 + 1
                // onward, so page 0 gives 1 to 50.
                for (int i = 0; i < 246; i += 5) // 246 = AP has no of bytes
                {
                    // begin parsing data
                    UserInLock lockUser = new UserInLock(idx++);
                    processUserChunkData(rearrangedData, lockUser, i);
                    if (checkUsers(lockUser))
                        lockUsers.Add(lockUser);
                }
            }

            // Saves the complete list every time. An empty list is saved too, and success is
            // reported only when some user has a nonzero state.
            new LockHelper().saveLockUsers(lockProfile, lockUsers);

            if (option.successAction != null)
                if (lockUsers.Any(e => e.userState != 0))
                    option.successAction(new UsersInLock(lockProfile, lockUsers));

            return true;
        }

        /// <summary>
        /// allocating data to different buckets for each user, 
        /// so that each bucket has user specific data inside it
        /// </summary>
        /// <param name="userPage"></param>
        /// <returns></returns>
        protected virtual byte[][] rearrangeData(UserPage userPage)
        {
            // Needs three raw arrays of at least 250 bytes each, or arrangeData runs past the end.
            return new byte[][] {
                arrangeData(userPage.userData[0]),
                arrangeData(userPage.userData[1]),
                arrangeData(userPage.userData[2])
            };
        }

        /// <summary>
        /// Turns a column layout into 5-byte records. Record k takes raw bytes k, k+50, k+100,
        /// k+150 and k+200.
        /// </summary>
        protected byte[] arrangeData(byte[] dataRaw)
        {
            byte[] finalData = new byte[250];
            int j = 0;

            for (int i = 0; i < 246; i += 5)
            {
                finalData[i] = dataRaw[j];
                finalData[i + 1] = dataRaw[j + 50];
                finalData[i + 2] = dataRaw[j + 100];
                finalData[i + 3] = dataRaw[j + 150];
                finalData[i + 4] = dataRaw[j + 200];
                j++;
            }

            return finalData;
        }

        protected virtual void processUserChunkData(byte[][] userData, UserInLock lockUser, int i)
        {
            // The prox type is the low nibble of byte 3. Values above 5 are reset to 0.
            if ((lockUser.ProxType = userData[0][i + 3] & 0x0f) > 5) lockUser.ProxType = 0;

            // Types 1, 3 and 5 carry a keypad code. Types above 1 also carry card data.
            if (lockUser.ProxType == 1 || lockUser.ProxType == 3 || lockUser.ProxType == 5)
                setCode(userData[0], i, lockUser);
            if (lockUser.ProxType > 1)
                lockUser.cardLength = setRawCardData(userData, i, lockUser);

            if (!string.IsNullOrEmpty(lockUser.rawCardData.newValue) || !string.IsNullOrEmpty(lockUser.code.newValue))
               setGroup(userData[0][i + 3], lockUser);

            setProxyType(lockUser);
            setStatus(lockUser, userData[0][i + 4]);
        }

        private void setStatus(UserInLock lockUser, byte status)
        {
            // 0xFF marks an unset status and is read as 0, so all flags are false.
            if (status == 255) status = 0;

            // Bit 0 sets enabled, bit 1 the primary side and bit 2 the secondary side.
            lockUser.enabled.newValue = Convert.ToBoolean((int)Math.Pow(2, 0) & status);
            lockUser.statusByte.newValue = Convert.ToInt32(status);
            lockUser.primarySide.newValue = Convert.ToBoolean((int)Math.Pow(2, 1) & status);
            lockUser.secondarySide.newValue = Convert.ToBoolean((int)Math.Pow(2, 2) & status);
        }

        private byte setRawCardData(byte[][] userData, int i, UserInLock lockUser)
        {
            // for prox /card tag data first, second, third is read
            // for prox tag no data is read and null is taken
            // 00 means no data
            // for 26 bit prox only third byte is filled and for rest two are null

            // for wrong card  byte 4 of user record created from wrong card pin will override users length
            // user data for mandatory pin

            // length of mandatory pin is stored in byte 4 of all three pages
            // for non mandatory pin length is set to 255
            byte length = userData[2][i + 3];

            string v1 = userData[2][i].ToString("X").PadLeft(2, '0');
            string v2 = userData[2][i + 1].ToString("X").PadLeft(2, '0');
            string v3 = userData[2][i + 2].ToString("X").PadLeft(2, '0');
                // An all-0xFF upper part becomes zeros, but the lower part is kept as it is.
                if (v1 + v2 + v3 == "FFFFFF")
                {
                    v3 = v2 = v1 = "00";
                }
            
            string u1 = userData[1][i].ToString("X").PadLeft(2, '0');
            string u2 = userData[1][i + 1].ToString("X").PadLeft(2, '0');
            string u3 = userData[1][i + 2].ToString("X").PadLeft(2, '0');

            // merge three parts of code i.e. Upper part, lower part, Mandatory Pin
            lockUser.rawCardData.newValue = v1 + v2 + v3 + u1 + u2 + u3;

            return length;
        }

        protected void setProxyType(UserInLock lockUser)
        {
            // if proxy details are not length then it can be group only
            if (string.IsNullOrEmpty(lockUser.rawCardData.newValue) && string.IsNullOrEmpty(lockUser.code.newValue))
            {
                lockUser.ProxType = 0;
                lockUser.ProxLength = 0;
            }
            else if (string.IsNullOrEmpty(lockUser.rawCardData.newValue) && !string.IsNullOrEmpty(lockUser.code.newValue))
            {
                lockUser.ProxType = 1;
                lockUser.ProxLength = 0;
            }
            else
            {
                // Used only when card data exists. cardLength comes from byte 3 of the third
                // array.
                lockUser.ProxLength = Convert.ToInt32(lockUser.cardLength);
            }
        }
    }

    public class UserPage
    {
        public int page { get; protected set; }

        public byte[][] userData { get; protected set; }

        public UserPage(int page, byte[][] userData)
        {
            this.page = page;
            this.userData = userData;
        }
    }
}
