/*
 * Model 2 packager that reuses the Model 3 feature logic, except that setDoorbellEntryAjarSound
 * returns the mask exactly as passed. The shorter constructor starts from a 263-character buffer
 * filled with 0xFF.
 */
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Provides packages for Model 2 Feature
    /// </summary>
    public class FeaturePackagerModel2 : FeaturePackagerModel3
    {
        public FeaturePackagerModel2(LockProfile lockProfile, CommunicationOptionBase option, char[] feature, bool generate, bool groupMaster, bool updateLockID) : base(lockProfile, option, feature, generate, groupMaster, updateLockID)
        {
        }

        public FeaturePackagerModel2(LockProfile lockProfile, CommunicationOptionBase option, bool generate, bool groupMaster, bool updateLockID) : this(lockProfile, option, new String('ÿ', 263).ToCharArray(), generate, groupMaster, updateLockID)
        {
        }

        protected override int setDoorbellEntryAjarSound(int mask)
        {
            return mask;
        }
    }
}
