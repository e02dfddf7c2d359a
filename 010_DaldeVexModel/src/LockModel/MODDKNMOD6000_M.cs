/*
 * Configures an abstract Model4 lock family as PIN and prox and double sided, with doorAjar and
 * twoDoorMode on. setTwoDoorMode edits the caller's mask in place through ref.
 */
using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    public abstract class MODDKNMOD6000_M : Model4
    {
        /// <summary>
        /// Initializes a new instance of Model 4 class.
        /// </summary>
        internal MODDKNMOD6000_M()
        {            
            dayLight    = 2;
            doorAjar     = true;
            remotePcCommMode = false;
            twoDoorMode = true;
            doubleSided = true;
            majorModelName = "MODDKNMOD6000_M";
            Interface = LockInterface.PinAndProx;
        }

        public override void setTwoDoorMode(ref int mask, bool twoDoorMode)
        {
            if (twoDoorMode)
            {
                mask = mask | 0x10;
            }
            else
            {
                // 0xEF keeps bits 0 to 7 except bit 4, so clearing turns 0x11F into 0x0F, while
                // setting above turns 0x0F into 0x1F.
                mask = mask & 0xEF;
            }
        }

        public override IList<TextValue> getDayLightSavingTimes()
        {
            return getDayLightSavingTimesLimited();
        }
    }

}
