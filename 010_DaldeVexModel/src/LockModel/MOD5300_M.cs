/*
 * Configures an abstract Model3 lock family as PIN and prox and double sided, with remote
 * functions off and dayLight 2. Its daylight saving list comes from getDayLightSavingTimesLimited.
 */
using System.Collections.Generic;

namespace DaldeVex.Model.LockModel
{
    public abstract class MOD5300_M : Model3
    {
        /// <summary>
        /// Initializes a new instance of Model 3 class.
        /// </summary>
        internal MOD5300_M()
        {  
            doubleSided = true;
            dayLight = 2;
            enableRemoteFunctions = false;
            majorModelName = "MOD5300_M";
            Interface = LockInterface.PinAndProx;
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }
}
