/*
 * Configures an abstract Model4 lock family as PIN and prox, with dayLight 2 and remotePcCommMode
 * off, and keeps Model4's other settings. Daylight saving times come from
 * getDayLightSavingTimesLimited.
 */
using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    public abstract class MOD6000_M : Model4
    {
        /// <summary>
        /// Initializes a new instance of Model 4 class.
        /// </summary>
        internal MOD6000_M()
        {
            dayLight        = 2;
            remotePcCommMode = false;
            majorModelName = "MOD6000_M";
            Interface = LockInterface.PinAndProx;
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }
}
