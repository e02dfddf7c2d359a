using DaldeVex.Model;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Shared part of the feature packagers: the relay bytes and the pass time, the inverse of
    /// FeatureParserBase, and the account's ambush code.
    /// </summary>
    public abstract class FeaturePackagerBase
    {
        public CommunicationOptionBase option { get; protected set; }

        protected LockProfile lockProfile { get; set; }

        protected string ambushCode { get; set; }

        protected FeaturePackagerBase(LockProfile lockProfile)
        {
            this.lockProfile = lockProfile;
            ambushCode = lockProfile.Account?.ambushIfUseAmbush;
        }

        /// <summary>
        /// Features 6 to 13 in bits 0 to 7.
        /// </summary>
        protected virtual char processRelay1(int mask)
        {
            mask = 0;
            if (lockProfile.Feature.Feature6) mask |= 0x01;
            if (lockProfile.Feature.Feature7) mask |= 0x02;
            if (lockProfile.Feature.Feature8) mask |= 0x04;
            if (lockProfile.Feature.Feature9) mask |= 0x08;
            if (lockProfile.Feature.Feature10) mask |= 0x10;
            if (lockProfile.Feature.Feature11) mask |= 0x20;
            if (lockProfile.Feature.Feature12) mask |= 0x40;
            if (lockProfile.Feature.Feature13) mask |= 0x80;
            return (char)mask;
        }

        /// <summary>
        /// Features 14, 15, 17 and relay-on-ajar in bits 0 to 3; the other bits are kept.
        /// </summary>
        protected virtual char processRelay2(int mask)
        {
            mask &= 0xF0;
            if (lockProfile.Feature.Feature14) mask |= 0x01;
            if (lockProfile.Feature.Feature15) mask |= 0x02;
            if (lockProfile.Feature.Feature17) mask |= 0x04;
            if (lockProfile.Feature.RelayOnAjar) mask |= 0x08;
            return (char)mask;
        }

        /// <summary>
        /// Pass time (Feature16) as its code: 10 s is 0x05, 15 s is 0x06, any other is 0x01.
        /// </summary>
        protected virtual char processPassTime()
        {
            switch (lockProfile.Feature.Feature16)
            {
                case 10: return (char)0x05;
                case 15: return (char)0x06;
                default: return (char)0x01;
            }
        }
    }
}
