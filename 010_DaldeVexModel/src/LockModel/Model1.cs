using System.Collections.Generic;
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Model 1 class.
    /// </summary>
    public abstract class Model1 : LegacyType
    {
        /// <summary>
        /// Gets the number corresponding to Model 1.
        /// </summary>
        public static int modelNo
        {
            get { return 1; }
        }
        
        /// <summary>
        /// Initializes a new instance of Model 1 class.
        /// </summary>
        internal Model1()
        {
            memoryBlock     = 1;
            updateGroup     = false;
            // This overrides the 28800 set by the LegacyType constructor, which runs first.
            baudRate        = 9600;
            canFilterEventLog = false;
            modelValue      = modelNo;
            noLog           = 1608;
            dayLightSaving  = true;
            passTime        = 5;
            entryDelay      = false;
            levelApplicable = true;
            relayLockUnlockStatus = false;
            disableSounder  = false;
            remoteTogglesPassage = false;
            remoteDisablesLock     = false;
            forcedUnlock    = false;
            forcedLock      = false;
            remotePcCommMode = false;
            hasGroupFeatue  = false;
            Interface = LockInterface.PinOnly;
        }

        /// <summary>
        /// Text to indicate any key should be pressed.
        /// </summary>
        /// <returns>Message.</returns>
        public override string anyKeyPressText()
        {
            return Strings.Features_AnyKeyPress;
        }

        /// <summary>
        /// Specifies the time duration of the day light saving.
        /// </summary>
        public override IList<TextValue> getDayLightSavingTimes()
        {
            // Returns null rather than an empty list, so callers must handle null for Model 1
            // locks.
            return null;
        }
    }
}
