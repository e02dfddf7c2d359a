/*
 * Manages a USB dongle's hosting of a lock gateway, and turns a lock's raw feature page and audit
 * log replies into stored model data. CheckUSBSelection chooses between Ethernet, an ongoing or
 * ready USB session, and SetUSBHosting, which first tries DeviceConfigCommand and then
 * DeviceAssignLockCommand. The shared ApplicationData values USBSerial and USBHosted record the
 * attached dongle and the gateway it hosts. The feature parsers read fixed byte offsets into
 * lockProfile.Feature, save it and fire a refresh. LogParser walks 8-byte audit records from the
 * last one back to the first, then saves them together.
 */
#region [using]

using System;
using System.Linq;
using System.Text;

using DaldeVex.BinaryExtentions;
using DaldeVex.Common;
using DaldeVex.Communication.Parsers;
using DaldeVex.Communication.NetworkCommands;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;

#endregion

namespace DaldeVex.Communication
{
	public class USBCommUtility
	{
		private static ApplicationData AppData { get { return ApplicationData.applicationData; } }

		#region [check]
		public static bool DeviceAttached { get { return CheckDeviceAttached(true, true); } }
		/// <summary>
		/// With no stored serial it returns false without knocking. messageFlag false loads no
		/// message; messageFlag with warningFlag loads only a failure message; with warningFlag
		/// false the Knock message is always loaded, pass or fail.
		/// </summary>
		public static bool CheckDeviceAttached(bool messageFlag = false, bool warningFlag = true)
		{
			if (string.IsNullOrEmpty(AppData.USBSerial)) return false;

			String message;

			bool result = UBridge.Knock(AppData.USBSerial, out message);

			if (messageFlag)
			{
				if (warningFlag)
				{
					if (!result)
						LoadMessage(message);
				}
				else
					LoadMessage(message);
			}

			return result;
		}

		private static void LoadMessage(String message)
		{
			AppData.statusMessage = message;
			AppData.informations.insert(message, false);
		}
		#endregion

		#region [set usb]
		public static bool CheckUSBSelection(LockProfile lockProfile)
		{
			#region [request]
			if (lockProfile == null) return false;
			#endregion

			return CheckUSBSelection(lockProfile.NetworkLock.Gateway);
		}

		/// <summary>
		/// The checks run in order: no gateway gives false; a gateway not flagged IsUSB, outside
		/// USBOnly mode, uses Ethernet; Pending is accepted as is; Ready on the hosted gateway
		/// resumes; anything else triggers a new hosting attempt.
		/// </summary>
		public static bool CheckUSBSelection(Gateway gateway)
		{
			if (gateway == null) return false; // this lock has never been communicated with

			if (!gateway.IsUSB && !AppData.USBOnly)
			{
				gateway.HostingStatus = USBHostingStatus.Unknown; // in case of dongle downgrade to ethernet
				return true; // regular ethernet communication
			}

			// SetUSBHosting keeps the status Pending while its commands run, so a gateway in that
			// state counts as usable and no second hosting attempt starts.
			if (gateway.HostingStatus == USBHostingStatus.Pending)
				return true; // USB communication 

			if (gateway.HostingStatus == USBHostingStatus.Ready && AppData.USBHosted == gateway.GatewayID)
			{
				if (gateway.SerialNo == null)
					gateway.SerialNo = AppData.USBSerial; // missing USB Serial No

				return true; // resume active usb session
			}

			return SetUSBHosting(gateway);
		}

		/// <summary>
		/// Sets Pending and binds the dongle serial before any command. Returns true with status
		/// Ready on success; on failure it resets to Unknown and returns false.
		/// </summary>
		private static bool SetUSBHosting(Gateway gateway)
		{
			gateway.HostingStatus = USBHostingStatus.Pending;
			gateway.SerialNo = AppData.USBSerial;

			if (AppData.USBHosted == gateway.GatewayID)
			{
				// Snapshot taken before the config command, which reads the parameters back into
				// the same gateway fields; comparing after it shows whether the dongle still
				// matches.
				int RFChannel = gateway.RFChannel;
				int upper = gateway.SyncWordUpper;
				int lower = gateway.SyncWordLower;

				if (new DeviceConfigCommand(gateway).communicate(1, 1)) // extract parameters
				{
					// still hosted and parameters haven't changed
					if (gateway.RFChannel == RFChannel &&
						gateway.SyncWordUpper == upper &&
						gateway.SyncWordLower == lower)
					{
						// change status to ready then save changes
						gateway.HostingStatus = USBHostingStatus.Ready;
						MarkHostedGateway(gateway);
						return true;
					}
				}
			}

			// Reached when the dongle hosts another gateway, the config read failed, or the RF
			// channel or a sync word changed.
			if (new DeviceAssignLockCommand(gateway).communicate(3, 1))
			{
				gateway.HostingStatus = USBHostingStatus.Ready;
				// Only a successful assignment moves USBHosted to this gateway.
				AppData.USBHosted = gateway.GatewayID;
				MarkHostedGateway(gateway);
				return true;
			}

			gateway.HostingStatus = USBHostingStatus.Unknown;
			return false;
		}

