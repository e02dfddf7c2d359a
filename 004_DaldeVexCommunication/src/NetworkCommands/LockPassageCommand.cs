/*
 * Sends a 19-byte passage command to one network lock, addressed by the lock's address and serial
 * number, with the command byte at offset 16. Both constructors take the initializer from the
 * lock's gateway. communicate sends only after the gateway is verified, and it reports entering
 * passage for command byte 2 and leaving passage for any other value.
 */
using System;

using DaldeVex.Communication.Communicator;
using DaldeVex.Common;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class LockPassageCommand : CommandBaseNetwork
    {
        LockProfile lockProfile { get; set; }
        Byte lockCommand { get; set; }

        public LockPassageCommand(LockProfile lockProfile, NetworkLockCommands lockCommand)
            : base(InitializerNetwork.Get(lockProfile.NetworkLock.Gateway))
        {
            this.commandName = Strings.Command_LockPassage;
            this.lockProfile = lockProfile;
            this.lockCommand = (Byte)lockCommand;
        }

        /// <summary>
        /// This overload takes a raw byte, so a value that is not a NetworkLockCommands member is
        /// sent as given.
        /// </summary>
        public LockPassageCommand(LockProfile lockProfile, byte lockCommand)
            : base(InitializerNetwork.Get(lockProfile.NetworkLock.Gateway))
        {
            this.commandName = Strings.Command_LockPassage;
            this.lockProfile = lockProfile;
            this.lockCommand = lockCommand;
        }

        protected override void createCommand()
        {
            this.acknowledgeWait = 1;
            this.responseWait = false;

            command = new Byte[19];

            // setSecurity is called before the payload bytes are written here; the checksum is
            // still computed last.
            setSecurity();

            command[0] = (Byte)NetworkLockCommands.LockPassage;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            command[11] = (Byte)lockProfile.NetworkLock.Address;
            setSerial(lockProfile.NetworkLock.SerialNo);
            command[16] = this.lockCommand;

            makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }

        protected override bool communicate()
        {
            // The && short-circuits, so an unreachable gateway returns false with no message and
            // nothing is sent.
            if (new GatewaySearchCommand(lockProfile.NetworkLock.Gateway).VerifyGateway() && base.communicate())
            {
                if (lockCommand == (Byte)2)
                    this.deviceResponseFire(new DeviceMessageEventArgs(Strings.InPassageCommand, true));
                else
                    this.deviceResponseFire(new DeviceMessageEventArgs(Strings.OutofPassageCommand, true));

                return true;
            }
            return false;
        }
    }
}
