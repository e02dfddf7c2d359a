/*
 * Configures an abstract Model4 lock family as PIN only, with showCard off, nonProx on,
 * remotePcCommMode off and dayLight set to 2. Its daylight saving times come from
 * getDayLightSavingTimesLimited.
 */
using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{    
    public abstract class ETDLMOD6000_M : Model4
    {
        /// <summary>
        /// Initializes a new instance of Model 4 class.
        /// </summary>
        internal ETDLMOD6000_M()
        {
            dayLight = 2;
            remotePcCommMode = false;
            showCard = false;
            nonProx = true;
            majorModelName = "ETDLMOD6000_M";
            Interface = LockInterface.PinOnly;
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }    
}
