namespace DaldeVex.Language {
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to In Passage.
        /// </summary>
        public static string InPassage {
            get {
                return ResourceManager.GetString("InPassage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passage command sent..
        /// </summary>
        public static string InPassageCommand {
            get {
                return ResourceManager.GetString("InPassageCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid data received..
        /// </summary>
        public static string InvalidData {
            get {
                return ResourceManager.GetString("InvalidData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is missing.
        /// </summary>
        public static string IsMissing {
            get {
                return ResourceManager.GetString("IsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked.
        /// </summary>
        public static string Linked {
            get {
                return ResourceManager.GetString("Linked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading database configuration....
        /// </summary>
        public static string LoadingDatabaseConfiguration {
            get {
                return ResourceManager.GetString("LoadingDatabaseConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate command received..
        /// </summary>
        public static string LocateCommandReceived {
            get {
                return ResourceManager.GetString("LocateCommandReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Communication Error.
        /// </summary>
        public static string LockCommError {
            get {
                return ResourceManager.GetString("LockCommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Configuration Error.
        /// </summary>
        public static string LockConfigError {
            get {
                return ResourceManager.GetString("LockConfigError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write the lock configuration table..
        /// </summary>
        public static string LockConfigTableWrittenFailed {
            get {
                return ResourceManager.GetString("LockConfigTableWrittenFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock configuration table written successfully..
        /// </summary>
        public static string LockConfigTableWrittenSuccess {
            get {
                return ResourceManager.GetString("LockConfigTableWrittenSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock discovery canceled.
        /// </summary>
        public static string LockDiscoveryCanceled {
            get {
                return ResourceManager.GetString("LockDiscoveryCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        public static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock: {0}  Version: {1}.
        /// </summary>
        public static string LockInformation {
            get {
                return ResourceManager.GetString("LockInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The lock is not verified..
        /// </summary>
        public static string LockIsNotVerified {
            get {
                return ResourceManager.GetString("LockIsNotVerified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} of {1} locks discovered.
        /// </summary>
        public static string LocksDiscoveredTarget {
            get {
                return ResourceManager.GetString("LocksDiscoveredTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} log records processed for {1}..
        /// </summary>
        public static string LogProcessMsg {
            get {
                return ResourceManager.GetString("LogProcessMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} log records processed for {1}, with checksum errors..
        /// </summary>
        public static string LogProcessMsgWithError {
            get {
                return ResourceManager.GetString("LogProcessMsgWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        public static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }
    }
}
