/*
 * Builds the 263-byte feature page that is sent to a lock as a single packet, writing the
 * LockProfile's feature settings into fixed byte offsets. createPackets either rebuilds the whole
 * page through generateFeature or, when generate is off, patches an already loaded feature array
 * in place: the group-master byte, or the lock-ID bytes. generateFeature calls the per-byte
 * process methods in sequence. Most of them take the byte's current value and set or clear single
 * bits, so bits they leave alone keep whatever the array already held. modelType is fetched at the
 * start of generateFeature and is read by processFlag1 and processRelay2, so those depend on that
 * order.
 */
namespace DaldeVex.Communication.Packagers
{
    using Communicator;
    using DaldeVex.BinaryExtentions;
    using Model;
    using System;
    using System.Collections.Generic;
    using Model.Helpers;

    public class FeaturePackager : FeaturePackagerBase, IPackager
    {
        /// <summary>
        /// Page number the packet is addressed to; 855 unless the constructor is given another.
        /// </summary>
        public int page { get; protected set; }

        /// <summary>
        /// When true, byte 7 is written from the profile's GroupMaster flags, both in a full build
        /// and as the only patch when generate is false.
        /// </summary>
        public bool groupMaster { get; protected set; }

        /// <summary>
        /// Page contents, one char per byte; filled by generateFeature, or expected to be loaded
        /// already when generate is false.
        /// </summary>
        public char[] feature { get; protected set; }

        public bool generate { get; protected set; }

        /// <summary>
        /// Model of the profile's lock, refreshed at each generateFeature call and used for the
        /// 4k-series check and the two-door bits.
        /// </summary>
        private LockModel.ModelType modelType { get; set; }

        /// <summary>
        /// Read only when generate and groupMaster are both false; in that case the lock-ID bytes
        /// are rewritten.
        /// </summary>
        public bool updateLockID { get; protected set; }

        public FeaturePackager(LockProfile lockProfile, int page = 855, bool generate = true, bool groupMaster = true): base(lockProfile)
        {
            this.groupMaster = groupMaster;
            this.page = page;
            this.generate = generate;
        }

        /// <summary>
        /// The branches are exclusive and tried in this order: a full rebuild, a null result when
        /// there is no page, a group-master patch, a lock-ID patch, or no change. Whatever feature
        /// then holds is wrapped as one packet on page.
        /// </summary>
        public IEnumerable<ISender> createPackets()
        {
            if (this.generate)
            {
                this.generateFeature(263);
            }
            else if (feature == null)
            {
                // The lock's page could not be read, so there is nothing to patch.
                return null;
            }
            else if (this.groupMaster)
            {
                this.feature[7] = this.generateGroupMasger(this.lockProfile);
            }
            else if (updateLockID)
            {
                this.generateLockID();
            }

            return new List<ISender>
            {
                new SenderPacket(feature,page)
            };
        }

        /// <summary>
        /// Byte 3 gets the ID capped at 96 (the '`' character). Bytes 31–32 hold the four-digit
        /// decimal ID split into two pairs, each pair read as hex. For LockID 123 the text is
        /// "0123", so byte 31 is 0x01 and byte 32 is 0x23 (35).
        /// </summary>
        protected void generateLockID()
        {
            if (lockProfile.LockID >= 96)
            {
                feature[3] = '`';
            }
            else
            {
                feature[3] = (char)lockProfile.LockID;
            }
            string lockID = lockProfile.LockID.ToString().PadLeft(4, '0');
            feature[31] = Convert.ToChar(Convert.ToByte(lockID.Substring(0, 2), 16));
            feature[32] = Convert.ToChar(Convert.ToByte(lockID.Substring(2, 2), 16));
        }

