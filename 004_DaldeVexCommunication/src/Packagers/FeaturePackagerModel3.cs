/*
 * Model 3 feature packager: it passes 1022, generate and groupMaster to FeaturePackager and sets
 * the inherited feature buffer, option and updateLockID itself. Without a given buffer, a
 * 263-character one filled with 0xFF is used.
 */
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Provides packages for Model 3 Feature
    /// </summary>
    public class FeaturePackagerModel3 : FeaturePackager
    {
        public FeaturePackagerModel3(LockProfile lockProfile, CommunicationOptionBase option, char[] feature, bool generate, bool groupMaster, bool updateLockID) : base(lockProfile, 1022, generate, groupMaster)
        {
            this.feature = feature;
            this.option = option;
            this.updateLockID = updateLockID;
        }

        public FeaturePackagerModel3(LockProfile lockProfile, CommunicationOptionBase option, bool generate, bool groupMaster, bool updateLockID) : this(lockProfile, option, new String('ÿ', 263).ToCharArray(), generate, groupMaster, updateLockID)
        {
        }
    }
}