		/// <summary>
		/// Saves only a gateway not flagged IsUSB whose HostingSyncPending is still false, so
		/// repeated calls write it just once.
		/// </summary>
		private static void MarkHostedGateway(Gateway gateway)
		{
			// USB is the way to go, but there is still remaining sync issue
			if (!gateway.IsUSB && !gateway.HostingSyncPending)
			{
				gateway.HostingSyncPending = true;
				Database.saveChanges(gateway);
			}
		}

		public static UBridge GetBridge(String serialNo)
		{
			return UBridge.Get(serialNo);
		}

		internal static object[] DiscoverDevice()
		{
			return UBridge.Search();
		}
		#endregion

		#region [mac address]

		/// <summary>
		/// Builds "FFFFFF" plus six random uppercase hex digits, for example FFFFFF3A09C1, and
		/// retries while the value matches a MAC stored on a USB gateway. The string comparison is
		/// case-sensitive.
		/// </summary>
		public static string GetUSBMac()
		{
			string mac = null;

			char[] chars = "0123456789ABCDEF".ToCharArray();

			using (var db = Database.getContext())
			{
				var macs = db.Gateways.Where(p => p.IsUSB).Select(g => g.MACAddress).ToList();

				Random ran = new Random();

				do
				{
					StringBuilder builder = new StringBuilder("FFFFFF");

					for (int i = 0; i <= 5; i++)
						builder.Append(chars[ran.Next(16)]);

					mac = builder.ToString();

				} while (macs.Contains(mac));
			}

			return mac;
		}

		#endregion

	}
}

namespace DaldeVex.Communication.Parsers
{
	#region [feature]

	/// <summary>
	/// Holds the profile and raw feature page; subclasses choose the offsets and call these
	/// helpers, then saveFeature.
	/// </summary>
	public class FeatureParserBase
	{
		public LockProfile lockProfile { get; protected set; }
		public byte[] featurePage { get; protected set; }

		public FeatureParserBase(LockProfile lockProfile, byte[] featurePage)
		{
			this.lockProfile = lockProfile;
			this.featurePage = featurePage;
		}

		/// <summary>
		/// Bit 0 maps to Feature6 up to bit 7 to Feature13; mask 0x05 sets Feature6 and Feature8
		/// and clears the other six.
		/// </summary>
		protected void processRelay1(int mask)
		{
			//Binary conversion for relay 1
			lockProfile.Feature.Feature6 = Convert.ToBoolean((mask) & 0x01);
			lockProfile.Feature.Feature7 = Convert.ToBoolean((mask) & 0x02);
			lockProfile.Feature.Feature8 = Convert.ToBoolean((mask) & 0x04);
			lockProfile.Feature.Feature9 = Convert.ToBoolean((mask) & 0x08);
			lockProfile.Feature.Feature10 = Convert.ToBoolean((mask) & 0x10);
			lockProfile.Feature.Feature11 = Convert.ToBoolean((mask) & 0x20);
			lockProfile.Feature.Feature12 = Convert.ToBoolean((mask) & 0x40);
			lockProfile.Feature.Feature13 = Convert.ToBoolean((mask) & 0x80);
		}

		/// <summary>
		/// Bits 0 to 3 map to Feature14, Feature15, Feature17 and RelayOnAjar; 0x09 sets Feature14
		/// and RelayOnAjar.
		/// </summary>
		protected void processRelay2(int mask)
		{
			lockProfile.Feature.Feature14 = Convert.ToBoolean(mask & 0x01);
			lockProfile.Feature.Feature15 = Convert.ToBoolean(mask & 0x02);
			lockProfile.Feature.Feature17 = Convert.ToBoolean(mask & 0x04);
			lockProfile.Feature.RelayOnAjar = Convert.ToBoolean(mask & 0x08);
		}