        /// <summary>
        /// An existing array is reused, so bytes and bits not written here keep their earlier
        /// values. A new array starts as packetSize bytes of 0xFF.
        /// </summary>
        internal char[] generateFeature(int packetSize = 263)
        {
            if (feature == null)
                feature = new string('\u00ff', packetSize).ToCharArray();
            
            modelType = lockProfile.getModel();
            // Bytes 14–16 are cleared first. processFlag3 may then store the door-ajar duration in
            // byte 14, so moving this loop later would erase it. It also means bytes 15 and 16
            // enter processFlag1 and processFlag2 as zero.
            for (int i = 14; i < 17; i++)
                feature[i] = '\0';
            
            feature[0] = this.processRelay1((int)feature[0]);
            feature[1] = this.processRelay2((int)feature[1]);
            // On a fresh array byte 9 is 0xFF, which processPassageMode treats as unset.
            feature[9] = this.processPassageMode((int)feature[9]);
            feature[15] = this.processFlag1((int)feature[15]);
            feature[16] = this.processFlag2((int)feature[16]);
            feature[17] = this.processFlag3((int)feature[17]);
            feature[18] = this.processFlag4((int)feature[18]);
            // Bytes 19–21 and 27 take the profile byte when it is non-zero, and otherwise a fixed
            // default chosen by each helper.
            feature[19] = processFlag5(lockProfile.Feature.LockDownLEDFlag);
            feature[20] = processFlag6(lockProfile.Feature.EmgFlagByte);
            feature[21] = this.processFlag0x00(lockProfile.Feature.DeadboltSupport);
            // AdjustDST must hold at least eight hex digits, and each pair becomes one of bytes
            // 22–25: "0A1B2C3D" gives 10, 27, 44 and 61. Shorter or non-hex text throws.
            feature[22] = Convert.ToChar(Convert.ToInt32(this.lockProfile.Feature.AdjustDST.Substring(0, 2), 16));
            feature[23] = Convert.ToChar(Convert.ToInt32(this.lockProfile.Feature.AdjustDST.Substring(2, 2), 16));
            feature[24] = Convert.ToChar(Convert.ToInt32(this.lockProfile.Feature.AdjustDST.Substring(4, 2), 16));
            feature[25] = Convert.ToChar(Convert.ToInt32(this.lockProfile.Feature.AdjustDST.Substring(6, 2), 16));
            feature[27] = this.processFlag0x00(lockProfile.Feature.ControlPanelByte);
            // Byte 3 is zeroed in a full build, unlike generateLockID, which stores the capped ID
            // there.
            feature[3] = '\0';
            // Bytes 31–32 use the same split as generateLockID: decimal digits read as hex.
            string lockID = lockProfile.LockID.ToString().PadLeft(4, '0');
            feature[31] = Convert.ToChar(Convert.ToInt32(lockID.Substring(0, 2), 16));
            feature[32] = Convert.ToChar(Convert.ToInt32(lockID.Substring(2, 2), 16));
            // The first six characters of the account SecurityKey go to bytes 33–38; a shorter key
            // throws.
            for (int i = 0; i < 6; i++)
                feature[33 + i] = lockProfile.Account.SecurityKey[i];
            feature[4] = this.processAmbushCode();
            feature[5] = (char)lockProfile.Feature.Feature4;
            feature[6] = (char)lockProfile.Feature.Feature5;
            // Without groupMaster, byte 7 keeps its previous value, which is 0xFF on a new array.
            if (groupMaster)
                feature[7] = this.generateGroupMasger(lockProfile);
            
            feature[8] = this.processPassTime();
            feature[12] = (char)lockProfile.Feature.DayLight;

            return feature;
        }

        /// <summary>
        /// Returns the profile byte, or 0xFD when it is zero.
        /// </summary>
        private char processFlag5(byte maskByte)
        {
            if (maskByte > 0)
                return (char) maskByte;
            return '\u00fd';
        }
 
        /// <summary>
        /// Same rule as processFlag5, with 170 as the default for zero.
        /// </summary>
        private char processFlag6(byte maskByte)
        {
            if (maskByte > 0)
                return (char)maskByte;
            return (char)170;
        }

        /// <summary>
        /// Same rule with zero as the default, so the profile byte is passed through unchanged.
        /// </summary>
        private char processFlag0x00(byte maskByte)
        {
            if (maskByte > 0)
                return (char)maskByte;
            return '\0';
        }

        /// <summary>
        /// Reads ambushCode as hex after turning each '0' digit into 'B', so "10" becomes "1B" =
        /// 27. Null or empty gives "FF" = 255. The rewritten text is stored back into ambushCode,
        /// so a later call sees the replaced value.
        /// </summary>
        protected char processAmbushCode()
        {
            string defaultValue = "FF";
            if (!string.IsNullOrEmpty(this.ambushCode))
                this.ambushCode = this.ambushCode.Replace('0', 'B');
            else
                this.ambushCode = defaultValue;
            return (char)Convert.ToInt32(this.ambushCode, 16);
        }

