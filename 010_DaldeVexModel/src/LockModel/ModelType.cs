/*
 * Defines the abstract base for lock model descriptions: a flat set of capability flags, limits
 * and display texts. This constructor sets the defaults, and subclass constructors then adjust
 * them. Virtual methods derive display data from those values, such as the selectable user numbers
 * from noUser and the any-key text from Interface. They also supply the daylight-saving option
 * lists whose numeric values dayLight refers to. Properties with public setters can be changed by
 * any caller, while protected ones are fixed by the model classes.
 */
namespace DaldeVex.Model.LockModel
{
	public abstract class ModelType
	{
		public string majorModelName { get; protected set; }

		public string genericName { get; protected set; }

		/// <summary>
		/// The setter is public, and MinorModelList holds single shared instances. Changing a name
		/// there changes every later lookup by name.
		/// </summary>
		public string name { get; set; }

		public bool series4k { get; protected set; }

		public bool doubleSided { get; protected set; }

		public bool enableRelayFunctions { get; set; }

		public bool enableRemoteFunctions { get; set; }

		public bool doorAjar { get; set; }

		public string cancelPassageText { get; set; }

		public string disableKeypadAndLockText { get; set; }

		public bool nonProx { get; protected set; }

		public bool networkModel { get; protected set; }

		public int memoryBlock { get; protected set; }

		public int startNormalUserID { get; protected set; }

		public bool checkCard { get; set; }

		/// <summary>
		/// This is the numeric key MinorModelList.getModelName searches on.
		/// </summary>
		public int lockType { get; protected set; }
        
        public bool twoDoorMode { get; set; }

		public bool canFilterEventLog { get; protected set; }

		/// <summary>
		/// Groups models for MinorModelList.getMinorModels, where all values at or above
		/// Model3.modelNo count as a single group.
		/// </summary>
		public int modelValue { get; protected set; }

		/// <summary>
		/// Sets the upper bound of the default getUserList and is the value
		/// MinorModelList.getModelMaxUser reports.
		/// </summary>
		public int noUser { get; protected set; }

		public int noLog { get; protected set; }

		public bool dayLightSaving { get; protected set; }

		/// <summary>
		/// Holds the numeric value of an entry in the daylight-saving option list. The default 25
		/// is the custom entry of the full list. Models that use the limited list set 2, which is
		/// its custom entry.
		/// </summary>
		public int dayLight { get; protected set; }

		public int passTime { get; protected set; }

		public bool entryDelay { get; protected set; }

		public bool lockDown { get; protected set; }

		public bool levelApplicable { get; protected set; }

		public bool showCode { get; protected set; }
        
        public bool showCard { get; protected set; }

		public bool relayLockUnlockStatus { get; protected set; }

		public bool disableSounder { get; protected set; }

		public bool remoteTogglesPassage { get; protected set; }

		public bool remoteDisablesLock { get; protected set; }

		public bool forcedUnlock { get; protected set; }

		public bool forcedLock { get; protected set; }

		public bool remotePcCommMode { get; protected set; }

		public bool hasGroupFeatue { get; protected set; }

		public bool emergencyCommands { get; protected set; }

		public bool startKeyAsEntryKey { get; protected set; }

		public bool CanLockout { get; protected set; }

		public bool IsPanel { get; protected set; }

		public bool ForcedDoorDetection { get; protected set; }

		public LockInterface Interface { get; protected set; }

		/// <summary>
		/// Nomenclature models are left out of getMinorModels and can be found by genericName
		/// through the MinorModelList indexer.
		/// </summary>
		public bool IsNomenClature { get; set; }

		public bool IsBluetoothEnabled { get; set; }

		public bool IsDeadboltEnabled { get; set; }

		public bool IsHolidayScheduleSupport { get; set; }

        public bool IsRelayOnEmergemcyEnabled { get; set; }

        public bool IsSwipeEnabled { get; protected set; }

        public bool IsPowerSavingSupport { get; protected set; }

        public bool IsAmbushSupport { get; protected set; }

        /// <summary>
        /// This body runs before any subclass constructor body, so every value here is only a
        /// default that a concrete model may overwrite. The two display texts are read from
        /// Language.Strings and stored once, at construction.
        /// </summary>
        public ModelType()
		{
			series4k = false;
			doubleSided = false;
			enableRelayFunctions = true;
			enableRemoteFunctions = true;
			doorAjar = false;
            cancelPassageText = Language.Strings.Features_CancelPassage;
            disableKeypadAndLockText = Language.Strings.Features_DisableKeypadAndLock;
			memoryBlock = 0;
			startNormalUserID = 0;
			checkCard = false;
			twoDoorMode = false;
			canFilterEventLog = true;
			noUser = 300;
			noLog = 50;
			dayLightSaving = false;
			dayLight = 25;
			passTime = 3;
			entryDelay = true;
			lockDown = false;
			levelApplicable = false;
			showCode = true;
			showCard = false;
			relayLockUnlockStatus = true;
			disableSounder = true;
			remoteTogglesPassage = true;
			remoteDisablesLock = true;
			forcedUnlock = true;
			forcedLock = true;
			remotePcCommMode = true;
			hasGroupFeatue = true;
			emergencyCommands = false;
			startKeyAsEntryKey = true;
			CanLockout = true;
			IsPanel = false;
			ForcedDoorDetection = false;
            this.Interface = LockInterface.Undefined;
			IsNomenClature = false;
			IsBluetoothEnabled = false;
            IsRelayOnEmergemcyEnabled = false;
		    IsSwipeEnabled = false;
		    IsAmbushSupport = true;
		    IsHolidayScheduleSupport = true;
	    }

