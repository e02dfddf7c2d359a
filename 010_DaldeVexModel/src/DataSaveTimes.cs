namespace DaldeVex.Model
{
    /// <summary>
    /// Data save times
    /// </summary>
    public enum DataSaveTimes
    {       
        /// <summary>
        /// Values step by 32, not 1. Keep them as they are.
        /// </summary>
        forever = 0,
        day1 = 32,
        days7 = 64,
        days40 = 96
    }
}
