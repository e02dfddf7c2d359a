/*
 * Declares the concrete lock models. Each is a small class whose constructor sets a display name,
 * a numeric lockType and the capabilities where the model differs from its base class. C# runs
 * base constructors first, so every assignment here overrides both the ModelType defaults and
 * anything an intermediate base class set. Within one constructor the last assignment to a
 * property wins. Some models also override virtual methods, most often returning the two-entry
 * daylight-saving list together with dayLight set to 2. MinorModelList instantiates many of these
 * classes and searches only those instances.
 */
using DaldeVex.Language;

namespace DaldeVex.Model.LockModel
{
    public class DL2800 : DL2800_M
    {
        /// <summary>
        /// Exposes the name statically so callers can compare against it without an instance; the
        /// constructor copies it into name.
        /// </summary>
        public static string modelName { get { return "DL2800"; } }
        
        public DL2800()
        {
            name = modelName;
            noUser = 202;
            nonProx = true;
            IsHolidayScheduleSupport = false;
        }

        /// <summary>
        /// Ignores noUser: user numbers 1..300 are offered even though noUser is 202, which is the
        /// value getModelMaxUser reports.
        /// </summary>
        public override System.Collections.Generic.IList<int> getUserList()
        {
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Range(1, 300));
        }
    }

    public class DL3000 : DL3000_M
    {
        public static string modelName { get { return "DL3000"; } }

        public DL3000()
        {
            name = modelName;
            nonProx = true;
            IsHolidayScheduleSupport = false;
        }
    }

	public class DL3500 : Model2
	{
		public DL3500()
		{
			lockType = 1;
			name = "DL3500";
			// majorModelName repeats the same literal as name.
			majorModelName = "DL3500";
			nonProx = true;
			IsHolidayScheduleSupport = false;
        }
	}

	public class DL4100 : ETDL_M
	{
		public DL4100()
		{
			name = "DL4100";
			lockType = 9;
			// Remote functions are turned off, and the passage and keypad texts use the
			// button-press wording. DL4500 below uses the deadbolt wording instead.
			enableRemoteFunctions = false;
			series4k = true;
			nonProx = true;
			cancelPassageText = Language.Strings.Features_CancelPassageButtonPress;
			disableKeypadAndLockText = Language.Strings.Features_DisableKeypadAndLockButtonPress;
			IsHolidayScheduleSupport = false;
        }
    }

	public class DL4500 : ETDL_M
	{
		public DL4500()
		{
			name = "DL4500";
			lockType = 11;
			enableRemoteFunctions = false;
			series4k = true;
			nonProx = true;
			cancelPassageText = Language.Strings.Features_CancelPassageDeadbolt;
			disableKeypadAndLockText = Language.Strings.Features_DisableKeypadAndLockDeadbolt;
			IsHolidayScheduleSupport = false;
        }
    }

	public class DL3200 : ETDL_M
	{
		public DL3200()
		{
			name = "DL3200";
			lockType = 13;
            nonProx = true;
            IsHolidayScheduleSupport = false;
        }
    }

	public class DL1300 : ETDLMOD1300_M
	{
		public DL1300()
		{
			name = "DL1300";
			lockType = 16;
			// dayLight 2 is the custom entry in the limited list that the override below returns.
			dayLight = 2;
			nonProx = true;
            IsHolidayScheduleSupport = false;
        }

		/// <summary>
		/// Replaces the full 25-entry list with the two-entry list from ModelType.
		/// </summary>
		public override System.Collections.Generic.IList<TextValue> getDayLightSavingTimes()
		{
			return this.getDayLightSavingTimesLimited();
        }
    }

    public class DL1300NW : MOD6000_M
    {
        public DL1300NW()
        {
            this.name = "DL1300NW";
            this.lockType = 33;
            this.dayLight = 2;
            // Remote control stays on only as a passage toggle. Remote disable, forced lock and
            // unlock, and remote PC mode are switched off, and relay functions are disabled.
            this.enableRelayFunctions = false;
            nonProx = true;
            enableRemoteFunctions = true;
            remoteTogglesPassage = true;
            remoteDisablesLock = false;
            forcedLock = false;
            forcedUnlock = false;
            remotePcCommMode = false;
            IsDeadboltEnabled = false;
            IsPowerSavingSupport = true;
            showCard = false;
        }

        public override System.Collections.Generic.IList<TextValue> getDayLightSavingTimes()
        {
            return this.getDayLightSavingTimesLimited();
        }
    }

	public class DL5300 : ETDLMOD5300_M
	{
		public DL5300()
		{
			// Relay functions are disabled while remote functions stay enabled, overriding
			// whatever ETDLMOD5300_M set.
			enableRelayFunctions = false;
			enableRemoteFunctions = true;
            name = "DL5300";
			lockType = 19;
			dayLight = 2;
			nonProx = true;
            IsHolidayScheduleSupport = false;
        }

		public override System.Collections.Generic.IList<TextValue> getDayLightSavingTimes()
		{
			return this.getDayLightSavingTimesLimited();
        }
    }

	public class ETDL : ETDL_M
	{
		public ETDL()
		{
			lockType = 2;
			name = "ETDL";
			nonProx = true;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL3000 : Model3
	{
		public PDL3000()
		{
			lockType = 3;
			name = "PDL3000";
			// This copies the current value of name, so it must stay after the name assignment or
			// it would pick up the base value.
			majorModelName = this.name;
			Interface = LockInterface.PinAndProx;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL3500 : Model3
	{
		public PDL3500()
		{
			lockType = 5;
			name = "PDL3500";
			majorModelName = this.name;
			Interface = LockInterface.PinAndProx;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDK3000 : Model3
	{
		public PDK3000()
		{
			lockType = 8;
			name = "PDK3000";
			majorModelName = this.name;
			Interface = LockInterface.PinAndProx;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL1300 : MOD1300_M
	{
		public PDL1300()
		{
			name = "PDL1300";
			lockType = 17;
			dayLight = 2;
            IsHolidayScheduleSupport = false;
        }

		public override System.Collections.Generic.IList<TextValue> getDayLightSavingTimes()
		{
			return this.getDayLightSavingTimesLimited();
		}
	}

    public class PDL1300NW : MOD6000_M
    {
        public PDL1300NW()
        {
            this.name = "PDL1300NW";
            this.lockType = 34;
            // Same remote restrictions as DL1300NW, with power saving on and relay functions off.
            this.enableRelayFunctions = false;
            enableRemoteFunctions = true;
            remoteTogglesPassage = true;
            remoteDisablesLock = false;
            forcedLock = false;
            forcedUnlock = false;
            remotePcCommMode = false;
            IsDeadboltEnabled = false;
            IsPowerSavingSupport = true;
        }

        public override System.Collections.Generic.IList<TextValue> getDayLightSavingTimes()
        {
            return this.getDayLightSavingTimesLimited();
        }
    }

	public class PL3000 : PL3000_M
	{
		public PL3000()
		{
			lockType = 4;
			name = "PL3000";
			IsHolidayScheduleSupport = false;
        }
    }

	public class ETPDL : Model3
	{
		public ETPDL()
		{
			lockType = 6;
			name = "ETPDL";
			majorModelName = this.name;
			Interface = LockInterface.PinAndProx;
            IsHolidayScheduleSupport = false;
        }
    }

	public class DK3000 : ETDL_M
	{
		public DK3000()
		{
			lockType = 7;
			name = "DK3000";
			nonProx = true;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL4100 : Model3
	{
		public PDL4100()
		{
			lockType = 10;
			series4k = true;
			enableRemoteFunctions = false;
			name = "PDL4100";
			majorModelName = this.name;
			cancelPassageText = Language.Strings.Features_CancelPassageButtonPress;
			disableKeypadAndLockText = Language.Strings.Features_DisableKeypadAndLockButtonPress;
			Interface = LockInterface.PinAndProx;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL4500 : Model3
	{
		public PDL4500()
		{
			lockType = 12;
			series4k = true;
			enableRemoteFunctions = false;
			name = "PDL4500";
			majorModelName = this.name;
			cancelPassageText = Language.Strings.Features_CancelPassageDeadbolt;
			disableKeypadAndLockText = Language.Strings.Features_DisableKeypadAndLockDeadbolt;
			Interface = LockInterface.PinAndProx;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL3300 : PDL3300_M
	{
		public PDL3300()
		{
			name = "PDL3300";
			lockType = 14;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL5300 : MOD5300_M
	{
		public PDL5300()
		{
			enableRelayFunctions = false;
			enableRemoteFunctions = true;
			name = "PDL5300";
			lockType = 18;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PL3500_ETPL : PL3000_M
	{
		public PL3500_ETPL()
		{
			// The name contains a slash, so name lookups must pass the whole string.
			name = "PL3500/ETPL";
			lockType = 15;
            IsHolidayScheduleSupport = false;
        }
    }

	public class PDL6100 : MOD6000_M
	{
		public PDL6100()
		{
			lockType = 50;
			name = "PDL6100";
		}
	}

    public class PDL6200 : MOD6000_M
    {
        public PDL6200()
        {
            enableRemoteFunctions = true;
            // Door-ajar reporting and forced-door detection are enabled together here, as in
            // PDL6600, ETPDNRX, PL6200, PL6600 and ETPLNRX.
            this.ForcedDoorDetection = true;
            this.doorAjar = true;
            lockType = 64;
            // name joins two model names with a slash. MinorModelList lookups compare the full
            // string, so either name alone will not match.
            name = "PDLN4100/PDL6200";
            cancelPassageText = Language.Strings.Features_CancelPassageButtonPress;
        }
    }

    public class DK6100 : MOD6000_M
    {
        public DK6100()
        {
            // RFKeyFob also sets lockType 57. Since getModelName uses SingleOrDefault, at most one
            // of the two can be in MinorModelList.
            lockType = 57;
            name = "DK6100";
            Interface = LockInterface.PinOnly;
        }
    }
	
	public class DL6100 : ETDLMOD6000_M
	{
		public DL6100()
		{
			lockType = 51;
			name = "DL6100";
		}
	}

    public class DL6300 : MOD6000_M
    {
		public DL6300()
		{
			// A double-sided, PIN-only model: the remote can toggle passage but cannot disable or
			// force the lock, and no card is shown.
			doubleSided = true;
			enableRelayFunctions = false;
			enableRemoteFunctions = true;
			remoteDisablesLock = false;
			forcedLock = false;
			forcedUnlock = false;
			name = "DL6300";
			lockType = 30;
            IsPowerSavingSupport = true;
            Interface = LockInterface.PinOnly;
            showCard = false;
            nonProx = true;
        }
    }

    public class PDL6300 : MOD6000_M
    {
        public PDL6300()
        {
            doubleSided = true;
            enableRelayFunctions = false;
            enableRemoteFunctions = true;
            remoteDisablesLock = false;
            forcedLock = false;
            forcedUnlock = false;
            name = "PDL6300";
            lockType = 32;
            IsPowerSavingSupport = true;
        }
    }

    public class PDL6500 : MOD6000_M
	{
		public PDL6500()
		{
			lockType = 52;
			name = "PDL6500";
		}
	}

    public class PDL6600 : MOD6000_M
    {
        public PDL6600()
        {
            this.ForcedDoorDetection = true;
            this.doorAjar = true;
            lockType = 65;
            name = "PDLN4500/PDL6600";
            cancelPassageText = Language.Strings.Features_CancelPassageDeadbolt;
        }
    }

    public class ETPDNRX : MOD6000_M
    {
        public ETPDNRX()
        {
            this.ForcedDoorDetection = true;
            this.doorAjar = true;
            lockType = 66;
            name = "ETPDNRX";
        }
    }
	
	public class DL6500 : ETDLMOD6000_M
	{
		public DL6500()
		{
			lockType = 53;
			name = "DL6500";
		}
	}
	
	public class ETPDLN : MOD6000_M
	{
		public ETPDLN()
		{
			lockType = 58;
			name = "ETPDLN";
		}
	}
	
	public class ETDLN : ETDLMOD6000_M
	{
		public ETDLN()
		{
			lockType = 59;
			name = "ETDLN";
		}
	}

    public class ETPLNRX : PL3000MOD6000_M
    {
        public ETPLNRX()
        {
            lockType = 69;
            name = "ETPLNRX";
            // Lockout is disabled for every PL3000MOD6000_M-based model here: ETPLNRX, ETPLN,
            // PL6100, PL6200, PL6500 and PL6600.
            CanLockout = false;
            this.doorAjar = true;
            this.ForcedDoorDetection = true;
        }
    }

    public class ETPLN : PL3000MOD6000_M
	{
		public ETPLN()
		{
			lockType = 60;
			name = "ETPLN";
			CanLockout = false;
		}
	}

	public class NETWX_PNL : MODDKNMOD6000_M
	{
		public NETWX_PNL()
		{
			lockType = 56;
			// Marks the model as a panel and turns on the relay-on-emergency flag, which ModelType
			// leaves off by default.
			IsPanel = true;
			name = "NETWX PNL";
		    IsRelayOnEmergemcyEnabled = true;
		}
	}

	public class PL6100 : PL3000MOD6000_M
	{
		public PL6100()
		{
			lockType = 54;
			name = "PL6100";
			CanLockout = false;
		}
	}

    public class PL6200 : PL3000MOD6000_M
    {
        public PL6200()
        {
            lockType = 67;
            name = "PL6200";
            CanLockout = false;
            this.doorAjar = true;
            this.ForcedDoorDetection = true;
        }
    }

    public class PL6500 : PL3000MOD6000_M
	{
		public PL6500()
		{
			lockType = 55;
			name = "PL6500";
			CanLockout = false;
			// The start key is not treated as an entry key, unlike the ModelType default.
			startKeyAsEntryKey = false;
		}
	}

    public class PL6600 : PL3000MOD6000_M
    {
        public PL6600()
        {
            lockType = 68;
            name = "PL6600";
            CanLockout = false;
            startKeyAsEntryKey = false;
            this.ForcedDoorDetection = true;
            this.doorAjar = true;
        }
    }

	public class RFKeyFob : MOD6000_M
	{
		public RFKeyFob()
		{
			lockType = 57;
			name = "RF KeyFob";
		}
	}

	public class N95 : N95NoMenClature
	{
		public N95()
		{
			// lockType 256 sits outside the small numbers used by the other models. The deadbolt
			// flag is set here but not on N90.
			lockType = 256;
			name = "N95";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsDeadboltEnabled = true;
		}
    }

	public class N90 : N90NoMenClature
	{
		public N90()
		{
			lockType = 257;
			name = "N90";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			// Unlike N95, this model does not treat the start key as the entry key.
			startKeyAsEntryKey = false;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;
		}
    }

	public class N95JT90 : N95NoMenClature
	{
		public N95JT90()
		{
			lockType = 36;
			// genericName equals name, so the MinorModelList indexer finds this entry by either.
			genericName = "N95-J\\T\\M-9\\0";
			name = "N95-J\\T\\M-9\\0";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			// Nomenclature models are excluded from getMinorModels and are reached through the
			// indexer's generic-name match.
			IsNomenClature = true;
			IsBluetoothEnabled = true;

			checkCard = false;
			showCode = true;

			Interface = LockInterface.PinAndProx;

			IsDeadboltEnabled = true;
		}
    }

	public class N90JT90 : N90NoMenClature
	{
		public N90JT90()
		{
			lockType = 37;
			genericName = "N90-J\\T\\M-9\\0";
			name = "N90-J\\T\\M-9\\0";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;

			checkCard = false;
			showCode = true;

			Interface = LockInterface.PinAndProx;
		}
    }

	public class N95JT78 : N95NoMenClature
	{
		public N95JT78()
		{
			lockType = 38;
			genericName = "N95-J\\T\\M-7\\8";
			name = "N95-J\\T\\M-7\\8";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;

			checkCard = false;
			showCode = true;

			Interface = LockInterface.PinAndProx;

			IsDeadboltEnabled = true;
            // This overrides the CanLockout = false set earlier in this constructor. The last
            // assignment wins, so this model supports lockout.
            CanLockout = true;
		}
    }

	public class N90JT78 : N90NoMenClature
	{
		public N90JT78()
		{
			lockType = 39;
			genericName = "N90-J\\T\\M-7\\8";
			name = "N90-J\\T\\M-7\\8";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;

			checkCard = false;
			showCode = true;

			Interface = LockInterface.PinAndProx;
            // As in N95JT78, this later assignment leaves lockout enabled.
            CanLockout = true;
		}
    }

	public class N95JT12 : N95NoMenClature
	{
		public N95JT12()
		{
			// checkCard, showCode and Interface are not set here, so they keep the values from
			// N95NoMenClature or ModelType.
			lockType = 40;
			genericName = "N95-J\\T\\M-1\\2";
			name = "N95-J\\T\\M-1\\2";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;

			IsDeadboltEnabled = true;
		}
    }

	public class N90JT12 : N90NoMenClature
	{
		public N90JT12()
		{
			lockType = 41;
			genericName = "N90-J\\T\\M-1\\2";
			name = "N90-J\\T\\M-1\\2";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;
		}
    }

	/// <summary>
	/// Inherits from iClassN90NoMenClature rather than N95NoMenClature, so its unset values come
	/// from that class.
	/// </summary>
	public class N95JTAB : iClassN90NoMenClature
	{
		public N95JTAB()
		{
			lockType = 42;
			genericName = "N95-J\\T\\M-A\\B";
			name = "N95-J\\T\\M-A\\B";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;

			IsDeadboltEnabled = true;
		}

    }

    public class ContN95JTAB : iClassN90NoMenClature
    {
        public ContN95JTAB()
        {
            lockType = 194;
            genericName = "ContN95-J\\T\\M-A\\B";
            name = "ContN95-J\\T\\M-A\\B";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            // Unlike N95JTAB, this model is not a nomenclature model, so getMinorModels can return
            // it. It also gets no generic-name match in the indexer.
            IsNomenClature = false;
            IsBluetoothEnabled = true;
        }

    }

    public class N90JTAB : iClassN90NoMenClature
	{
		public N90JTAB()
		{
			lockType = 43;
			genericName = "N90-J\\T\\M-A\\B";
			name = "N90-J\\T\\M-A\\B";
			CanLockout = false;
			doorAjar = true;
			ForcedDoorDetection = true;
			enableRelayFunctions = false;
			forcedLock = false;
			forcedUnlock = false;
			remoteDisablesLock = false;

			IsNomenClature = true;
			IsBluetoothEnabled = true;

			// The deadbolt flag is set off explicitly, whereas N95JTAB sets it on.
			IsDeadboltEnabled = false;
        }
    }
}
