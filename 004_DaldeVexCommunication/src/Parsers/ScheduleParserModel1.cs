/*
 * Parses schedule pages for a lock profile using the inherited parser, overriding only validation
 * to require at least 1500 characters.
 */
using DaldeVex.Common;
using DaldeVex.Model;


namespace DaldeVex.Communication.Parsers
{
    public class ScheduleParserModel1 : ScheduleParserModel2
    {
        public ScheduleParserModel1(LockProfile lockProfile, string schedulePages)
            : base(lockProfile, schedulePages)
        {
        }

        protected override bool validate()
        {
            // Length exactly 1500 passes; a null schedulePages throws here.
            return schedulePages.Length >= 1500;
        }
    }
}
