using System;

namespace DaldeVex.Model
{
    /// <summary>
    /// Day numbers of time-zone details and lock schedules: 1 (Sunday) to 7 (Saturday), and 10
    /// for every day.
    /// </summary>
    public static class Days
    {
        private const int all = 10;

        public static string getDayString(int dayNo)
        {
            if (dayNo == all)
                return "All";
            if (dayNo >= 1 && dayNo <= 7)
                return ((DayOfWeek)(dayNo - 1)).ToString();
            return string.Empty;
        }

        /// <summary>
        /// The inverse of getDayString; 0 for a text that names no day.
        /// </summary>
        public static int getDayNo(string day)
        {
            if (day == "All")
                return all;
            DayOfWeek dayOfWeek;
            if (Enum.TryParse(day, out dayOfWeek) && Enum.IsDefined(typeof(DayOfWeek), dayOfWeek))
                return (int)dayOfWeek + 1;
            return 0;
        }
    }
}
