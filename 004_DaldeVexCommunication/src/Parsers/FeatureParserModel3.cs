using DaldeVex.BinaryExtentions;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Data.Objects.DataClasses;
using System.Linq;

namespace DaldeVex.Communication.Parsers
{
    public class FeatureParserModel3 : FeatureParserBase, IParser
    {
        public bool updateGroupStatus { get; protected set; }
        public bool updateFeature { get; protected set; }

        public FeatureParserModel3(LockProfile lockProfile, byte[] featurePage, bool updateFeature, bool updateGroupStatus) : base(lockProfile, featurePage)
        {
            this.updateFeature = updateFeature;
            this.updateGroupStatus = updateGroupStatus;
        }

        public virtual bool processData(Action<DeviceMessageEventArgs> deviceResponse = null)
        {
            // A page of all 0xFF bytes, or an empty page, is treated as erased: nothing is changed
            // or saved and the call still reports success.
            if (!featurePage.Any(e => e != 0xff)) return true;

            if (updateGroupStatus)
                setGroupStatus(featurePage[7]);

            // Without the feature flag only the group status above is applied before saving, so
            // all other settings stay as they are.
            if (!updateFeature)
            {
                saveFeature();
                return true;
            }

            // extract and save feature information
            processRelay1(featurePage[0]);
            processRelay2(featurePage[1]);

            // set passage settings
            int passageMask = featurePage[9] & 3;
            // Only the low two bits count: 2 sets group 2 passage, 3 sets group 2 and 3 passage,
            // and 0 or 1 clears both.
            lockProfile.Feature.Group2Passage = passageMask == 2;
            lockProfile.Feature.Group23Passage = passageMask == 3;
            
            // passage status
            int mask2 = featurePage[15];
            lockProfile.Feature.Feature1 = (mask2 & 1) == 1;
            lockProfile.Feature.PassageOn = (mask2 & 2) == 2;
            lockProfile.Feature.Feature3 = (mask2 & 4) == 4;
            lockProfile.Feature.Feature2 = Convert.ToBoolean(mask2 & 8);

            // Runs before SounderOff and is virtual, so model 2 can skip bits 16, 32 and 64 of
            // this byte.
            setDoorbellEntryAjarSound(mask2);

            lockProfile.Feature.SounderOff = (mask2 & 128) == 128;

            // change to lock advanced setting
            int mask3 = featurePage[16];
            // Only one of the low three bits maps to a delay (1=5, 2=15, 4=45); any other mix,
            // such as 3, gives 0.
            switch (mask3 & 0x7)
            {
                case 1: lockProfile.Feature.EntryDelay = 5;  break;
                case 2: lockProfile.Feature.EntryDelay = 15; break;
                case 4: lockProfile.Feature.EntryDelay = 45; break;
                default: lockProfile.Feature.EntryDelay = 0; break;
            }

            lockProfile.Feature.PassageToggle = Convert.ToBoolean(mask3 & 8);
            lockProfile.Feature.ForceUnlock = (mask3 & 16) == 16;
            lockProfile.Feature.StatusRelay = (mask3 & 32) == 32;
            lockProfile.Feature.DisableUnit = (mask3 & 64) == 64;
            lockProfile.Feature.CommMode = (mask3 & 128) == 128;

            // change to lock advanced setting
            int mask4 = featurePage[17];
            lockProfile.Feature.ForceLock = (mask4 & 1) == 1;
            lockProfile.Feature.PrivacyEnable = (mask4 & 2) == 2;
            // privacy duration
            lockProfile.Feature.PrivacyDuration = featurePage[13];
            // extract entry/exit passage state
            lockProfile.Feature.ExitPassage = (mask4 & 4) == 4;
            lockProfile.Feature.EntryPassage = (mask4 & 8) == 8;

            string groupBinary = Binary.N2B(featurePage[18]);
            // Assuming N2B gives eight binary digits with the most significant bit first, index 6
            // covers bits 1 and 0 and index 4 covers bits 3 and 2, the pairs that the packager's
            // processFlag4 writes for Group3Once and DoorAjar.
            lockProfile.Feature.Group3Once = groupBinary.Substring(6, 2) == "10";
            lockProfile.Feature.DoorAjar = groupBinary.Substring(4, 2) == "10";

            lockProfile.Feature.DoorAjarDur = featurePage[14];

            // feature 4 stores user codes length
            lockProfile.Feature.Feature4 = featurePage[5] <= 9 ? featurePage[5] : 6;

            // time in lock after which lock auto-locks
            lockProfile.Feature.Feature5 = featurePage[6] <= 60 ? featurePage[6] : 20;

            // passthrough time
            setPassTime(featurePage[8],3);

            // lock version
            int lockModel = Convert.ToInt32(featurePage[10].N2H());

            // Model 14 with an ASCII letter ('A' to 'z') in byte 26 is promoted to 38, so it takes
            // the two-value DST path below.
            if (lockModel == 14)
            {
                var version = featurePage[26];
                if (version >= 65 && version <= 122)// If version >= A or version <= z
                    lockModel = 38;
            }

            // Version has been converted to Integer, and extracted. Now using that variable to set the Day light savings setting. "scheduleDST" Holds Int.
            int scheduleDST = Convert.ToInt32(featurePage[12]);

            //If byte array has default value then hold value 12 (Feature generic)
            if (scheduleDST == 0 || scheduleDST == 255)
            {
                scheduleDST = 12;
            }

            // Models 38 and above keep 1 or force 25. For example, a stored 12 becomes 25.
            if (lockModel >= 38)
            { //Greater than 38 hold 2 values
                if (scheduleDST != 1)
                {
                    scheduleDST = 25;
                }
            }
            else
            {
                // Older models cannot hold 25, so it is brought back to 1.
                if (scheduleDST == 25)//Less than 37 hold 1 value 
                    scheduleDST = 1;//This case was added for the rare case were lock firmware is downgraded and DST is set to 2 values.
            }

            // When Feature2 (bit 8 of byte 15) is clear, DST is always 1, whatever the model.
            if (!lockProfile.Feature.Feature2)
            {
                scheduleDST = 1;
            }

            // Saves -> scheduleDST into DayLight model
            lockProfile.Feature.DayLight = scheduleDST;

            // save lock version
            lockProfile.Version = lockModel.ToString();

            // adjust dst setting
            lockProfile.Feature.AdjustDST = setAdjustDST(featurePage.takeSpecific(22, 4));

            // Saved only after every field is set, so a partly applied page is never stored.
            saveFeature();

            return true;
        }

