namespace DaldeVex.Model
{
    /// <summary>
    /// Day intervals.
    /// </summary>
    public enum DayInterval
    {       
        /// <summary>
        /// Each value is a count of days. monthly is fixed at 30.
        /// </summary>
        daily = 1,
        weekly = 7,
        biweekly = 14,
        monthly = 30
    }
}
