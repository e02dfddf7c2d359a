using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Model.Helpers
{
    public class LockHelper
    {
        /// <summary>
        /// Gives the lock profile a new lock ID and saves it.
        /// </summary>
        public void alterLockID(LockProfile lockProfile, int lockID)
        {
            lockProfile.LockID = lockID;
            Database.saveChanges(lockProfile);
        }

        /// <summary>
        /// Saves the users read from a lock: a deleted slot loses its lock user, a new slot gets
        /// one linked to the account's user with the same ID (made if missing), and the values the
        /// lock sent replace the saved ones.
        /// </summary>
        public void saveLockUsers(LockProfile lockProfile, IList<UserInLock> users)
        {
            using (var context = Database.getContext())
            {
                var saved = context.LockUsers.Include("GlobalUser").Where(e => e.LockProfileID == lockProfile.LockProfileID).ToList();
                foreach (var user in users)
                {
                    var lockUser = saved.SingleOrDefault(e => e.LockUserID == user.LockUserID);
                    if (user.userState == UserState.Delete)
                    {
                        if (lockUser != null)
                            context.DeleteObject(lockUser);
                        continue;
                    }
                    if (lockUser == null)
                    {
                        lockUser = new LockUser { LockProfileID = lockProfile.LockProfileID, LockUserID = user.LockUserID };
                        lockUser.GlobalUser = context.GlobalUsers.FirstOrDefault(e => e.AccountID == lockProfile.AccountID && e.ID == user.LockUserID)
                            ?? new GlobalUser { AccountID = lockProfile.AccountID, ID = user.LockUserID };
                        context.LockUsers.AddObject(lockUser);
                    }
                    apply(user, lockUser);
                }
                context.SaveChanges();
            }
        }

        private static void apply(UserInLock user, LockUser lockUser)
        {
            lockUser.Enabled = user.enabled.newValue ?? lockUser.Enabled;
            lockUser.Group1 = user.group1.newValue ?? lockUser.Group1;
            lockUser.Group2 = user.group2.newValue ?? lockUser.Group2;
            lockUser.Group3 = user.group3.newValue ?? lockUser.Group3;
            lockUser.Group4 = user.group4.newValue ?? lockUser.Group4;
            lockUser.Level1 = user.level1.newValue ?? lockUser.Level1;
            lockUser.Level2 = user.level2.newValue ?? lockUser.Level2;
            lockUser.Level3 = user.level3.newValue ?? lockUser.Level3;
            lockUser.Level4 = user.level4.newValue ?? lockUser.Level4;
            lockUser.StatusByte = user.statusByte.newValue ?? lockUser.StatusByte;
            lockUser.primarySide = user.primarySide.newValue ?? lockUser.primarySide;
            lockUser.secondarySide = user.secondarySide.newValue ?? lockUser.secondarySide;
            var globalUser = lockUser.GlobalUser;
            if (globalUser == null)
                return;
            globalUser.Code = user.code.newValue;
            globalUser.RawCardData = user.rawCardData.newValue;
            globalUser.ProxType = user.ProxType;
            globalUser.ProxLength = user.ProxLength;
            user.GlobalUser = globalUser;
        }
    }
}