        private void saveData()
        {
            // save relay codes from database
            Database.saveChanges(lockProfile);

            // now save feature settings
            saveFeature();

            // fire refresh event
            RefreshHelper.refreshDataFire(this, new RefreshDataEventArgs(RefreshTable.LockProfile));
        }
        /// <summary>
        /// Sets group master status
        /// </summary>
        /// <param name="groupMaster"></param>
        protected virtual void setGroupStatus(int groupMaster)
        {
            // group master status
            lockProfile.Feature.GroupMaster1 = Convert.ToBoolean(groupMaster & 16);
            // Only the high nibble is read; bits 16 to 128 map to group masters 1 to 4.
            lockProfile.Feature.GroupMaster2 = Convert.ToBoolean(groupMaster & 32);
            lockProfile.Feature.GroupMaster3 = Convert.ToBoolean(groupMaster & 64);
            lockProfile.Feature.GroupMaster4 = Convert.ToBoolean(groupMaster & 128);
        }

        protected virtual void setDoorbellEntryAjarSound(int mask)
        {
            // Alarm (EntrySound)
            // Doorbell
            lockProfile.Feature.Doorbell = (mask & 16) == 16;
            lockProfile.Feature.EntrySound = (mask & 32) == 32;
            lockProfile.Feature.AjarSound = (mask & 64) == 64;
        }

    }
}
