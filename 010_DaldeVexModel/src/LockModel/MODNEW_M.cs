/*
 * Configures an abstract Model5 lock family (networkModel, 5000 users) with dayLight 2 and
 * remotePcCommMode off. getDayLightSavingTimes returns getDayLightSavingTimesLimited.
 */
using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    public abstract class MODNEW_M : Model5
    {
        /// <summary>
        /// Initializes a new instance of Model 5 class.
        /// </summary>
        internal MODNEW_M()
        {
            dayLight        = 2;
            remotePcCommMode = false;
            majorModelName  = "MODNEW_M";
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }
}
