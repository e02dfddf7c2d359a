/*
 * Configures an abstract Model4 lock family as prox only, with startNormalUserID 11, checkCard on,
 * showCode off, startKeyAsEntryKey off, remotePcCommMode off and dayLight 2. Daylight saving times
 * come from getDayLightSavingTimesLimited.
 */
using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    public abstract class PL3000MOD6000_M : Model4
    {
        /// <summary>
        /// Initializes a new instance of Model 4 class.
        /// </summary>
        internal PL3000MOD6000_M()
        {
            startNormalUserID = 11;
            dayLight          = 2;
            remotePcCommMode  = false;
            checkCard         = true;
            showCode          = false;
            startKeyAsEntryKey = false;
            majorModelName = "PL3000MOD6000_M";
            Interface = LockInterface.ProxOnly;
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }
}
