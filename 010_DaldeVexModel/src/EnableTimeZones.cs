/*
 * Chooses the weekdays that time zones are enabled on, numbered from 0 for none to 5.
 */
namespace DaldeVex.Model
{
    /// <summary>
    /// Enable time zones
    /// </summary>
    public enum EnableTimeZones
    {
        disableAll = 0,
        enableAllWeek = 1,
        enableMonToFri = 2,
        enableMonWedFri = 3,
        enableSatSun = 4,
        enableTuesThurs = 5
    }
}
