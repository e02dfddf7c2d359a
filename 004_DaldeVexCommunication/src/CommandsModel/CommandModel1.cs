/*
 * Serial command model for lock model 1. It builds the model-1 packagers, parsers and receive
 * commands in place of the serial base's defaults, and checks an attached lock against its
 * profile. Lock verification and the user, feature and schedule packager builders talk to the lock
 * through the initializer's serial port before returning, so the initializer must be set up first.
 * User and group enable/disable requests validate the ID, map it through getIdPgOld and pass the
 * result to the inherited page builders.
 */
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.DTMCommands;
using DaldeVex.Communication.LockCommands;
using DaldeVex.Communication.Packagers;
using DaldeVex.Communication.Parsers;
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel1 : CommandModelSerialBase
    {
        public CommandModel1()
        {
            this.modelNo = LockModel.Model1.modelNo;
            // Model 1 sets its own schedule count; models 2 and 3 leave noSchedule at the
            // inherited value.
            this.noSchedule = 144;
        }

        /// <summary>
        /// Model 1 makes no security-code exchange: every initializer passes without any traffic to
        /// the lock.
        /// </summary>
        public override bool verifySecurityCode(InitializerSerialLock initializer)
        {
            return true;
        }

        public override bool verifyLock(InitializerSerialLock initializer)
        {
            // Preset so that a failed feature read returns false with this message; each later
            // branch replaces it.
            initializer.message = Strings.FailedToVerifyLock;

            ReceiveFeatureCommandModel1 recv = new ReceiveFeatureCommandModel1();
            if (recv.communicate(initializer))
            {
                // Feature bytes 94 and 95 go through Binary.A2H; if the text is "FFFF", the
                // profile's own LockID is used, otherwise the text is parsed as a decimal number.
                string lockID = Binary.A2H(new string(new char[] { (char)recv.feature[94], (char)recv.feature[95] }));
                int intLockID = lockID == "FFFF" ? initializer.lockProfile.LockID : Convert.ToInt32(lockID);

                string lockModel = Strings.Unknown;
                // The lock type comes from the firmware version. Even versions, and any version up
                // to 31, map to DL3000; odd versions above 31 map to DL2800. For example, 31 gives
                // DL3000, 32 gives DL3000 and 33 gives DL2800.
                int val = recv.firmwareVersion % 2;
                if (val == 0 || recv.firmwareVersion <= 31)
                    lockModel = LockModel.DL3000.modelName;
                else if (val == 1)
                    lockModel = LockModel.DL2800.modelName;

                // The type is checked before the ID, and the ID comparison is skipped when
                // verifyLockID is false.
                if (initializer.lockProfile.LockModel == lockModel)
                {
                    if (!initializer.verifyLockID || initializer.lockProfile.LockID == intLockID)
                    {
                        initializer.message = string.Format(Strings.LockInformation, initializer.lockProfile.Model, recv.firmwareVersion);
                        return true;
                    }
                    else
                        initializer.message = string.Format(Strings.WrongLockID, intLockID, initializer.lockProfile.LockID);
                }
                else
                    initializer.message = string.Format(Strings.WrongLockType, lockModel, initializer.lockProfile.Model);
            }

            return false;
        }

        public override IPackager getPackagerDTM(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command,
            CommunicationOptionDTM option, int dataRetentionTime, bool lockClock)
        {
            return new PackagerDTMModel1(securityKey, baudRate, dtm, command, option, dataRetentionTime, lockClock);
        }

        public override CommandBaseDTM getRecevieLogCommandDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
        {
            return new ReceiveLogCommandDTMModel1(option, dtm, command);
        }

        public override CommandBaseDTM getRecevieProgramCommandDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
        {
            return new ReceiveProgramCommandDTMModel1(option, dtm, command);
        }

        public override CommandBaseLock getRecevieUserCommand(CommunicationOption option)
        {
            return new ReceiveUserCommandModel1(option);
        }

        public override CommandBaseLock getRecevieLogCommand(CommunicationOption option)
        {
            return new ReceiveLogCommandModel1(option);
        }

        public override CommandBaseLock getRecevieFeatureCommand(CommunicationOption option, bool updateFeature = false, bool updateGroup = false)
        {
            return new ReceiveFeatureCommandModel1(option);
        }

        public override CommandBaseLock getRecevieScheduleCommand(CommunicationOption option)
        {
            return new ReceiveScheduleCommandModel1(option);
        }

        public override ScheduleParser getScheduleParser(LockProfile lockProfile, string schedulePages)
        {
            return new ScheduleParserModel1(lockProfile, schedulePages);
        }

        public override IParser getFeatureParser(LockProfile lockProfile, byte[] featurePage, bool updateFeature = false, bool updateGroupMaster = false)
        {
            return new FeatureParserModel1(lockProfile, featurePage);
        }

        public override IPackager getUserPackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            // User packets are built from the lock's register data, so the feature page is read
            // first; the packager gets whatever recv.register holds after the read.
            ReceiveFeatureCommandModel1 recv = new ReceiveFeatureCommandModel1();
            recv.communicate(initializer);
            return new UserPackagerModel1(initializer.lockProfile, recv.register, option);
        }

        public override IPackager getFeaturePackager(InitializerSerialLock initializer, CommunicationOption option = null, bool generate = false, bool groupMaster = false, bool updateLockID = false)
        {
            // Reads the feature page so the packager starts from the lock's current feature bytes
            // and firmware version.
            ReceiveFeatureCommandModel1 recv = new ReceiveFeatureCommandModel1();
            recv.communicate(initializer);
            return new FeaturePackagerModel1(initializer.lockProfile, recv.feature, option, recv.firmwareVersion
                , updateLockID);
        }

        public override IPackager getSchedulePackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            // Receives the schedule directly, with buffer size 132 and up to 5 retries; the
            // receiver is built with the profile's LockID and the values 50 and 51.
            byte[] receive = new ReceiverPacketLagecy(initializer.lockProfile.LockID, 50, 51, option)
                .receive(initializer.serialPort, initializer.cancel, 132, 5);
            string schedule = null;
            // Only the first 80 bytes are kept, as a string from takeSpecific(0, 80); a null or
            // shorter reply leaves schedule null for the packager.
            if (receive != null && receive.Length >= 80)
                schedule = receive.takeSpecific(0, 80);

            return new SchedulePackagerModel1(initializer.lockProfile, schedule, option);
        }

        public override IPackager getDateTimePackager(CommunicationOption option)
        {
            return new DateTimePackagerModel1(option);
        }

        internal override bool signOut(InitializerSerialLock initializer)
        {
            return new EndCommandModel1().communicate(initializer);
        }

        /// <summary>
        /// Model 1 maps IDs to page pairs with getIdPgOld rather than the inherited mapping.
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
            // Only group IDs 1 to 4 are accepted; null is passed on to getIdPg.
            if (ID != null && (ID < 1 || ID > 4))
                return null;

            int[] pgID = getIdPg(ID);
            // The high hex digit of pgID[1] picks the group bit, because integer division drops
            // the low digit. For pgID[1] = 0x30, 48 / 16 = 3 and the bit value is 2^(3-1) = 4.
            int bitNo = (int)Math.Pow(2, (pgID[1] / 16) - 1);
            return getUserPgEnableGroup(bitNo);
        }

        public override string[] getUserPgDisableGroup(int? ID)
        {
            if (ID != null && (ID < 1 || ID > 4))
                return null;

            int[] pgID = getIdPg(ID);
            // This uses the same bit derivation as the enable path, so the two must change
            // together.
            int bitNo = (int)Math.Pow(2, (pgID[1] / 16) - 1);
            return getUserPgDisableGroup(bitNo);
        }
    }
}
