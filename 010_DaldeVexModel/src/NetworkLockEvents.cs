/*
 * Numbers the events a network lock can schedule or report, 0 to 39, followed by aliases that
 * reuse earlier values under other names. Values are not in declaration order: the open-window
 * events take 7 to 9, their close-window pairs take 10 to 12, and 13 to 16 are unused.
 */
namespace DaldeVex.Model
{
    public enum NetworkLockEvents
    {
        Empty = 0,
        Unlock = 1,
        Lock = 2,
        DisableGroup = 3,
        EnableGroup = 4,
        DisableUser = 5,
        EnableUser = 6,
        PassageModebyGrp1OpenWindow = 7,
        /// <summary>
        /// Each close-window event is its open-window event plus 3; for example, PassageMode is 7
        /// and 10.
        /// </summary>
        PassageModebyGrp1CloseWindow = 10,
        RelayActivationbyGrp1OpenWindow = 8,
        RelayActivationbyGrp1CloseWindow = 11,
        EnableGroup4byGrp1OpenWindow = 9,
        EnableGroup4byGrp1CloseWindow = 12,
        RadioOn = 17,
        RadioOff = 18,
        BluetoothOn = 19,
        BluetoothOff = 20,
        HolidayScheduleOn = 21,
        HolidayScheduleOff = 22,
        // Events named only by the schedule filter and by the lock schedule packager; no value
        // for them exists elsewhere.
        _DaldeVexSystemOnLine = 23,
        _DaldeVexSystemOffLine = 24,
        ToggleAutoLockFlagState = 25,
        /// <summary>
        /// Dead-bolt events come in enable and disable pairs from 26 through 39, with each enable
        /// value even and its disable value one higher.
        /// </summary>
        DeadBoltPassageEnable = 26,
        DeadBoltPassageDisable = 27,
        DeadBoltLockDownEnable = 28,
        DeadBoltLockDownDisable = 29,
        DeadBoltTwoDoorEnable = 30,
        DeadBoltTwoDoorDisable = 31,
        DeadBoltDisableUsersEnable = 32,
        DeadBoltDisableUsersDisable = 33,
        DeadBoltGroup2PassageEnable = 34,
        DeadBoltGroup2PassageDisable = 35,
        DeadBoltGroup23PassageEnable = 36,
        DeadBoltGroup23PassageDisable = 37,
        DeadBoltCommModeEnable = 38,
        DeadBoltCommModeDisable = 39,
        // Other names for the events above.
        DoorOpen = Unlock,
        DoorClosed = Lock,
        EnterHoliday = HolidayScheduleOn,
        EndHoliday = HolidayScheduleOff,
        EnableOut1_2 = RadioOn,
        DisableOut1_2 = RadioOff,
        BLEEnable = BluetoothOn,
        BLEDisable = BluetoothOff,
        UserEnabled = EnableUser,
        UserDisabled = DisableUser,
        GroupEnabled = EnableGroup,
        GroupDisabled = DisableGroup
    }
}
