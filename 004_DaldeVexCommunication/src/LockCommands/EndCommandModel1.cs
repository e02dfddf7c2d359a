/*
 * Sends a fixed three-character frame through the legacy sender with a timeout of a tenth of a
 * second, and returns the sender's success flag.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;

namespace DaldeVex.Communication.LockCommands
{
    public class EndCommandModel1 : CommandBaseLock
    {
        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            return new SenderLegacy(new char[] { (char)4, (char)0, (char)0 }).send(this.initializer.serialPort, timeoutSecond: .1);
        }
    }
}
