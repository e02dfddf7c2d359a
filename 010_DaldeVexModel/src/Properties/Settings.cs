using System.Configuration;

namespace DaldeVex.Model.Properties
{
    /// <summary>
    /// User settings read by the common library (audit and debug logging) and the reports.
    /// </summary>
    public sealed partial class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsDBAuditEnable
        {
            get { return (bool)this["IsDBAuditEnable"]; }
            set { this["IsDBAuditEnable"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsDebugLogEnable
        {
            get { return (bool)this["IsDebugLogEnable"]; }
            set { this["IsDebugLogEnable"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowCode
        {
            get { return (bool)this["ShowCode"]; }
            set { this["ShowCode"] = value; }
        }
    }
}
