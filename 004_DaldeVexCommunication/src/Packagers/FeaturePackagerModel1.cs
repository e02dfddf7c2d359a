/*
 * Writes a lock profile's feature settings into a feature block and queues it as a legacy packet.
 * The block comes from the caller or starts as 128 zero bytes. createPackets either rewrites just
 * the two lock ID bytes or calls generateFeature to rewrite the relay, flag, start key, ambush
 * code, pass time, daylight saving and lock ID bytes in place. Outside lock ID mode, a given DL
 * version adds a fixed nine-character command after the block.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Packager Lock Feature
    /// </summary>
    public class FeaturePackagerModel1 : FeaturePackagerBase, IPackager
    {
        public char[] feature { get; protected set; }
        public int? DLVersion { get; protected set; }
        
        public bool updateLockID
        {
            get; protected set;
        }

        /// <summary>
        /// Starting from zeros means any bit that generateFeature does not set stays cleared.
        /// </summary>
        public FeaturePackagerModel1(LockProfile lockProfile, CommunicationOptionBase option = null) : this(lockProfile, new byte[128], option)
        {
        }

        public FeaturePackagerModel1(LockProfile lockProfile, byte[] feature, CommunicationOptionBase option = null, int? DLVersion = null, bool updateLockID = false) : base(lockProfile)
        {
            // A null feature leaves the property null, and createPackets then returns null.
            if (feature != null)
                this.feature = feature.toCharArray();
            this.option = option;
            this.DLVersion = DLVersion;
            this.updateLockID = updateLockID;
        }

        public IEnumerable<ISender> createPackets()
        {
            if ((feature == null) || (feature.Length == 0))
            {
                return null;
            }

            List<ISender> packetList = new List<ISender>();

            if (updateLockID)
            {
                generateLockID();
            }
            else
            {
                generateFeature();
            }

            // The default 128-character block becomes 1408 '0' characters followed by the block.
            packetList.Add(new SenderPacketLegacy(new String(feature).PadLeft(3 * 512, '0'), 12, 12, option));

            if (!updateLockID)
            {
                if (DLVersion.HasValue)
                {
                    // Version 24 and up gets 0x37 as the second byte; 23 and below gets 0x94.
                    if (DLVersion.Value > 23)
                    {
                        packetList.Add(new SenderLegacy(new char[] { (char)0x04, (char)0x37, (char)0x11, (char)0x13, (char)0x33, (char)0x00, (char)0x00, (char)0x00, (char)0x00 }, 5000));
                    }
                    else
                    {
                        packetList.Add(new SenderLegacy(new char[] { (char)0x04, (char)0x94, (char)0x11, (char)0x13, (char)0x33, (char)0x00, (char)0x00, (char)0x00, (char)0x00 }, 5000));
                    }
                }
            }

            return packetList;
        }

        /// <summary>
        /// Edits the array in place and returns that same array. Indexes up to 122 are written, so
        /// the array needs at least 123 elements.
        /// </summary>
        internal char[] generateFeature()
        {
            feature[96] = processRelay1(Convert.ToInt32(feature[96]));
            feature[97] = processRelay2(Convert.ToInt32(feature[97]));
            feature[104] = processFlag1(Convert.ToInt32(feature[104]));
            feature[105] = processFlag2(Convert.ToInt32(feature[105]));
            feature[106] = processStartKey(Convert.ToInt32(feature[106]));
            feature[119] = processAmbushCode();
            feature[120] = (char)lockProfile.Feature.Feature4;
            feature[122] = (char)lockProfile.Feature.Feature5;
            feature[99] = processPassTime();
            feature[108] = '\0';
            generateLockID();
            // AdjustDST needs at least eight hex digits, one pair per byte: "0A1B2C3D" fills bytes
            // 115 to 118 with 0x0A, 0x1B, 0x2C and 0x3D.
            feature[115] = (char)Convert.ToInt32(lockProfile.Feature.AdjustDST.Substring(0, 2), 16);
            feature[116] = (char)Convert.ToInt32(lockProfile.Feature.AdjustDST.Substring(2, 2), 16);
            feature[117] = (char)Convert.ToInt32(lockProfile.Feature.AdjustDST.Substring(4, 2), 16);
            feature[118] = (char)Convert.ToInt32(lockProfile.Feature.AdjustDST.Substring(6, 2), 16);

            return feature;
        }

        /// <summary>
        /// Decimal digits are packed two per byte: DoorNo 123 pads to "0123", giving 0x01 and 0x23.
        /// Above 9999, only the first four digits are used.
        /// </summary>
        protected void generateLockID()
        {
            var temp = lockProfile.Feature.DoorNo.ToString().PadLeft(4, '0');
            feature[94] = (char)Convert.ToInt32(temp.Substring(0, 2), 16);
            feature[95] = (char)Convert.ToInt32(temp.Substring(2, 2), 16);
        }

        protected char processAmbushCode()
        {
            const string default_value = "0";
            // The result is stored back in ambushCode: "10" becomes "1B" and is sent as 0x1B,
            // while a null or empty code becomes "0" and is sent as zero.
            if (!String.IsNullOrEmpty(ambushCode))
            {
                //NOTE : The lock does not allow 0x0 for ambush code
                ambushCode = ambushCode.Replace('0', 'B');
            }
            else
            {
                ambushCode = default_value;
            }
            return (char)Convert.ToInt32(ambushCode, 16);
        }

        /// <summary>
        /// Bit 0x01 follows Feature3. Clearing with 0xFE also drops any bits above the low byte, so
        /// 0x0F with Feature3 off gives 0x0E.
        /// </summary>
        protected char processStartKey(int mask)
        {
            if (lockProfile.Feature.Feature3)
            {
                mask |= 0x01;
            }
            else
            {
                mask &= 0xFE;
            }
            return (char)mask;
        }

        protected char processFlag1(int mask)
        {
            if (lockProfile.Feature.Feature1)
            {
                mask |= 0x02;
            }
            else
            {
                mask &= 0xFD;
            }
            return (char)mask;
        }

        /// <summary>
        /// Bit 0x08 follows Feature2, and bit 0x10 follows the daylight saving check for the
        /// current time.
        /// </summary>
        protected char processFlag2(int mask)
        {
            if (lockProfile.Feature.Feature2)
            {
                mask |= 0x08;
            }
            else
            {
                mask &= 0xF7;
            }
            if (isDayLightSaving())
            {
                mask |= 0x10;
            }
            else
            {
                mask &= 0xEF;
            }
            return (char)mask;
        }

        /// <summary>
        /// Start is the first of April 1 to 14, and end the last of October 31 down to 14, whose
        /// weekday() is 1; if none matches, the 14th is used. The result is true from 02:00 on the
        /// start date until 02:00 on the end date.
        /// </summary>
        private bool isDayLightSaving()
        {
            DateTime dstStart = DateTime.MinValue;
            for (int i = 1; i <= 14; i++)
            {
                DateTime.TryParseExact(String.Format("4/{0}/{1}", i, DateTime.Now.Year), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dstStart);
                if (dstStart.DayOfWeek.weekday() == 1) break;
            }

            DateTime dstEnd = DateTime.MinValue;
            for (int i = 31; i >= 14; i--)
            {
                DateTime.TryParseExact(String.Format("10/{0}/{1}", i, DateTime.Now.Year), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dstEnd);
                if (dstEnd.DayOfWeek.weekday() == 1) break;
            }
            return (dstStart <= DateTime.Now.Date && DateTime.Now.Date <= dstEnd) && (DateTime.Now.Date.CompareTo(dstStart) != 0 || DateTime.Now.Hour >= 2) && (DateTime.Now.Date.CompareTo(dstEnd) != 0 || DateTime.Now.Hour < 2);
        }
    }
}
