/*
 * Serial command model for lock model 2. It supplies model-2 DTM packagers and receive commands,
 * the model-2 user receive command, parsers and user packager. It inherits the serial base's log,
 * feature and schedule receive commands, lock verification, security-code check and sign-out. Its
 * feature packager reads the lock's feature page first, so the initializer must already be set up.
 * User and group page lookups use getIdPgOld and the high-hex-digit group bit, the same as model
 * 1.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.DTMCommands;
using DaldeVex.Communication.LockCommands;
using DaldeVex.Communication.Packagers;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel2 : CommandModelSerialBase
    {
        public CommandModel2()
        {
            // Users are sent in 6 packets for this model, against 40 for model 3 and 100 for model
            // 4.
            this.usersPacketNo = 6;
            this.modelNo = LockModel.Model2.modelNo;
        }

        public override IPackager getPackagerDTM(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command, CommunicationOptionDTM option, int dataRetentionTime, bool lockClock)
        {
            return new PackagerDTMModel2(securityKey, baudRate, dtm, command, option, dataRetentionTime, lockClock);
        }

        public override CommandBaseDTM getRecevieLogCommandDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
        {
            return new ReceiveLogCommandDTMModel2(option, dtm, command);
        }

        public override CommandBaseDTM getRecevieProgramCommandDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
        {
            return new ReceiveProgramCommandDTMModel2(option, dtm, command);
        }

        public override CommandBaseLock getRecevieUserCommand(CommunicationOption option)
        {
            return new ReceiveUserCommandModel2(option);
        }

        public override ScheduleParser getScheduleParser(LockProfile lockProfile, string schedulePages)
        {
            return new ScheduleParserModel2(lockProfile, schedulePages);
        }

        public override IParser getFeatureParser(LockProfile lockProfile, byte[] featurePage, bool updateFeature = false, bool updateGroupMaster = false)
        {
            return new FeatureParserModel2(lockProfile, featurePage, updateFeature, updateGroupMaster);
        }

        public override IPackager getUserPackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            // Unlike model 1, this makes no feature read; the packager works from the profile
            // alone.
            return new UserPackagerModel2(initializer.lockProfile, option);
        }

        public override IPackager getFeaturePackager(InitializerSerialLock initializer, CommunicationOption option = null, bool generate = false, bool groupMaster = false, bool updateLockID = false)
        {
            // The model-3 feature read is reused without the option or the generate and
            // groupMaster flags; those flags reach only the packager.
            ReceiveFeatureCommandModel3 recv = new ReceiveFeatureCommandModel3();
            // A failed read passes no page on, as model 1 does.
            char[] feature = recv.communicate(initializer) ? recv.feature.toCharArray() : null;

            return new FeaturePackagerModel2(initializer.lockProfile, option, feature
                , generate, groupMaster, updateLockID);
        }

        /// <summary>
        /// Maps IDs with getIdPgOld, matching model 1.
        /// </summary>
        protected override int[] getIdPg(int? IdOrGroup)
        {
            return getIdPgOld(IdOrGroup);
        }

        public override string[] getUserPgEnableUser(int? ID)
        {
            if (!validateUserID(ID))
                return null;
            return getUserPgEnableUser(getIdPg(ID));
        }

        public override string[] getUserPgDisableUser(int? ID)
        {
            if (!validateUserID(ID))
                return null;
            return getUserPgDisableUser(getIdPg(ID));
        }

        public override string[] getUserPgEnableGroup(int? ID)
        {
            if (ID != null && (ID < 1 || ID > 4))
                return null;

            int[] pgID = getIdPg(ID);
            // The high hex digit of pgID[1] selects the bit: 0x20 gives 32 / 16 = 2, and 2^(2-1) =
            // 2.
            int bitNo = (int)Math.Pow(2, (pgID[1] / 16) - 1);
            return getUserPgEnableGroup(bitNo);
        }

        public override string[] getUserPgDisableGroup(int? ID)
        {
            if (ID != null && (ID < 1 || ID > 4))
                return null;

            int[] pgID = getIdPg(ID);
            int bitNo = (int)Math.Pow(2, (pgID[1] / 16) - 1);
            return getUserPgDisableGroup(bitNo);
        }
    }
}
