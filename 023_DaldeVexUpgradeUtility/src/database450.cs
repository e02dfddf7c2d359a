/*
 * Holds the table names, SELECT text and column names used to read three groups of tables, marked
 * by region: AcctLog for the event log, Acct for lock, feature, network, schedule, gateway and
 * user tables, and AcctList for the Index and Users tables. Each nested class pairs a selectAll
 * query with a Columns class of names for reading rows of the resulting DataTable. Queries
 * containing {0} are templates for string.Format before DataManager.getData runs them; the others
 * run as written.
 */
using System;
using System.Linq;

namespace DaldeVex.UpgradeUtility
{
    #region database 450
    /// <summary>
    /// The conversion window imports this class with using static, so EventLog can be named there
    /// without the AcctLog prefix.
    /// </summary>
    public static class AcctLog
    {
        public static class EventLog
        {
            /// <summary>
            /// Len(Event) &gt; 0 drops rows with an empty Event; a Null Event gives a Null length,
            /// which the WHERE clause also treats as not true, so those rows are dropped as well.
            /// </summary>
            public static readonly string selectAll = "select * from [EventLog] where Len(Event) > 0";
            /// <summary>
            /// Same filter narrowed to one lock; {0} sits without quotes, so it must format as a
            /// number, e.g. string.Format(selectByLockId, 12) ends in AND  LockID = 12.
            /// </summary>
            public static readonly string selectByLockId = "select * from [EventLog] where Len(Event) > 0 AND  LockID = {0}";
            /// <summary>
            /// Strings used as DataRow column keys; each must equal the column's name in the table,
            /// whatever the C# field is called.
            /// </summary>
            public static class Columns
            {
                public static readonly string lockID = "LockID";
                public static readonly string logNo = "LogNo";
                /// <summary>
                /// Date and Time are separate columns, so a full timestamp for an entry needs both
                /// values from the row.
                /// </summary>
                public static readonly string date = "Date";
                public static readonly string time = "Time";
                public static readonly string userID = "UserID";
                public static readonly string user = "User";
                /// <summary>
                /// Capitalised because lowercase event is a C# keyword; Schedules.Columns uses the
                /// same spelling.
                /// </summary>
                public static readonly string Event = "Event";
                public static readonly string globalID = "GlobalID";
                public static readonly string modelType = "ModelType";
            }
        }
    }
    #endregion

    #region database449
    /// <summary>
    /// Of the eleven queries below, six take a {0} argument: a numeric LockID (Locks, Features,
    /// Schedules), a ModelType bound (DLM, NetworkDetail) or a quoted text value (NetworkLock); the
    /// other five return whole tables.
    /// </summary>
    public static class Acct
    {
        public static class Locks
        {
            /// <summary>
            /// Keeps only rows of the given lock with a usable Globalid: Len(Globalid) &gt; 0
            /// removes empty or Null values and Globalid &lt;&gt; 0 removes zero, so with {0} = 5 a
            /// lock-5 row whose Globalid is 0 is skipped.
            /// </summary>
            public static readonly string selectAll = "select * from [Locks] where LockID = {0} and Len(Globalid) > 0 and Globalid <> 0";
            public static class Columns
            {
                public static readonly string userID = "UserID";
                public static readonly string globalid = "Globalid";
                public static readonly string enabled = "Enabled";
                /// <summary>
                /// Group1 to Group4 and Level1 to Level4 come as numbered sets of four columns,
                /// each kept as its own field.
                /// </summary>
                public static readonly string group1 = "Group1";
                public static readonly string group2 = "Group2";
                public static readonly string group3 = "Group3";
                public static readonly string group4 = "Group4";
                public static readonly string level1 = "Level1";
                public static readonly string level2 = "Level2";
                public static readonly string level3 = "Level3";
                public static readonly string level4 = "Level4";
                public static readonly string statusByte = "StatusByte";
                public static readonly string modelType = "ModelType";
            }
        }

        public static class GlobalOptions
        {
            /// <summary>
            /// No WHERE clause: every row of GlobalOptions is returned.
            /// </summary>
            public static readonly string selectAll = "select * from [GlobalOptions]";
            public static class Columns
            {
                public static readonly string ambush = "Ambush";
                public static readonly string useAmbush = "UseAmbush";
                public static readonly string showUsrId = "ShowUsrId";
                /// <summary>
                /// Index is a reserved word in Jet SQL, so if this name is written into a query it
                /// needs square brackets, as AcctList.Index.selectAll does for its table.
                /// </summary>
                public static readonly string index = "Index";
                public static readonly string headBackColor = "HeadBackColor";
                public static readonly string headForeColor = "HeadForeColor";
                public static readonly string gridBackColor = "GridBackColor";
                public static readonly string gridTextColor = "GridTextColor";
            }
        }

