/*
 * Parses model 2 user pages through the UserParserModel3 flow, arranging only the first data block
 * of each page and reading code, groups, prox type and status from each user chunk.
 */
namespace DaldeVex.Communication.Parsers
{
    using DaldeVex.Model;
    using System.Collections.Generic;

    public class UserParserModel2 : UserParserModel3
    {
        public UserParserModel2(LockProfile lockProfile, IList<UserPage> userPages, CommunicationOptionBase option)
            : base(lockProfile, userPages, option)
        {
        }

        protected override byte[][] rearrangeData(UserPage userPage)
        {
            return new[] { arrangeData(userPage.userData[0]) };
        }

        protected override void processUserChunkData(byte[][] userData, UserInLock lockUser, int i)
        {
            // so long as their is a code, card data is blank - else its a card not a code card
            setCode(userData[0], i, lockUser);
            if (!string.IsNullOrEmpty(lockUser.code.newValue))
            {
                // The group byte sits at offset 3 of the chunk.
                setGroup(userData[0][i + 3], lockUser);
            }
            setProxyType(lockUser);
            setStatus(lockUser, userData[0][i + 4]);
        }

        private void setStatus(UserInLock lockUser, byte status)
        {
            // 0xFF is treated as 0, so an unset slot is disabled; any other nonzero status enables
            // the user.
            if (status == 0xFF)
            {
                status = 0x00;
            }
            lockUser.statusByte.newValue = status;
            lockUser.enabled.newValue = System.Convert.ToBoolean((int)status);
        }
    }
}
