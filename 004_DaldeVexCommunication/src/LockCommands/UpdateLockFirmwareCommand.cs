using System.IO.Ports;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    /// <summary>
    /// Declares no behaviour of its own; everything comes from CommandBaseLock.
    /// </summary>
    public class UpdateLockFirmwareCommand : CommandBaseLock
    {
    }
}