        public static class Features
        {
            /// <summary>
            /// Feature settings are stored per lock; {0} takes the numeric LockID, as in Locks and
            /// Schedules.
            /// </summary>
            public  static readonly string selectAll = "select * from [Features] where LockID = {0}";
            public static class Columns
            {
                /// <summary>
                /// Feature1 through Feature17 are seventeen numbered columns; named option columns
                /// follow them.
                /// </summary>
                public static readonly string feature1 = "Feature1";
                public static readonly string feature2 = "Feature2";
                public static readonly string feature3 = "Feature3";
                public static readonly string feature4 = "Feature4";
                public static readonly string feature5 = "Feature5";
                public static readonly string feature6 = "Feature6";
                public static readonly string feature7 = "Feature7";
                public static readonly string feature8 = "Feature8";
                public static readonly string feature9 = "Feature9";
                public static readonly string feature10 = "Feature10";
                public static readonly string feature11 = "Feature11";
                public static readonly string feature12 = "Feature12";
                public static readonly string feature13 = "Feature13";
                public static readonly string feature14 = "Feature14";
                public static readonly string feature15 = "Feature15";
                public static readonly string feature16 = "Feature16";
                public static readonly string feature17 = "Feature17";
                public static readonly string passOn = "PassOn";
                public static readonly string sounderOff = "SounderOff";
                public static readonly string entryDelay = "EntryDelay";
                public static readonly string passToggle = "PassToggle";
                public static readonly string statusRelay = "StatusRelay";
                public static readonly string disableUnit = "DisableUnit";
                public static readonly string commMode = "CommMode";
                public static readonly string forceUnlock = "ForceUnlock";
                public static readonly string forceLock = "ForceLock";
                public static readonly string doorbell = "Doorbell";
                public static readonly string entrySound = "EntrySound";
                public static readonly string ajarSound = "AjarSound";
                public static readonly string doorNo = "DoorNo";
                public static readonly string G2Pass = "G2Pass";
                public static readonly string G23Pass = "G23Pass";
                public static readonly string dayLight = "DayLight";
                public static readonly string lockBit = "LockBit";
                /// <summary>
                /// LogMaxSize here and MaxLogLength further down are two distinct columns, so
                /// reading one in place of the other returns different data.
                /// </summary>
                public static readonly string logMaxSize = "LogMaxSize";
                public static readonly string groupMaster1 = "GroupMaster1";
                public static readonly string groupMaster2 = "GroupMaster2";
                public static readonly string groupMaster3 = "GroupMaster3";
                public static readonly string groupMaster4 = "GroupMaster4";
                public static readonly string sendDoor = "SendDoor";
                public static readonly string maxLogLength = "MaxLogLength";
                public static readonly string entPass = "EntPass";
                public static readonly string extPass = "ExtPass";
                public static readonly string prvEnbl = "PrvEnbl";
                public static readonly string PRVDur = "PRVDur";
                public static readonly string grp3Once = "Grp3Once";
                public static readonly string doorAjar = "DoorAjar";
                public static readonly string doorAjarDur = "DoorAjarDur";
                public static readonly string relayOnAjar = "RelayOnAjar";
                public static readonly string adjDST = "AdjDST";
                public static readonly string firmWareVer = "FirmWareVer";
                public static readonly string lockDown = "LockDown";
                public static readonly string DisableUsers = "DisableUsers";
                public static readonly string modelType = "ModelType";
            }
        }

        public static class Accounts
        {
            /// <summary>
            /// No filter: every account row comes back, each carrying the LockID that the per-lock
            /// queries take as {0}.
            /// </summary>
            public static readonly string selectAll = "select * from [Accounts]";
            public static class Columns
            {
                public static readonly string description = "Description";
                public static readonly string lockID = "LockID";
                public static readonly string serialNo = "SerialNo";
                /// <summary>
                /// ModelType appears in several tables; the DLM and NetworkDetail queries filter on
                /// it through {0}.
                /// </summary>
                public static readonly string modelType = "ModelType";
                //added for model specific 
                public static readonly string model = "Model";
            }
        }

