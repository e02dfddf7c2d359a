/*
 * Prepares a serial initialization for one lock profile. The constructor captures the profile's
 * security key, the baud rate of its legacy model and the serial command model registered for the
 * profile. Dispose drops those references before the base closes the port.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public class InitializerSerialLock : InitializerSerial
    {
        public int baudRate { get; protected set; }

        public bool verifySuccess { get; set; }

        public CommandModelSerialBase commandModel { get; private set; }

        public LockProfile lockProfile { get; protected set; }

        public bool verifyLockID { get; set; }

        public InitializerSerialLock(LockProfile lockProfile, CancellationTokenSource cancel, bool verifyLockID = false) : base(cancel)
        {
            securityKey = lockProfile.Account.SecurityKey;
            // The explicit cast requires the profile's model to be a LockModel.LegacyType. Any
            // other model throws InvalidCastException here.
            baudRate = ((LockModel.LegacyType)lockProfile.getModel()).baudRate;
            this.verifyLockID = verifyLockID;
            this.lockProfile = lockProfile;
            // as yields null when the registered model is not a CommandModelSerialBase.
            commandModel = CommandModels.commandModels[lockProfile] as CommandModelSerialBase;
        }

        public override void Dispose()
        {
            commandModel = null;
            lockProfile = null;
            base.Dispose();
        }
    }
}
