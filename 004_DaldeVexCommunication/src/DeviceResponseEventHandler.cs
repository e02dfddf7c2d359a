/*
 * Signature for handlers of a device command's response messages.
 */
namespace DaldeVex.Communication
{
    public delegate void DeviceResponseEventHandler(DeviceCommandBase sender, DeviceMessageEventArgs e);
}
