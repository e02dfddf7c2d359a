using System.Collections.Generic;
using DaldeVex.Model.LockModel;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Variant based on Model7 with swipe enabled. It is still marked prox-only, and normal user
    /// IDs start at 11.
    /// </summary>
    public abstract class SwipeN90NoMenClature : Model7
    {
        /// <summary>
        /// Initializes a new instance of SwipeN90 model class.
        /// </summary>
        internal SwipeN90NoMenClature()
        {
            startNormalUserID = 11;
            dayLight          = 2;
            remotePcCommMode  = false;
            checkCard         = true;
            showCode          = false;
            startKeyAsEntryKey = false;
            majorModelName    = "SwipeN90NoMenClature";
            Interface = LockInterface.ProxOnly;
            IsSwipeEnabled = true;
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
