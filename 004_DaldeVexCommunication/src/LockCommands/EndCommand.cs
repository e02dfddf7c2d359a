/*
 * Sends one fixed six-character frame to the lock over the initializer's serial port and returns
 * the success flag reported by the sender.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;

namespace DaldeVex.Communication.LockCommands
{
    public class EndCommand : CommandBaseLock
    {
        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            return new Sender(new string(new char[] { (char)8, (char)0, (char)0, (char)0, (char)0, (char)8 })).send(this.initializer.serialPort);
        }
    }
}
