/*
 * Lists gateway states numbered 0 to 9. The last four members are aliases that share those
 * numbers, so Success equals configured, 1, and ProgramError equals ConfigurationFailed, 6.
 */
namespace DaldeVex.Model
{
    public enum GatewayCondtions
    {
        configuredUnreachable = 0,
        configured = 1,
        newlyFound = 2,
        SecurityMismatch = 3,
        Reachable = 4,
        Unreachable = 5,
        ConfigurationFailed = 6,
        notFound = 7,
        NotConfigured = 8,
        Ping = 9,
        // Names the gateway commands use.
        Success = configured,
        IncorrectKey = SecurityMismatch,
        NotAssigned = newlyFound,
        ProgramError = ConfigurationFailed
    }
}
