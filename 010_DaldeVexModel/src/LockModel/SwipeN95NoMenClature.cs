using System.Collections.Generic;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Variant based on Model7 with swipe enabled. It is marked prox-only, entry delay is off, and
    /// normal user IDs start at 11.
    /// </summary>
    public abstract class SwipeN95NoMenClature : Model7
    {
        /// <summary>
        /// Initializes a new instance of SwipeN95 model class.
        /// </summary>
        internal SwipeN95NoMenClature()
        {
            startNormalUserID = 11;
            dayLight          = 2;
            remotePcCommMode  = false;
            checkCard         = true;
            showCode          = false;
            startKeyAsEntryKey = false;
            majorModelName    = "SwipeN95NoMenClature";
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
