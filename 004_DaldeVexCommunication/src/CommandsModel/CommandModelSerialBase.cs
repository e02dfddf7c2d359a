/*
 * Default serial behaviour for lock command models. Its factory methods return mostly model-3 DTM
 * packagers, receive commands, parsers and packagers, and it also verifies an attached lock and
 * its security code and signs out. Subclasses override only the parts that differ. Lock
 * verification, the security-code check and the feature packager each read the feature page
 * through ReceiveFeatureCommandModel3 over the initializer's serial port. The initializer
 * therefore must hold the port, cancel source and lock profile.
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
using System.Linq;

namespace DaldeVex.Communication.CommandsModel
{
    public abstract class CommandModelSerialBase : CommandModelBase
    {
        public virtual DTMFunction getDTMCommand(DTMDetail dtm)
        {
            // Single throws unless exactly one entry matches dtm.Command; copy(0) is the serial
            // default, and model 3 overrides it with 4.
            return StaticData.dtmFunctions.Single(e => e.value == dtm.Command).copy(0);
        }

        public virtual IPackager getPackagerDTM(string securityKey, BaudRate baudRate, DTMDetail dtm, DTMFunction command, CommunicationOptionDTM option, int dataRetentionTime, bool lockClock)
        {
            return new PackagerDTMModel3(securityKey, baudRate, dtm, command, option, dataRetentionTime, lockClock);
        }

        public virtual CommandBaseDTM getRecevieLogCommandDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
        {
            return new ReceiveLogCommandDTMModel3(option, dtm, command);
        }

        public virtual CommandBaseDTM getRecevieProgramCommandDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
        {
            return new ReceiveProgramCommandDTMModel3(option, dtm, command);
        }

        public virtual CommandBaseLock getRecevieUserCommand(CommunicationOption option)
        {
            return new ReceiveUserCommandModel3(option);
        }

        public virtual CommandBaseLock getRecevieLogCommand(CommunicationOption option)
        {
            return new ReceiveLogCommandModel3(option);
        }

        public virtual CommandBaseLock getRecevieFeatureCommand(CommunicationOption option, bool updateFeature = false, bool updateGroup = false)
        {
            return new ReceiveFeatureCommandModel3(option, updateFeature, updateGroup);
        }

        public virtual CommandBaseLock getRecevieScheduleCommand(CommunicationOption option)
        {
            return new ReceiveScheduleCommandModel3(option);
        }

        public virtual IParser getFeatureParser(LockProfile lockProfile, byte[] featurePage, bool updateFeature = false, bool updateGroupMaster = false)
        {
            return new FeatureParserModel3(lockProfile, featurePage, updateFeature, updateGroupMaster);
        }

        public virtual IPackager getSchedulePackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            return new SchedulePackager(initializer.lockProfile, option);
        }

        public virtual IPackager getUserPackager(InitializerSerialLock initializer, CommunicationOption option)
        {
            return new UserPackagerModel3(initializer.lockProfile, option);
        }

        public virtual IPackager getFeaturePackager(InitializerSerialLock initializer, CommunicationOption option = null, bool generate = false, bool groupMaster = false, bool updateLockID = false)
        {
            // The generate and groupMaster flags go both to the read command and to the packager.
            ReceiveFeatureCommandModel3 recv = new ReceiveFeatureCommandModel3(option, generate, groupMaster);
            // A failed read passes no page on, as model 1 does.
            char[] feature = recv.communicate(initializer) ? recv.feature.toCharArray() : null;

            return new FeaturePackagerModel3(initializer.lockProfile, option, feature
                , generate, groupMaster, updateLockID);
        }

        public virtual IPackager getDateTimePackager(CommunicationOption option)
        {
            return new DateTimePackager(option);
        }

        public virtual bool verifyLock(InitializerSerialLock initializer)
        {
            // Preset so that a failed read returns false with this message.
            initializer.message = Strings.FailedToVerifyLock;

            ReceiveFeatureCommandModel3 recv = new ReceiveFeatureCommandModel3();
            if (recv.communicate(initializer))
            {
                // Feature byte 10 gives the model text shown in the success message, byte 11
                // indexes the minor model name, and bytes 31 and 32 give the lock ID, where "FFFF"
                // means the profile's LockID is used.
                string model = Binary.A2H((char)recv.feature[10]);
                string minorModel = LockModel.MinorModelList.getModelName(Convert.ToInt32(Binary.A2H((char)recv.feature[11])));
                string lockID = Binary.A2H(new string(new char[] { (char)recv.feature[31], (char)recv.feature[32] }));
                int intLockID = lockID == "FFFF" ? initializer.lockProfile.LockID : Convert.ToInt32(lockID);

                // Only the minor model name is compared with the profile; the ID check runs after
                // it, and only when verifyLockID is set.
                if (initializer.lockProfile.Model == minorModel)
                {
                    if (!initializer.verifyLockID || initializer.lockProfile.LockID == intLockID)
                    {
                        initializer.message = string.Format(Strings.LockInformation, minorModel, model);
                        return true;
                    }
                    else
                        initializer.message = string.Format(Strings.WrongLockID, intLockID, initializer.lockProfile.LockID);
                }
                else
                    initializer.message = string.Format(Strings.WrongLockType, minorModel, initializer.lockProfile.Model);
            }

            return false;
        }

        internal virtual bool signOut(InitializerSerialLock initializer)
        {
            // Closes the session with the generic EndCommand; model 1 overrides this.
            return new EndCommand().communicate(initializer);
        }

        public virtual bool verifySecurityCode(InitializerSerialLock initializer)
        {
            // Checks whether the lock and the profile agree on a six-character code read from
            // feature offset 33. When the lock holds one of the two literal codes tested below, it
            // writes the profile's key to the lock.
            ReceiveFeatureCommandModel3 recv = new ReceiveFeatureCommandModel3();
            if (recv.communicate(initializer))
            {
                string code = recv.feature.takeSpecific(33, 6);

                // An exact match succeeds without writing anything.
                if (initializer.lockProfile.Account.SecurityKey.Equals(code))
                    return true;
                else if (initializer.lockProfile.Account.SecurityKey.Length > 0)
                {
                    // With a non-empty profile key and a lock code equal to either literal, the
                    // key is written at offset 33 of the page just read. The whole page is then
                    // sent back with a 5-second timeout, 1 retry and wait 50, and the send result
                    // is returned. Example: key "123456" against lock code "000000" sends the page
                    // with "123456" at offset 33.
                    if (code == "000000" || code == "ÿÿÿÿÿÿ")
                    {
                        recv.setSecurity(recv.feature, initializer.lockProfile.Account.SecurityKey, 33);
                        return new SenderPacket(recv.feature.toCharArray(), recv.page)
                            .send(initializer.serialPort, initializer.cancel, 5, 1, 50);
                    }
                }

                // An empty profile key is accepted only when the lock also holds one of the
                // literal codes; any other mismatch returns false.
                if (string.IsNullOrEmpty(initializer.lockProfile.Account.SecurityKey))
                {
                    if (code == "000000" || code == "ÿÿÿÿÿÿ")
                        return true;
                }
            }

            return false;
        }
    }
}