        /// <summary>
        /// The base does nothing. Overrides can change the caller's mask through the ref parameter.
        /// </summary>
        public virtual void setTwoDoorMode(ref int mask, bool twoDoorMode)
        { }

        public virtual string keypadLockedOutText()
        {
            return Language.Strings.Features_LockoutAttemptsExceeded;
        }

        /// <summary>
        /// Only PinOnly and ProxOnly get their own text. PinAndProx and the default Undefined both
        /// fall through to the combined key-press-or-card text.
        /// </summary>
        public virtual string anyKeyPressText()
        {
            if (this.Interface == LockInterface.PinOnly)
            {
                return Language.Strings.Features_AnyKeyPress;
            }
            else if (this.Interface == LockInterface.ProxOnly)
            {
                return Language.Strings.Features_AnyCardEntry;
            }
            return Language.Strings.Features_AnyKeyPressCardEntry;
        }

        public virtual System.Collections.Generic.IList<int> getUserList()
		{
			// Yields 1 through noUser inclusive; for example the default 300 gives 1..300. A
			// noUser of 0 gives an empty list, and a negative value makes Enumerable.Range throw.
			return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Range(1, this.noUser));
		}
        
        public virtual System.Collections.Generic.IList<TextValue> getDayLightSavingTimes()
        {
	        // A fresh list each call, with values 1 to 25 in order. The last entry, 25, is the
	        // custom option, which is the dayLight default.
	        return new System.Collections.Generic.List<TextValue>
	        {
		        new TextValue( Language.Strings.Features_NoDSTAdjust, 1 ),
		        new TextValue( Language.Strings.Features_1stSunMar4thTuesSept, 2 ),
		        new TextValue( Language.Strings.Features_LastSatMarLastSatSept, 3 ),
		        new TextValue( Language.Strings.Features_LastSunMarLastSunSept, 4 ),
		        new TextValue( Language.Strings.Features_LastSunMar4thSunOct, 5 ),
		        new TextValue( Language.Strings.Features_LastSunMarLastSunOct, 6 ),
		        new TextValue( Language.Strings.Features_LastSunMar1stSunSept, 7 ),
		        new TextValue( Language.Strings.Features_Apr1Sept30, 8 ),
		        new TextValue( Language.Strings.Features_Apr1Oct1, 9 ),
		        new TextValue( Language.Strings.Features_Apr1LastSunOct, 10 ),
		        new TextValue( Language.Strings.Features_1stSunApr2ndSunOct, 11 ),
		        new TextValue( Language.Strings.Features_1stSunAprLastSunOct, 12 ),
		        new TextValue( Language.Strings.Features_LastFriAprLastThursSept, 13 ),
		        new TextValue( Language.Strings.Features_May1Sept30, 14 ),
		        new TextValue( Language.Strings.Features_1stSunSept1stSunApr, 15 ),
		        new TextValue( Language.Strings.Features_2ndTuesSept3rdTuesApr, 16 ),
		        new TextValue( Language.Strings.Features_1stSunOctLastSunFeb, 17 ),
		        new TextValue( Language.Strings.Features_1stSunOct3rdSunMar, 18 ),
		        new TextValue( Language.Strings.Features_1stSunOctLastSunMar, 19 ),
		        new TextValue( Language.Strings.Features_2stSunOct2ndSunMar, 20 ),
		        new TextValue( Language.Strings.Features_3rdSunOct2ndSunFeb, 21 ),
		        new TextValue( Language.Strings.Features_LastSunOct1stSunMar, 22 ),
		        new TextValue( Language.Strings.Features_LastSunOctLastSunMar, 23 ),
		        new TextValue( Language.Strings.Features_1stSunNovLastSunFeb, 24 ),
		        new TextValue( Language.Strings.Features_CustomDaylightSavingTime, 25 )
	        };
        }
        
        /// <summary>
        /// A two-entry alternative that subclasses return from their getDayLightSavingTimes
        /// override. Its values are numbered 1 and 2, so a dayLight value meant for the full list
        /// points to a different option here.
        /// </summary>
        protected virtual System.Collections.Generic.IList<TextValue> getDayLightSavingTimesLimited()
        {
	        return new System.Collections.Generic.List<TextValue>
	        {
		        new TextValue(Language.Strings.Features_DaylightSavingDisabled, 1 ),
		        new TextValue(Language.Strings.Features_CustomDaylightSavingTime, 2)
	        };
        }
    }
}
