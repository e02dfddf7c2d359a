using System.Collections.Generic;
using DaldeVex.Model.LockModel;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 5 prox-only family. Normal user IDs start at 11, PIN codes are hidden, and entry delay
    /// is off.
    /// </summary>
    public abstract class iClassN90NoMenClature : Model5
    {
        /// <summary>
        /// Initializes a new instance of iClassN90NoMenClature class.
        /// </summary>
        internal iClassN90NoMenClature()
        {
            startNormalUserID = 11;
            dayLight          = 2;
            remotePcCommMode  = false;
            checkCard         = true;
            showCode          = false;
            startKeyAsEntryKey = false;
            majorModelName    = "iClassN90NoMenClature";
            Interface = LockInterface.ProxOnly;
            entryDelay = false;
        }

        /// <summary>
        /// Gets day light saving times.
        /// </summary>
        /// <returns>day light saving times.</returns>
        public override IList<TextValue> getDayLightSavingTimes()
        {
            // Restricts daylight saving choices to the limited list offered by the base type.
            return getDayLightSavingTimesLimited();
        }
    }
}