        /// <summary>
        /// Byte 15 flags. Bit 0 is Feature1 but is forced off on 4k-series models, and bit 2 is
        /// Feature3. Bit 3 is set when DayLight is anything but 1. Bits 4–6 come from
        /// setDoorbellEntryAjarSound and bit 7 is SounderOff. Bit 1 keeps its input value. With
        /// only Feature3 on and DayLight 0, a zero byte becomes 4|8 = 12.
        /// </summary>
        protected char processFlag1(int mask)
        {
            if (this.lockProfile.Feature.Feature1 && !modelType.series4k)
                mask |= 1;
            else
                mask &= 254;
            if (this.lockProfile.Feature.Feature3)
                mask |= 4;
            else
                mask &= 251;
            if (this.lockProfile.Feature.DayLight == (byte)1)
                mask &= 247;
            else
                mask |= 8;
            mask = setDoorbellEntryAjarSound(mask);
            if (this.lockProfile.Feature.SounderOff)
                mask |= 128;
            else
                mask &= 127;
            return (char)mask;
        }
        
        /// <summary>
        /// Byte 16. Bits 0–2 encode EntryDelay with one bit each for 5, 15 and 45; any other delay
        /// clears all three. Bits 3–7 follow PassageToggle, ForceUnlock, StatusRelay, DisableUnit
        /// and CommMode. With EntryDelay 15 and only CommMode on, a zero byte becomes 2|128 = 130.
        /// </summary>
        protected char processFlag2(int mask)
        {
            switch (this.lockProfile.Feature.EntryDelay)
            {
                case 5:
                    mask &= 248;
                    mask |= 1;
                    break;
                case 15:
                    mask &= 248;
                    mask |= 2;
                    break;
                case 45:
                    mask &= 248;
                    mask |= 4;
                    break;
                default:
                    mask &= 248;
                    break;
            }
            if (this.lockProfile.Feature.PassageToggle)
                mask |= 8;
            else
                mask &= 247;
            if (this.lockProfile.Feature.ForceUnlock)
                mask |= 16;
            else
                mask &= 239;
            if (this.lockProfile.Feature.StatusRelay)
                mask |= 32;
            else
                mask &= 223;
            if (this.lockProfile.Feature.DisableUnit)
                mask |= 64;
            else
                mask &= 191;
            if (lockProfile.Feature.CommMode)
                mask |= 128;
            else
                mask &= 127;
            return (char)mask;
        }
        
        /// <summary>
        /// Byte 17. Bit 0 is ForceLock, and bit 1 is set when TwoDoorMode or PrivacyEnable is on.
        /// Bits 2–5 are ExitPassage, EntryPassage, LockDown and DisableUsers, and bits 6–7 pass
        /// through. As a side effect it also writes bytes 13 and 14.
        /// </summary>
        protected char processFlag3(int mask)
        {
            if (this.lockProfile.Feature.ForceLock)
                mask |= 1;
            else
                mask &= 254;
            if (!this.lockProfile.Feature.TwoDoorMode && !this.lockProfile.Feature.PrivacyEnable)
                mask &= 253;
            else
                mask |= 2;

            // A positive PrivacyDuration stores the first character of its N2H then H2A conversion
            // in byte 13. Zero or less leaves byte 13 as it was.
            if (lockProfile.Feature.PrivacyDuration > 0)
            {
                string dualPage = lockProfile.Feature.PrivacyDuration.N2H();
                dualPage = dualPage.H2A();
                feature[13] = dualPage[0];
            }

            // Same rule for DoorAjarDur into byte 14, which generateFeature has already zeroed.
            if (lockProfile.Feature.DoorAjarDur > 0)
            {
                string dualPage = lockProfile.Feature.DoorAjarDur.N2H();
                dualPage = dualPage.H2A();
                feature[14] = dualPage[0];
            }

            if (this.lockProfile.Feature.ExitPassage)
                mask |= 4;
            else
                mask &= 251;
            if (this.lockProfile.Feature.EntryPassage)
                mask |= 8;
            else
                mask &= 247;
            if (this.lockProfile.Feature.LockDown)
                mask |= 16;
            else
                mask &= 239;
            if (this.lockProfile.Feature.DisableUsers)
                mask |= 32;
            else
                mask &= 223;
            return (char)mask;
        }
        
