using System.Collections.Generic;
using DaldeVex.Model.LockModel;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 4 prox-only N90 family with the deadbolt turned off, overriding the Model 4 default.
    /// Entry delay is off and user IDs start at 11.
    /// </summary>
    public abstract class N90NoMenClature : Model4
    {
        /// <summary>
        /// Initializes a new instance of N90 model class.
        /// </summary>
        internal N90NoMenClature()
        {
            startNormalUserID = 11;
            dayLight          = 2;
            remotePcCommMode  = false;
            checkCard         = true;
            showCode          = false;
            startKeyAsEntryKey = false;
            majorModelName    = "N90NoMenClature";
            Interface = LockInterface.ProxOnly;
            IsDeadboltEnabled = false;
            entryDelay = false;
        }

        /// <summary>
        /// Gets day light saving times.
        /// </summary>
        /// <returns>day light saving times.</returns>
        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }
}
