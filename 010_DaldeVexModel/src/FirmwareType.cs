/*
 * Names the firmware kinds, lock, gateway and expander, with none as 0.
 */
namespace DaldeVex.Model
{
    /// <summary>
    /// Firmware Type.
    /// </summary>
    public enum FirmwareType
    {
        none = 0,
        lockFirmware = 1,
        gatewayFirmware = 2,
        expanderFirmware = 3
    }
}