        /// <summary>
        /// Byte 18 uses four bit pairs, and exactly one bit of each pair is set. Group3Once picks
        /// bit 1 over bit 0, DoorAjar bit 3 over bit 2, ForcedDoorDetection bit 5 over bit 4, and
        /// SoundOnEmergency bit 7 over bit 6. With all four false the result is 1|4|16|64 = 85,
        /// whatever the input.
        /// </summary>
        protected char processFlag4(int mask)
        {
            if (this.lockProfile.Feature.Group3Once)
            {
                mask &= 254;
                mask |= 2;
            }
            else
            {
                mask &= 253;
                mask |= 1;
            }
            if (this.lockProfile.Feature.DoorAjar)
            {
                mask &= 251;
                mask |= 8;
            }
            else
            {
                mask &= 247;
                mask |= 4;
            }
            if (this.lockProfile.Feature.ForcedDoorDetection)
            {
                mask &= 239;
                mask |= 32;
            }
            else
            {
                mask &= 223;
                mask |= 16;
            }
            if (this.lockProfile.Feature.SoundOnEmergency)
            {
                mask &= 191;
                mask |= 128;
            }
            else
            {
                mask &= 127;
                mask |= 64;
            }
            return (char)mask;
        }

        /// <summary>
        /// Byte 9. Only bits 0–1 are decided here: Group2Passage gives 2, otherwise Group23Passage
        /// gives 3, otherwise 1. Bits 2–7 are kept, except that an input of 255 is first replaced
        /// by 1, so a fresh 0xFF byte ends as 1, 2 or 3.
        /// </summary>
        protected char processPassageMode(int mask)
        {
            if (mask == 255)
                mask = 1;
            mask &= 252;
            if (this.lockProfile.Feature.Group2Passage)
                mask |= 2;
            else if (this.lockProfile.Feature.Group23Passage)
                mask |= 3;
            else
                mask |= 1;
            return (char)mask;
        }

        /// <summary>
        /// Applies the base relay-2 rule, then lets modelType set the two-door bits, so modelType
        /// must already be loaded by generateFeature.
        /// </summary>
        protected override char processRelay2(int mask)
        {
            mask = base.processRelay2(mask);
            modelType.setTwoDoorMode(ref mask, lockProfile.Feature.TwoDoorMode);
            return (char)mask;
        }

        /// <summary>
        /// Packs GroupMaster1–4 into bits 4–7 and leaves bits 0–3 zero; GroupMaster1 and
        /// GroupMaster3 alone give 16|64 = 80.
        /// </summary>
        protected char generateGroupMasger(LockProfile lockProfile)
        {
            return (char)((lockProfile.Feature.GroupMaster1 ? 16 : 0) | (lockProfile.Feature.GroupMaster2 ? 32 : 0) | (lockProfile.Feature.GroupMaster3 ? 64 : 0) | (lockProfile.Feature.GroupMaster4 ? 128 : 0));
        }

        /// <summary>
        /// Virtual, so a subclass can change bits 4–6 of byte 15: Doorbell is bit 4, EntrySound bit
        /// 5 and AjarSound bit 6. All other bits come back unchanged.
        /// </summary>
        protected virtual int setDoorbellEntryAjarSound(int mask)
        {
            if (lockProfile.Feature.Doorbell)
            {
                mask |= 16;
            }
            else
            {
                mask &= 239;
            }

            if (lockProfile.Feature.EntrySound)
            {
                mask |= 32;
            }
            else
            {
                mask &= 223;
            }

            if (lockProfile.Feature.AjarSound)
            {
                mask |= 64;
            }
            else
            {
                mask &= 191;
            }

            return mask;
        }

        /// <summary>
        /// Sets or clears bit 7 from SounderOff through the reference, the same rule processFlag1
        /// applies inline.
        /// </summary>
        protected virtual void setSounderOff(ref int mask)
        {
            if (lockProfile.Feature.SounderOff)
                mask |= 128;
            else
                mask &= 127;
        }
    }
}
