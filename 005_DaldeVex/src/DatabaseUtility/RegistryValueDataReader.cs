using Microsoft.Win32;

namespace DaldeVex.DatabaseUtility
{
    /// <summary>
    /// Reads a multi-string registry value in the 64-bit (Wow64) or 32-bit (Wow6432) view of the
    /// registry, whatever the bitness of the process.
    /// </summary>
    public class RegistryValueDataReader
    {
        /// <summary>
        /// An absent key or value gives an empty array.
        /// </summary>
        public string[] ReadRegistryValueData(RegistryHive hive, RegistryKey key, string subKey, string valueName)
        {
            var view = hive == RegistryHive.Wow6432 ? RegistryView.Registry32 : RegistryView.Registry64;
            var root = key.Name == Registry.CurrentUser.Name ? Microsoft.Win32.RegistryHive.CurrentUser : Microsoft.Win32.RegistryHive.LocalMachine;
            using (var baseKey = RegistryKey.OpenBaseKey(root, view))
            using (var valueKey = baseKey.OpenSubKey(subKey))
            {
                return (valueKey == null ? null : valueKey.GetValue(valueName) as string[]) ?? new string[0];
            }
        }
    }
}