		/// <summary>
		/// 0x05 gives 10 and 0x06 gives 15; 0x01 and every other byte give case1.
		/// </summary>
		protected void setPassTime(byte passtime, int case1)
		{
			switch (passtime)
			{
				case 0x01:
					lockProfile.Feature.Feature16 = case1;
					break;
				case 0x05:
					lockProfile.Feature.Feature16 = 10;
					break;
				case 0x06:
					lockProfile.Feature.Feature16 = 15;
					break;
				default:
					lockProfile.Feature.Feature16 = case1;
					break;
			}
		}

		/// <summary>
		/// Expects at least eight decimal digits: start month (two), week, day, then end month
		/// (two), week, day. A value out of range falls back to 03, 2, 1, 11, 2, 1; "13210021"
		/// becomes "03211121". A non-digit character makes Convert.ToInt32 throw.
		/// </summary>
		protected string setAdjustDST(string dst)
		{
			dst = dst.A2H();

			String startMonth = dst.Substring(0, 2);
			if (Convert.ToInt32(startMonth) > 12 || Convert.ToInt32(startMonth) < 1)
				startMonth = "03";

			String startWeek = dst[2].ToString();
			if (Convert.ToInt32(startWeek) > 5 || Convert.ToInt32(startWeek) < 1)
				startWeek = "2";

			String startDay = dst[3].ToString();
			if (Convert.ToInt32(startDay) > 7 || Convert.ToInt32(startDay) < 1)
				startDay = "1";

			String endMonth = dst.Substring(4, 2);
			if (Convert.ToInt32(endMonth) > 12 || Convert.ToInt32(endMonth) < 1)
				endMonth = "11";

			String endWeek = dst[6].ToString();
			if (Convert.ToInt32(endWeek) > 5 || Convert.ToInt32(endWeek) < 1)
				endWeek = "2";

			String endDay = dst[7].ToString();
			if (Convert.ToInt32(endDay) > 7 || Convert.ToInt32(endDay) < 1)
				endDay = "1";

			return startMonth + startWeek + startDay + endMonth + endWeek + endDay;
		}

		/// <summary>
		/// The Feature row is saved before the refresh fires, so listeners reload the stored
		/// values.
		/// </summary>
		protected void saveFeature()
		{
			Database.saveChanges(lockProfile.Feature);
			RefreshHelper.refreshDataFire(this, new RefreshDataEventArgs(RefreshTable.Feature));
		}
	}

	public class FeatureParserModel1 : FeatureParserBase, IParser
	{
		public FeatureParserModel1(LockProfile lockProfile, byte[] featurePage)
			: base(lockProfile, featurePage)
		{
		}

		/// <summary>
		/// Reads offsets 115 to 118, 96, 97, 99, 104 to 106, 120 and 122, so a page shorter than
		/// 123 bytes throws. It always returns true and never calls deviceResponse.
		/// </summary>
		public virtual bool processData(Action<DeviceMessageEventArgs> deviceResponse = null)
		{
			lockProfile.Feature.AdjustDST = setAdjustDST(featurePage.takeSpecific(115, 4));
			processRelay1(featurePage[96]);
			processRelay2(featurePage[97]);
			lockProfile.Feature.Feature1 = (featurePage[104] & 0x02) == 0x02;
			lockProfile.Feature.Feature2 = Convert.ToBoolean((featurePage[105]) & 0x08);
			lockProfile.Feature.Feature3 = Convert.ToBoolean((featurePage[106]) & 0x01);
			lockProfile.Feature.Feature4 = featurePage[120];
			lockProfile.Feature.Feature5 = featurePage[122];
			setPassTime(featurePage[99], 5);
			saveFeature();
			return true;
		}
	}

	#endregion

	#region [log]
	public class LogParser : LogParserBase, IParser
	{
		public byte[] response { get; private set; }

		public LogParser(LockProfile lockProfile, byte[] response, CommunicationOption option = null)
			: base(lockProfile, option)
		{
			this.response = response;
		}

		public bool processData(Action<DeviceMessageEventArgs> deviceResponse)
		{
			// The clear flag needs 0x19 at byte 0 and 0xFB at byte 16, and is handed to saveData.
			Boolean clearLog = false;
			if (response[0] == 0x19 && response[16] == 0xFB)
				clearLog = true;

			// A 17-byte header and two trailing bytes surround the records. A 59-byte reply gives
			// 40 / 8 = 5 records, at offsets 17, 25, 33, 41 and 49.
			Int64 lenth = response.Length - 19;
			Int64 recordCount = lenth / 8;

			if (recordCount == 0)
			{
				deviceResponse(new DeviceMessageEventArgs(Strings.NoLogsFound, error: true));
				return false;
			}

			// recordNo and the progress text advance only when processAudit returns true.
			for (Int64 i = 17 + (recordCount - 1) * 8; i >= 17; i -= 8)
			{
				if (processAudit(i, deviceResponse))
				{
					recordNo++;
					if (option != null)
						option.message = string.Format(Strings.ProcessingDataFormat, recordNo, recordCount);
				}
			}

			if (option != null)
				option.message = Strings.SavingData;

			return saveData(deviceResponse, clearLog);
		}

