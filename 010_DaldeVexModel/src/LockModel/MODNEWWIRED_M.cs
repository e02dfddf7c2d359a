/*
 * Configures an abstract Model6 lock family with dayLight 2 and remotePcCommMode off, and leaves
 * Interface as the base sets it. Daylight saving times come from getDayLightSavingTimesLimited.
 */
using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    public abstract class MODNEWWIRED_M : Model6
    {
        /// <summary>
        /// Initializes a new instance of Model 6 class.
        /// </summary>
        internal MODNEWWIRED_M()
        {
            dayLight = 2;
            remotePcCommMode = false;
            majorModelName = "MODNEWWIRED_M";
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }
}