        public static class DLM
        {
            /// <summary>
            /// {0} is an exclusive upper bound and ModelType 0 is excluded too: with {0} = 4, rows
            /// with ModelType 1, 2 or 3 come back while 0 and 4 do not. Sorting by DLMID, then
            /// DoorNo, keeps each DLMID's rows together in ascending door order.
            /// </summary>
            public static readonly string selectAll = "select * from [DLM] where ModelType > 0 and ModelType < {0} order by DLMID, DoorNo";
            public static class Columns
            {
                public static readonly string DLMID = "DLMID";
                public static readonly string command = "Command";
                public static readonly string enabled = "Enabled";
                public static readonly string doorNo = "DoorNo";
            }
        }

        /// <summary>
        /// Reads the table named Network; the class name differs from the table name.
        /// </summary>
        public static class NetworkDetail
        {
            /// <summary>
            /// A row passes if its ModelType is at least {0} or its DoorNo is positive: with {0} =
            /// 4, ModelType 5 with DoorNo 0 passes, ModelType 2 with DoorNo 3 passes, and ModelType
            /// 2 with DoorNo 0 is dropped. Results come sorted by ConfigNo.
            /// </summary>
            public static readonly string selectAll = "select * from [Network] where ModelType >= {0} or DoorNo > 0 order by ConfigNo";
            public static class Columns
            {
                public static readonly string doorNo = "DoorNo";
                public static readonly string configNo = "ConfigNo";
                public static readonly string command = "Command";
                public static readonly string enabled = "Enabled";
                public static readonly string status = "Status";
                public static readonly string serialNo = "SerialNo";
            }
        }

        public static class Schedules
        {
            /// <summary>
            /// Trims both ends before Len, so an Event of only spaces counts as empty: two spaces
            /// trim to an empty string of length 0 and the row is skipped, while ' A ' trims to 'A'
            /// and is kept.
            /// </summary>
            public static readonly string selectAll = "select * from [Schedules] where LockID = {0} and len(rtrim(ltrim([Event])))> 0";
            public static class Columns
            {
                public static readonly string eventNo = "EventNo";
                public static readonly string description = "Description";
                public static readonly string ID = "ID";
                /// <summary>
                /// Capitalised for the same reason as in EventLog: lowercase event is a C# keyword.
                /// </summary>
                public static readonly string Event = "Event";
                public static readonly string Tzone = "Tzone";
            }
        }

        public static class TimeZone
        {
            /// <summary>
            /// Ordered by ZoneID, so rows of one zone arrive together, zones in ascending order.
            /// </summary>
            public static readonly string selectAll = "select * from [TimeZone] order by ZoneID";
            public static class Columns
            {
                public static readonly string zoneID = "ZoneID";
                public static readonly string day = "Day";
                public static readonly string start = "Start";
                public static readonly string end = "End";
                public static readonly string month = "Month";
                public static readonly string dayofMonth = "DayofMonth";
                public static readonly string status = "Status";
                public static readonly string dayNo = "DayNo";
            }
        }

        public static class NetworkLock
        {
            /// <summary>
            /// {0} sits inside single quotes, so the argument is compared as text and must be
            /// passed without its own quotes; the Gateway table has a MACAddress column of the same
            /// name.
            /// </summary>
            public static readonly string selectAll = "select * from [NetworkLock] where MACAddress = '{0}'";
            public static class Columns
            {
                public static readonly string serialNo = "SerialNo";
                public static readonly string lockID = "LockID";
                public static readonly string GWDescription = "GWDescription";
                public static readonly string lastUpdate = "LastUpdate";
                public static readonly string MACAddress = "MACAddress";
                public static readonly string IPAddress = "IPAddress";
                public static readonly string assigned = "Assigned";
                public static readonly string lckAddress = "LckAddress";
                public static readonly string lckFWMaj = "LckFWMaj";
                public static readonly string lckFWMin = "LckFWMin";
                public static readonly string model = "Model";
                public static readonly string lockType = "LockType";
                public static readonly string passage = "Passage";
                public static readonly string lowBattery = "LowBattery";
                public static readonly string lockDown = "LockDown";
                public static readonly string commFail = "CommFail";
                public static readonly string RSSI = "RSSI";
                public static readonly string GWRSSI = "GWRSSI";
                public static readonly string EMGPass = "EMGPass";
            }
        }