		/// <summary>
		/// Record layout: bytes 0 and 1 date, 2 to 4 time, 5 event code, 6 and 7 data. Any
		/// exception returns false, so the record is neither counted nor added here.
		/// </summary>
		private Boolean processAudit(Int64 i, Action<DeviceMessageEventArgs> deviceResponse)
		{
			try
			{
				if (!processEventCode(response[i + 5], response[i + 6], response[i + 7], lockProfile))
					return ProcessUndefinedMessage(i);

				String data6, data7;
				var groupdata = processUserGroupCheck(response[i + 6], response[i + 7], out data6, out data7, 4);
				processProgramEvent(data6, "ProgramEvent_2_");
				setDateChange();
				// The 16-character bit string is split at characters 0 to 3, 4 to 8 and 9 to 15,
				// passed to setDate as last, first, middle. Bytes 0x1A 0x2B give 0001 10100
				// 0101011, so setDate(43, 1, 20).
				var date = (response[i].N2H(2) + response[i + 1].N2H(2)).H2B(16);
				eventLog.EventDateTime = setDate(Convert.ToInt32(date.Substring(9, 7), 2), Convert.ToInt32(date.Substring(0, 4), 2), Convert.ToInt32(date.Substring(4, 5), 2));
				setMidNightOnly(response[i + 2], response[i + 3], response[i + 4]);
				checkScheduleEvent(ref groupdata, data6, data7);
				checkRemoteInput();
				if(!processRadioLog(data6, data7))
				{
					deviceResponse(new DeviceMessageEventArgs(Strings.InvalidData, error: true));
					return ProcessUndefinedMessage(i);
				}
				// For 0xB0 records, data6 "03" shows Event_Lock, any other value Event_Unlock, and
				// the user IDs are cleared.
				if (eventCode == 0xB0)
					processHolidaySchedule(data6);
				if (!setUserData())
					return ProcessUndefinedMessage(i);
				setGroup(groupdata, eventLog);
				return true;
			}
			catch
			{
				return false;
			}
		}

		private void processHolidaySchedule(String data6)
		{
			eventLog.UserID = null;
			eventLog.GlobalID = null;
			eventLog.User = (data6 == "03") ? Strings.Event_Lock : Strings.Event_Unlock;
		}

		/// <summary>
		/// Shows the event code and both data bytes as two-digit hex and adds the entry. It returns
		/// true so the record is still counted.
		/// </summary>
		private Boolean ProcessUndefinedMessage(Int64 i)
		{
			eventLog.Event = String.Format(Strings.EventLog_UndefinedMessage, eventCode.N2H(2), response[i + 6].N2H(2), response[i + 7].N2H(2));
			eventLogs.Add(eventLog);
			return true;
		}

		/// <summary>
		/// Acts only on codes 0x94 and 0xA2. It returns false only when a data value parses above
		/// 256; a missing resource or any exception returns true.
		/// </summary>
		protected bool processRadioLog(String data1, String data2)
		{
			try
			{
				if (eventCode == 0x94 || eventCode == 0xA2)
				{
					if (Convert.ToInt32(data1, 16) > 256 || Convert.ToInt32(data2, 16) > 256)
						return false;

					eventLog.Event = DaldeVex.Language.EventStrings.ResourceManager.GetString("RadioEvent_0x" + data1);
					if(String.IsNullOrEmpty(eventLog.Event))
						return true;

					// For 0x13 the placeholder gets data2 in decimal, padded to two digits; "0A"
					// becomes "10".
					if(Convert.ToInt32(data1, 16) == 0x13)
					{
						String adduser = "";
						if(!String.IsNullOrEmpty(data2))
							adduser = (Convert.ToInt32(data2, 16).ToString()).PadLeft(2, '0');
						eventLog.Event = String.Format(eventLog.Event, adduser);
					}
					else
						eventLog.Event = String.Format(eventLog.Event, DaldeVex.Language.EventStrings.ResourceManager.GetString("RadioAuditData_0x" + data2));

					eventLog.UserID = null;
					eventLog.User = DaldeVex.Language.EventStrings.PerformedByRadio;
				}
			}
			catch
			{
				return true;
			}
			return true;
		}
	}
	#endregion
}
