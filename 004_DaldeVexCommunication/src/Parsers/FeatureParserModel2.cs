using DaldeVex.Model;
using DaldeVex.Model.Helpers;

namespace DaldeVex.Communication.Parsers
{
    /// <summary>
    /// Same parsing as model 3 except that the doorbell, entry sound and ajar sound bits are left
    /// untouched.
    /// </summary>
    public class FeatureParserModel2 : FeatureParserModel3
    {
        public FeatureParserModel2(LockProfile lockProfile, byte[] featurePage, bool updateFeature, bool updateGroupStatus) : base(lockProfile, featurePage, updateFeature, updateGroupStatus)
        {
        }

        /// <summary>
        /// Doorbell, entry sound, ajar sound is not supported for model 2 locks
        /// </summary>
        /// <param name="mask"></param>
        protected override void setDoorbellEntryAjarSound(int mask)
        {
           
        }
    }
}
