/*
 * Declares a two-member enumeration, with no logic or state of its own.
 */
namespace DaldeVex.DatabaseUtility
{
    public enum RegistryHive
    {
        /// <summary>
        /// No values are assigned, so this is 0 and Wow6432 is 1.
        /// </summary>
        Wow64,
        Wow6432
    };
}
