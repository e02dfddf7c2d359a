/*
 * Base for per-model lock commands. It holds model settings and encodes user and group IDs into
 * pairs of six-character page strings. Derived models implement the four public enable/disable
 * methods, usually by validating the ID and then calling the protected array-based overloads here.
 * Those overloads only decide the order of the two pages.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Packagers;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.CommandsModel
{
    public abstract class CommandModelBase
    {
        public bool needModded { get; protected set; }
        public int noSchedule { get; protected set; }
        public int usersPacketNo { get; protected set; }
        public int modelNo { get; protected set; }

        public CommandModelBase()
        {
            needModded = true;
            noSchedule = 494;
        }

        public abstract string[] getUserPgEnableUser(int? ID);
        public abstract string[] getUserPgDisableUser(int? ID);
        public abstract string[] getUserPgEnableGroup(int? ID);
        public abstract string[] getUserPgDisableGroup(int? ID);

        //common methods
        public virtual ScheduleParser getScheduleParser(LockProfile lockProfile, string schedulePages)
        {
            return new ScheduleParser(lockProfile, schedulePages);
        }

        /// <summary>
        /// Null counts as valid; otherwise IDs 1 to 300 pass. CommandModel6 overrides this with a
        /// larger bound.
        /// </summary>
        protected virtual bool validateUserID(int? userID)
        {
            if (userID != null && (userID <= 0 || userID > 300))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each page string is the page value followed by five zero characters.
        /// </summary>
        public string[] getUserPg(int first, int second)
        {
            return new string[] { new String(new char[] { (char)first, (char)0, (char)0, (char)0, (char)0, (char)0 }), new String(new char[] { (char)second, (char)0, (char)0, (char)0, (char)0, (char)0 }) };
        }

        /// <summary>
        /// Enable yields the page 2 string first and then the page 1 string, each carrying the two
        /// ID bytes. Disable below returns the same strings in the opposite order.
        /// </summary>
        protected string[] getUserPgEnableUser(int[] idPg)
        {
            return new string[] { new String(new char[] { (char)2, (char)idPg[0], (char)idPg[1], (char)0, (char)0, (char)0 }), new String(new char[] { (char)1, (char)idPg[0], (char)idPg[1], (char)0, (char)0, (char)0 }) };
        }

        protected string[] getUserPgDisableUser(int[] idPg)
        {
            return new string[] { new String(new char[] { (char)1, (char)idPg[0], (char)idPg[1], (char)0, (char)0, (char)0 }), new String(new char[] { (char)2, (char)idPg[0], (char)idPg[1], (char)0, (char)0, (char)0 }) };
        }

        /// <summary>
        /// Multiplying the bit mask by 16 moves it into the high nibble, so masks 1, 2, 4 and 8
        /// give 16, 32, 64 and 128. FF sits where a user ID's first byte would go.
        /// </summary>
        protected string[] getUserPgEnableGroup(int userRawData)
        {
            return new string[] { new String(new char[] { (char)2, (char)CommunicationConstants.FF, (char)(userRawData * 16), (char)0, (char)0, (char)0 }), new String(new char[] { (char)1, (char)CommunicationConstants.FF, (char)(userRawData * 16), (char)0, (char)0, (char)0 }) };
        }

        protected string[] getUserPgDisableGroup(int userRawData)
        {
            return new string[] { new String(new char[] { (char)1, (char)CommunicationConstants.FF, (char)(userRawData * 16), (char)0, (char)0, (char)0 }), new String(new char[] { (char)2, (char)CommunicationConstants.FF, (char)(userRawData * 16), (char)0, (char)0, (char)0 }) };
        }

        /// <summary>
        /// Each decimal digit becomes one hex nibble, with 0 written as B so that no nibble is
        /// zero. For 12, "0012" becomes "BB12", giving bytes 0xBB and 0x12. Null is treated as 0
        /// and gives 0xBB, 0xBB. Only the first four characters are read, so IDs above 9999 lose
        /// their trailing digits.
        /// </summary>
        protected virtual int[] getIdPg(int? ID)
        {
            if (ID == null)
            {
                ID = 0;
            }
            string rawID = ID.ToString().PadLeft(4, '0').Replace('0', 'B');
            return new int[] { Convert.ToInt32(rawID.Substring(0, 2), 16), Convert.ToInt32(rawID.Substring(2, 2), 16) };
        }

        /// <summary>
        /// Works like getIdPg but on three digits. The 0 nibble is appended after the replacement,
        /// so it stays 0: 12 becomes "B12" and then "B120", giving 0xB1 and 0x20.
        /// </summary>
        protected int[] getIdPgOld(int? ID)
        {
            if (ID == null)
            {
                ID = 0;
            }
            string rawID = ID.ToString().PadLeft(3, '0').Replace('0', 'B').PadRight(4, '0');
            return new int[] { Convert.ToInt32(rawID.Substring(0, 2), 16), Convert.ToInt32(rawID.Substring(2, 2), 16) };
        }
    }
}
