using System.Collections.Generic;
using DaldeVex.Model.LockModel;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 4 prox-only N95 family. Unlike N90NoMenClature, it keeps the deadbolt enabled as
    /// inherited from Model 4. Entry delay is off.
    /// </summary>
    public abstract class N95NoMenClature : Model4
    {
        /// <summary>
        /// Initializes a new instance of N95 model class.
        /// </summary>
        internal N95NoMenClature()
        {
            startNormalUserID = 11;
            dayLight          = 2;
            remotePcCommMode  = false;
            checkCard         = true;
            showCode          = false;
            startKeyAsEntryKey = false;
            majorModelName = "N95NoMenClature";
            Interface = LockInterface.ProxOnly;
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