        /// <summary>
        /// No filter: every Gateway row comes back.
        /// </summary>
        public static class Gateway
        {
            public static readonly string selectAll = "select * from [Gateway]";
            public static class Columns
            {
                public static readonly string MACAddress = "MACAddress";
                public static readonly string useDHCP = "UseDHCP";
                public static readonly string lstCommStat = "LstCommStat";
                public static readonly string IPAddress = "IPAddress";
                public static readonly string subNetMask = "SubNetMask";
                public static readonly string gatewayAddress = "GatewayAddress";
                /// <summary>
                /// Field and column string are spelled differently; the string WierlessMode is the
                /// key that is looked up, so it has to match the column exactly as the table spells
                /// it.
                /// </summary>
                public static readonly string wirelessMode = "WierlessMode";
                public static readonly string SSID = "SSID";
                public static readonly string networkType = "NetworkType";
                public static readonly string WiFiChannelNo = "WiFiChannelNo";
                public static readonly string securityType = "SecurityType";
                public static readonly string authentication = "Authentication";
                public static readonly string encryption = "Encryption";
                public static readonly string keyType = "KeyType";
                public static readonly string key1 = "Key1";
                public static readonly string GWFWMaj = "GWFWMaj";
                public static readonly string GWFWMin = "GWFWMin";
                public static readonly string DHCPName = "DHCPName";
                public static readonly string GWRFChan = "GWRFChan";
                public static readonly string syncWordUP = "SyncWordUP";
                public static readonly string syncWordLW = "SyncWordLW";
                public static readonly string group = "Group";
                public static readonly string GWStatus = "GWStatus";
                public static readonly string lastUpdate = "LastUpdate";
                public static readonly string GWDescription = "GWDescription";
            }
        }

        /// <summary>
        /// Same table name, Users, as AcctList.Users but a different column set, so which Columns
        /// class fits depends on the database file the query runs against.
        /// </summary>
        public static class Users
        {
            public static readonly string selectAll = "select * from [Users]";
            public static class Columns
            {
                /// <summary>
                /// User and UserID are two separate columns of this table.
                /// </summary>
                public static readonly string user = "User";
                public static readonly string userID = "UserID";
                public static readonly string code = "Code";
                public static readonly string rawCardData = "RawCardData";
                public static readonly string proxType = "ProxType";
                public static readonly string proxLength = "ProxLength";
                public static readonly string userEnabled = "UserEnabled";
                public static readonly string userInLock = "UserInLock";
                public static readonly string firstName = "FirstName";
                public static readonly string lastName = "LastName";
                public static readonly string address = "Address";
                public static readonly string city = "City";
                public static readonly string state = "State";
                public static readonly string zip = "Zip";
                public static readonly string social = "Social";
                public static readonly string phone = "Phone";
                public static readonly string comments = "Comments";
                public static readonly string cardType = "CardType";
                public static readonly string facility = "Facility";
                public static readonly string cardCode = "CardCode";
                public static readonly string cardID = "CardID";
                public static readonly string lockDown = "LockDown";
            }
        }
    }
    #endregion

    #region database444
    /// <summary>
    /// Holds the Index table, whose Version column drives the version check, and a Users table
    /// whose columns use short names such as DESC, FName, UName and PWD.
    /// </summary>
    public static class AcctList
    {
        public static class Index
        {
            /// <summary>
            /// Index is a reserved word in Jet SQL, hence the square brackets around the table
            /// name.
            /// </summary>
            public static readonly string selectAll = "select * from [Index]";
            public static class Columns
            {
                /// <summary>
                /// This is the column DataManager.checkDatabaseVersion filters with Version like
                /// '4.%'.
                /// </summary>
                public static readonly string version = "Version";
                public static readonly string file = "File";
                public static readonly string description = "Description";
                /// <summary>
                /// The field securityKey maps to the shorter column name SecKey.
                /// </summary>
                public static readonly string securityKey = "SecKey";
            }
        }

        public static class Users
        {
            public static string selectAll = "select * from [Users]";
            public static class Columns
            {
                public static readonly string id = "ID";
                /// <summary>
                /// DESC is also an SQL keyword, so it needs brackets when written into a query; as
                /// a DataRow key it is used as is.
                /// </summary>
                public static readonly string description = "DESC";
                public static readonly string firstName = "FName";
                public static readonly string userName = "UName";
                public static readonly string password = "PWD";
                public static readonly string userLevel = "UserLevel";
                public static readonly string userEnabled = "UserEnabled";
            }
        }
    }
    #endregion
}
