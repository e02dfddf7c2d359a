/*
 * Names the tables a refresh event can target, with implicit values from Account at 0 to Expander
 * at 20. ScheduleHelper raises ScheduleView after saving schedule views.
 */
namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Refresh table
    /// </summary>
    public enum RefreshTable
    {
        Account = 0,
        GlobalUser,
        LockUser,
        LockProfile,
        Schedule,
        ScheduleView,
        Users,
        Gateway,
        EventLog,
        Feature,
        NetworkLock,
        FeatureReceive,
        GlobalUserReceive,
        Network,
        NetworkDetail,
        CardFormat,
        OperatorPrivilege,
        GatewayGroup,
        GatewayGroupDesc,
        EmergencyGatewayCommand,
        Expander
    }
}
