namespace DaldeVex.Model
{
    public enum NetworkLockEvents
    {
        /// <summary>
        /// Declared out of numeric order. The numbers, not the positions, identify each event, and
        /// 13 to 16 are unassigned.
        /// </summary>
        Empty = 0,
        Unlock = 1,
        Lock = 2,
        DisableGroup = 3,
        EnableGroup = 4,
        DisableUser = 5,
        EnableUser = 6,
        PassageModebyGrp1OpenWindow = 7,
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
        HolidayScheduleOff = 22
    }
}
