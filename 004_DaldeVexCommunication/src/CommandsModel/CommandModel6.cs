/*
 * Builds the two six-character page commands that enable or disable one user or one group on model
 * 6 locks, and supplies the packagers for users, features, schedules and date/time. User IDs are
 * checked against a wider range than the base allows and then encoded by getIdPg into two bytes.
 * Group IDs become a single-bit mask. The page layout and ordering come from the protected
 * overloads in CommandModelBase.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel6 : CommandModelSerialBase
    {
        public CommandModel6()
        {
            usersPacketNo = 100;
            modelNo = LockModel.Model6.modelNo;
        }

        /// <summary>
        /// Null counts as valid and is later encoded as ID 0 by getIdPg; otherwise 1 to 5000 pass,
        /// which still fits the four decimal digits getIdPg reads.
        /// </summary>
        protected override bool validateUserID(int? userID)
        {
            if (userID != null && (userID <= 0 || userID > 5000))
            {
                return false;
            }
            return true;
        }

        public override string[] getUserPgEnableUser(int? ID)
        {
            if(!validateUserID(ID))
            {
                return null;
            }
            return getUserPgEnableUser(getIdPg(ID));
        }

        public override string[] getUserPgDisableUser(int? ID)
        {
            if (!validateUserID(ID))
            {
                return null;
            }
            return getUserPgDisableUser(getIdPg(ID));
        }

        /// <summary>
        /// Groups run 1 to 4. The ID is encoded like a user ID, and the last hex digit of the
        /// second byte selects a bit. For ID 3, getIdPg gives 0xBB and 0xB3, the text "B3" yields
        /// digit 3, and 2^(3-1) = 4, which the base multiplies by 16 into 64.
        /// </summary>
        public override string[] getUserPgEnableGroup(int? ID)
        {
            if (ID != null && (ID <= 0 || ID > 4))
            {
                return null;
            }
            int[] idPg = getIdPg(ID);
            string rawID = idPg[1].ToString("X")[1].ToString();
            int userRawData = (int)Math.Pow(2, Convert.ToInt32(rawID, 16) - 1);
            return this.getUserPgEnableGroup(userRawData);
        }

        public override string[] getUserPgDisableGroup(int? ID)
        {
            if (ID != null && (ID <= 0 || ID > 4))
            {
                return null;
            }
            int[] idPg = getIdPg(ID);
            string rawID = idPg[1].ToString("X")[1].ToString();
            int userRawData = (int)Math.Pow(2, Convert.ToInt32(rawID, 16) - 1);
            return this.getUserPgDisableGroup(userRawData);
        }

        public override IPackager getUserPackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            // User packets for this model are built by UserPackagerModel5 from the initializer's
            // lock profile.
            return new UserPackagerModel5(initializer.lockProfile, option);
        }

        public override IPackager getFeaturePackager(InitializerSerialLock initializer, CommunicationOption option = null, bool generate = false, bool groupMaster = false, bool updateLockID = false)
        {
            return base.getFeaturePackager(initializer, option, generate, groupMaster, updateLockID);
        }

        public override IPackager getSchedulePackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            return base.getSchedulePackager(initializer, option);
        }

        public override IPackager getDateTimePackager(CommunicationOption option)
        {
            return base.getDateTimePackager(option);
        }
    }
}
