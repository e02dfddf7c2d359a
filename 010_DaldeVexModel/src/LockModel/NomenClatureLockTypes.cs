/*
 * Keeps one shared, process-wide table that maps lock display names and generic names to numeric
 * lock types, and lets callers look a name up in it. The static constructor creates the single
 * instance and fills it through genereateLockList before any static member is used, so
 * NomenClatureLocks, GetLockType and IsNomenclatureLock see a table that is already filled. Both
 * lookups scan the list in insertion order and compare the given string exactly against
 * DisplayName and GenericName. A generic name shared by a whole group therefore resolves to that
 * group's first entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Derives from List&lt;NomenClatureLock&gt;, so the shared instance exposes every list member,
    /// including Add, Remove and Clear. A change made through NomenClatureLocks is seen by every
    /// later lookup in the process. Instances built with the implicit public parameterless
    /// constructor start empty, because only the static constructor calls genereateLockList.
    /// </summary>
    public class NomenClatureLockTypes : List<NomenClatureLock>
    {

        #region ATTRIBUTE

        #region Static

        /// <summary>
        /// Holds the single filled table. It is assigned only in the static constructor and read
        /// through NomenClatureLocks.
        /// </summary>
        static NomenClatureLockTypes _nomenClatureLocks;

        #endregion Static

        #endregion ATTRIBUTE

        #region PROPERTY

        #region public

        /// <summary>
        /// List of Lock types.
        /// </summary>
        public static NomenClatureLockTypes NomenClatureLocks
        {
            // Returns the same instance on every call, not a copy, so callers share both the list
            // and the NomenClatureLock objects inside it.
            get { return _nomenClatureLocks; }
        }

        #endregion public

        #endregion PROPERTY

        #region CONSTRUCTOR

        /// <summary>
        /// Static constructor.
        /// </summary>
        static NomenClatureLockTypes()
        {
            // The CLR runs this static constructor once, before the first access to any static
            // member of the type, so the table is built on first use and only once, even with
            // several threads.
            _nomenClatureLocks = new NomenClatureLockTypes();
            // Fills the new instance in place, and until this returns the list is empty. Nothing
            // else in this type calls genereateLockList.
            _nomenClatureLocks.genereateLockList();
        }

        #endregion CONSTRUCTOR

        #region METHOD

        #region private

        /// <summary>
        /// Generates the Lock types list.
        /// </summary>
        private void genereateLockList()
        {
            // Entries come in groups that share one LockType and one GenericName. Each DisplayName
            // joins the prefix with one style letter and one trailing character taken from the
            // generic name: N95 with J, T, M and 9, 0 gives N95J0, N95J9, N95T0, N95T9, N95M0 and
            // N95M9. The backslashes are escaped in the literals, so the stored generic name holds
            // single backslashes, and a caller must pass it the same way to match.
            this.Add(new NomenClatureLock() { LockType = 36, GenericName = "N95-J\\T\\M-9\\0", DisplayName = "N95J0" });
            this.Add(new NomenClatureLock() { LockType = 36, GenericName = "N95-J\\T\\M-9\\0", DisplayName = "N95J9" });
            this.Add(new NomenClatureLock() { LockType = 36, GenericName = "N95-J\\T\\M-9\\0", DisplayName = "N95T0" });
            this.Add(new NomenClatureLock() { LockType = 36, GenericName = "N95-J\\T\\M-9\\0", DisplayName = "N95T9" });
            this.Add(new NomenClatureLock() { LockType = 36, GenericName = "N95-J\\T\\M-9\\0", DisplayName = "N95M0" });
            this.Add(new NomenClatureLock() { LockType = 36, GenericName = "N95-J\\T\\M-9\\0", DisplayName = "N95M9" });

            // Type 37 repeats group 36 with the N90 prefix. Throughout the table each N95 group
            // takes an even LockType and the N90 group after it the next odd one.
            this.Add(new NomenClatureLock() { LockType = 37, GenericName = "N90-J\\T\\M-9\\0", DisplayName = "N90J0" });
            this.Add(new NomenClatureLock() { LockType = 37, GenericName = "N90-J\\T\\M-9\\0", DisplayName = "N90J9" });
            this.Add(new NomenClatureLock() { LockType = 37, GenericName = "N90-J\\T\\M-9\\0", DisplayName = "N90T0" });
            this.Add(new NomenClatureLock() { LockType = 37, GenericName = "N90-J\\T\\M-9\\0", DisplayName = "N90T9" });
            this.Add(new NomenClatureLock() { LockType = 37, GenericName = "N90-J\\T\\M-9\\0", DisplayName = "N90M0" });
            this.Add(new NomenClatureLock() { LockType = 37, GenericName = "N90-J\\T\\M-9\\0", DisplayName = "N90M9" });

            // Types 38 and 39 use trailing characters 7 and 8. These two also appear as
            // DisplayText codes in NomenClatureReaderType.
            this.Add(new NomenClatureLock() { LockType = 38, GenericName = "N95-J\\T\\M-7\\8", DisplayName = "N95J7" });
            this.Add(new NomenClatureLock() { LockType = 38, GenericName = "N95-J\\T\\M-7\\8", DisplayName = "N95J8" });
            this.Add(new NomenClatureLock() { LockType = 38, GenericName = "N95-J\\T\\M-7\\8", DisplayName = "N95T7" });
            this.Add(new NomenClatureLock() { LockType = 38, GenericName = "N95-J\\T\\M-7\\8", DisplayName = "N95T8" });
            this.Add(new NomenClatureLock() { LockType = 38, GenericName = "N95-J\\T\\M-7\\8", DisplayName = "N95M7" });
            this.Add(new NomenClatureLock() { LockType = 38, GenericName = "N95-J\\T\\M-7\\8", DisplayName = "N95M8" });

            this.Add(new NomenClatureLock() { LockType = 39, GenericName = "N90-J\\T\\M-7\\8", DisplayName = "N90J7" });
            this.Add(new NomenClatureLock() { LockType = 39, GenericName = "N90-J\\T\\M-7\\8", DisplayName = "N90J8" });
            this.Add(new NomenClatureLock() { LockType = 39, GenericName = "N90-J\\T\\M-7\\8", DisplayName = "N90T7" });
            this.Add(new NomenClatureLock() { LockType = 39, GenericName = "N90-J\\T\\M-7\\8", DisplayName = "N90T8" });
            this.Add(new NomenClatureLock() { LockType = 39, GenericName = "N90-J\\T\\M-7\\8", DisplayName = "N90M7" });
            this.Add(new NomenClatureLock() { LockType = 39, GenericName = "N90-J\\T\\M-7\\8", DisplayName = "N90M8" });

            // Types 40 and 41 cover trailing characters 1 and 2 for the J, T and M style letters.
            this.Add(new NomenClatureLock() { LockType = 40, GenericName = "N95-J\\T\\M-1\\2", DisplayName = "N95J1" });
            this.Add(new NomenClatureLock() { LockType = 40, GenericName = "N95-J\\T\\M-1\\2", DisplayName = "N95J2" });
            this.Add(new NomenClatureLock() { LockType = 40, GenericName = "N95-J\\T\\M-1\\2", DisplayName = "N95T1" });
            this.Add(new NomenClatureLock() { LockType = 40, GenericName = "N95-J\\T\\M-1\\2", DisplayName = "N95T2" });
            this.Add(new NomenClatureLock() { LockType = 40, GenericName = "N95-J\\T\\M-1\\2", DisplayName = "N95M1" });
            this.Add(new NomenClatureLock() { LockType = 40, GenericName = "N95-J\\T\\M-1\\2", DisplayName = "N95M2" });

            this.Add(new NomenClatureLock() { LockType = 41, GenericName = "N90-J\\T\\M-1\\2", DisplayName = "N90J1" });
            this.Add(new NomenClatureLock() { LockType = 41, GenericName = "N90-J\\T\\M-1\\2", DisplayName = "N90J2" });
            this.Add(new NomenClatureLock() { LockType = 41, GenericName = "N90-J\\T\\M-1\\2", DisplayName = "N90T1" });
            this.Add(new NomenClatureLock() { LockType = 41, GenericName = "N90-J\\T\\M-1\\2", DisplayName = "N90T2" });
            this.Add(new NomenClatureLock() { LockType = 41, GenericName = "N90-J\\T\\M-1\\2", DisplayName = "N90M1" });
            this.Add(new NomenClatureLock() { LockType = 41, GenericName = "N90-J\\T\\M-1\\2", DisplayName = "N90M2" });

            // Types 42 and 43 use letters A and B as the trailing character, so display names such
            // as N95JA end in a letter rather than a digit.
            this.Add(new NomenClatureLock() { LockType = 42, GenericName = "N95-J\\T\\M-A\\B", DisplayName = "N95JA" });
            this.Add(new NomenClatureLock() { LockType = 42, GenericName = "N95-J\\T\\M-A\\B", DisplayName = "N95JB" });
            this.Add(new NomenClatureLock() { LockType = 42, GenericName = "N95-J\\T\\M-A\\B", DisplayName = "N95TA" });
            this.Add(new NomenClatureLock() { LockType = 42, GenericName = "N95-J\\T\\M-A\\B", DisplayName = "N95TB" });
            this.Add(new NomenClatureLock() { LockType = 42, GenericName = "N95-J\\T\\M-A\\B", DisplayName = "N95MA" });
            this.Add(new NomenClatureLock() { LockType = 42, GenericName = "N95-J\\T\\M-A\\B", DisplayName = "N95MB" });

            this.Add(new NomenClatureLock() { LockType = 43, GenericName = "N90-J\\T\\M-A\\B", DisplayName = "N90JA" });
            this.Add(new NomenClatureLock() { LockType = 43, GenericName = "N90-J\\T\\M-A\\B", DisplayName = "N90JB" });
            this.Add(new NomenClatureLock() { LockType = 43, GenericName = "N90-J\\T\\M-A\\B", DisplayName = "N90TA" });
            this.Add(new NomenClatureLock() { LockType = 43, GenericName = "N90-J\\T\\M-A\\B", DisplayName = "N90TB" });
            this.Add(new NomenClatureLock() { LockType = 43, GenericName = "N90-J\\T\\M-A\\B", DisplayName = "N90MA" });
            this.Add(new NomenClatureLock() { LockType = 43, GenericName = "N90-J\\T\\M-A\\B", DisplayName = "N90MB" });

            // Types 44 and 45 close the J\T\M series with trailing characters 3 and 4.
            this.Add(new NomenClatureLock() { LockType = 44, GenericName = "N95-J\\T\\M-3\\4", DisplayName = "N95J3" });
            this.Add(new NomenClatureLock() { LockType = 44, GenericName = "N95-J\\T\\M-3\\4", DisplayName = "N95J4" });
            this.Add(new NomenClatureLock() { LockType = 44, GenericName = "N95-J\\T\\M-3\\4", DisplayName = "N95T3" });
            this.Add(new NomenClatureLock() { LockType = 44, GenericName = "N95-J\\T\\M-3\\4", DisplayName = "N95T4" });
            this.Add(new NomenClatureLock() { LockType = 44, GenericName = "N95-J\\T\\M-3\\4", DisplayName = "N95M3" });
            this.Add(new NomenClatureLock() { LockType = 44, GenericName = "N95-J\\T\\M-3\\4", DisplayName = "N95M4" });

            this.Add(new NomenClatureLock() { LockType = 45, GenericName = "N90-J\\T\\M-3\\4", DisplayName = "N90J3" });
            this.Add(new NomenClatureLock() { LockType = 45, GenericName = "N90-J\\T\\M-3\\4", DisplayName = "N90J4" });
            this.Add(new NomenClatureLock() { LockType = 45, GenericName = "N90-J\\T\\M-3\\4", DisplayName = "N90T3" });
            this.Add(new NomenClatureLock() { LockType = 45, GenericName = "N90-J\\T\\M-3\\4", DisplayName = "N90T4" });
            this.Add(new NomenClatureLock() { LockType = 45, GenericName = "N90-J\\T\\M-3\\4", DisplayName = "N90M3" });
            this.Add(new NomenClatureLock() { LockType = 45, GenericName = "N90-J\\T\\M-3\\4", DisplayName = "N90M4" });

            // From type 46 on, the style letters switch to I, S and L, with the same trailing
            // pairs in the same order as the J\T\M series: 9\0 at 46 and 47, then 7\8 at 48 and
            // 49.
            this.Add(new NomenClatureLock() { LockType = 46, GenericName = "N95-I\\S\\L-9\\0", DisplayName = "N95I0" });
            this.Add(new NomenClatureLock() { LockType = 46, GenericName = "N95-I\\S\\L-9\\0", DisplayName = "N95I9" });
            this.Add(new NomenClatureLock() { LockType = 46, GenericName = "N95-I\\S\\L-9\\0", DisplayName = "N95S0" });
            this.Add(new NomenClatureLock() { LockType = 46, GenericName = "N95-I\\S\\L-9\\0", DisplayName = "N95S9" });
            this.Add(new NomenClatureLock() { LockType = 46, GenericName = "N95-I\\S\\L-9\\0", DisplayName = "N95L0" });
            this.Add(new NomenClatureLock() { LockType = 46, GenericName = "N95-I\\S\\L-9\\0", DisplayName = "N95L9" });

            this.Add(new NomenClatureLock() { LockType = 47, GenericName = "N90-I\\S\\L-9\\0", DisplayName = "N90I0" });
            this.Add(new NomenClatureLock() { LockType = 47, GenericName = "N90-I\\S\\L-9\\0", DisplayName = "N90I9" });
            this.Add(new NomenClatureLock() { LockType = 47, GenericName = "N90-I\\S\\L-9\\0", DisplayName = "N90S0" });
            this.Add(new NomenClatureLock() { LockType = 47, GenericName = "N90-I\\S\\L-9\\0", DisplayName = "N90S9" });
            this.Add(new NomenClatureLock() { LockType = 47, GenericName = "N90-I\\S\\L-9\\0", DisplayName = "N90L0" });
            this.Add(new NomenClatureLock() { LockType = 47, GenericName = "N90-I\\S\\L-9\\0", DisplayName = "N90L9" });

            this.Add(new NomenClatureLock() { LockType = 48, GenericName = "N95-I\\S\\L-7\\8", DisplayName = "N95I7" });
            this.Add(new NomenClatureLock() { LockType = 48, GenericName = "N95-I\\S\\L-7\\8", DisplayName = "N95I8" });
            this.Add(new NomenClatureLock() { LockType = 48, GenericName = "N95-I\\S\\L-7\\8", DisplayName = "N95S7" });
            this.Add(new NomenClatureLock() { LockType = 48, GenericName = "N95-I\\S\\L-7\\8", DisplayName = "N95S8" });
            this.Add(new NomenClatureLock() { LockType = 48, GenericName = "N95-I\\S\\L-7\\8", DisplayName = "N95L7" });
            this.Add(new NomenClatureLock() { LockType = 48, GenericName = "N95-I\\S\\L-7\\8", DisplayName = "N95L8" });

            this.Add(new NomenClatureLock() { LockType = 49, GenericName = "N90-I\\S\\L-7\\8", DisplayName = "N90I7" });
            this.Add(new NomenClatureLock() { LockType = 49, GenericName = "N90-I\\S\\L-7\\8", DisplayName = "N90I8" });
            this.Add(new NomenClatureLock() { LockType = 49, GenericName = "N90-I\\S\\L-7\\8", DisplayName = "N90S7" });
            this.Add(new NomenClatureLock() { LockType = 49, GenericName = "N90-I\\S\\L-7\\8", DisplayName = "N90S8" });
            this.Add(new NomenClatureLock() { LockType = 49, GenericName = "N90-I\\S\\L-7\\8", DisplayName = "N90L7" });
            this.Add(new NomenClatureLock() { LockType = 49, GenericName = "N90-I\\S\\L-7\\8", DisplayName = "N90L8" });

            // LockType jumps from 49 to 74 here. Groups 74 and 75 hold seven entries instead of
            // six. The extra first entry, N9500 or N9000, has no style letter, yet a lookup of it
            // still returns type 74 or 75 with this group's generic name.
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N9500" });
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N95I1" });
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N95I2" });
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N95S1" });
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N95S2" });
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N95L1" });
            this.Add(new NomenClatureLock() { LockType = 74, GenericName = "N95-I\\S\\L-1\\2", DisplayName = "N95L2" });

            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N9000" });
            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N90I1" });
            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N90I2" });
            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N90S1" });
            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N90S2" });
            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N90L1" });
            this.Add(new NomenClatureLock() { LockType = 75, GenericName = "N90-I\\S\\L-1\\2", DisplayName = "N90L2" });

            // Types 76 and 77 use A and B in the I\S\L series, giving names such as N95IA and
            // N90LB.
            this.Add(new NomenClatureLock() { LockType = 76, GenericName = "N95-I\\S\\L-A\\B", DisplayName = "N95IA" });
            this.Add(new NomenClatureLock() { LockType = 76, GenericName = "N95-I\\S\\L-A\\B", DisplayName = "N95IB" });
            this.Add(new NomenClatureLock() { LockType = 76, GenericName = "N95-I\\S\\L-A\\B", DisplayName = "N95SA" });
            this.Add(new NomenClatureLock() { LockType = 76, GenericName = "N95-I\\S\\L-A\\B", DisplayName = "N95SB" });
            this.Add(new NomenClatureLock() { LockType = 76, GenericName = "N95-I\\S\\L-A\\B", DisplayName = "N95LA" });
            this.Add(new NomenClatureLock() { LockType = 76, GenericName = "N95-I\\S\\L-A\\B", DisplayName = "N95LB" });

            this.Add(new NomenClatureLock() { LockType = 77, GenericName = "N90-I\\S\\L-A\\B", DisplayName = "N90IA" });
            this.Add(new NomenClatureLock() { LockType = 77, GenericName = "N90-I\\S\\L-A\\B", DisplayName = "N90IB" });
            this.Add(new NomenClatureLock() { LockType = 77, GenericName = "N90-I\\S\\L-A\\B", DisplayName = "N90SA" });
            this.Add(new NomenClatureLock() { LockType = 77, GenericName = "N90-I\\S\\L-A\\B", DisplayName = "N90SB" });
            this.Add(new NomenClatureLock() { LockType = 77, GenericName = "N90-I\\S\\L-A\\B", DisplayName = "N90LA" });
            this.Add(new NomenClatureLock() { LockType = 77, GenericName = "N90-I\\S\\L-A\\B", DisplayName = "N90LB" });

            // The last pair, 78 and 79, ends the table with 3 and 4. A name outside all groups
            // gets null from GetLockType and false from IsNomenclatureLock.
            this.Add(new NomenClatureLock() { LockType = 78, GenericName = "N95-I\\S\\L-3\\4", DisplayName = "N95I3" });
            this.Add(new NomenClatureLock() { LockType = 78, GenericName = "N95-I\\S\\L-3\\4", DisplayName = "N95I4" });
            this.Add(new NomenClatureLock() { LockType = 78, GenericName = "N95-I\\S\\L-3\\4", DisplayName = "N95S3" });
            this.Add(new NomenClatureLock() { LockType = 78, GenericName = "N95-I\\S\\L-3\\4", DisplayName = "N95S4" });
            this.Add(new NomenClatureLock() { LockType = 78, GenericName = "N95-I\\S\\L-3\\4", DisplayName = "N95L3" });
            this.Add(new NomenClatureLock() { LockType = 78, GenericName = "N95-I\\S\\L-3\\4", DisplayName = "N95L4" });

            this.Add(new NomenClatureLock() { LockType = 79, GenericName = "N90-I\\S\\L-3\\4", DisplayName = "N90I3" });
            this.Add(new NomenClatureLock() { LockType = 79, GenericName = "N90-I\\S\\L-3\\4", DisplayName = "N90I4" });
            this.Add(new NomenClatureLock() { LockType = 79, GenericName = "N90-I\\S\\L-3\\4", DisplayName = "N90S3" });
            this.Add(new NomenClatureLock() { LockType = 79, GenericName = "N90-I\\S\\L-3\\4", DisplayName = "N90S4" });
            this.Add(new NomenClatureLock() { LockType = 79, GenericName = "N90-I\\S\\L-3\\4", DisplayName = "N90L3" });
            this.Add(new NomenClatureLock() { LockType = 79, GenericName = "N90-I\\S\\L-3\\4", DisplayName = "N90L4" });
        }

        /// <summary>
        /// Searches and returns the lock type.
        /// </summary>
        /// <param name="name">Generic Name or Display Name</param>
        /// <returns>Lock type</returns>
        public static NomenClatureLock GetLockType(string name)
        {
            try
            {
                // FirstOrDefault walks the list in insertion order and stops at the first entry
                // whose DisplayName or GenericName equals name under ordinal, case-sensitive
                // comparison. For example, "N90-I\\S\\L-7\\8" as written in C# returns the N90I7
                // entry with LockType 49, while "n90i7" matches nothing. A null name matches no
                // entry, because every stored name is non-null.
                NomenClatureLock _lockType = NomenClatureLocks.FirstOrDefault(e => e.DisplayName == name || e.GenericName == name);

                // A match is the shared table object itself, so setting its properties changes the
                // table for every later caller.
                if(_lockType != null)
                {
                    return _lockType;
                }

                // With no match, callers get null and must check for it before reading LockType.
                return null;
            }
            catch
            {
                // Any exception raised inside the search is swallowed and reported the same way as
                // a miss, so a null result cannot tell the two apart.
                return null;
            }
        }

        /// <summary>
        /// Answers the same question as GetLockType(name) != null. Any also scans in order and
        /// stops at the first entry that matches either name exactly.
        /// </summary>
        public static bool IsNomenclatureLock(string name)
        {
            try
            {
                bool _status = NomenClatureLocks.Any(e => e.DisplayName == name || e.GenericName == name);

                return _status;
            }
            catch
            {
                // An exception during the scan yields false, the same answer as an unknown name.
                return false;
            }
        }
        #endregion private

        #endregion METHOD
    }
}
