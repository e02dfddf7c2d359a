/*
 * Requests the stored log of one lock through its gateway and parses the answer. The constructor
 * scales the timeout with the profile's maximum log length. createCommand builds a 20-byte
 * request, and calculatePacketLenth extends the expected length from a flag byte in the reply,
 * which also sets EndofLog. processResponse hands the reply to LogParser once the base check has
 * passed.
 */
using DaldeVex.Communication.Communicator;
using System;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ReceiveLogCommand : CommandBaseNetwork
    {
        private LockProfile _lockProfile;
        private CommunicationOption _option;

        public ReceiveLogCommand(InitializerNetwork initializer, LockProfile lockProfile, CommunicationOption option = null)
            : base(initializer)
        {
            commandName = Strings.Command_RetrieveLog;
            this._option = option;
            this._lockProfile = lockProfile;

            sendWait = 1;
            // Example: a MaxLogLength of 4000 gives 20 + 12 = 32 seconds.
            timeout = 20 + ((double)_lockProfile.Feature.MaxLogLength * 0.003);
        }

        protected override void createCommand()
        {
            acknowledgeWait = 1;
            responseWait = true;

            this.command = new byte[20];
            this.command[0] = 0x1a;
            this.command[9] = RandomByte.nextByte();
            this.command[10] = RandomByte.nextByte();
            this.command[11] = (byte)this._lockProfile.NetworkLock.Address;
            this.setSerial(this._lockProfile.NetworkLock.SerialNo);

            //Max log length
            var MaxLenHex = this._lockProfile.Feature.MaxLogLength.ToString("X").PadLeft(4, '0');
            // The length is written big-endian in bytes 16 and 17. For example, 1000 becomes
            // "3E8", padded to "03E8", giving 0x03 and 0xE8. This fits values from 0 to 65535.
            this.command[16] = Convert.ToByte(MaxLenHex.Substring(0,2), 16);
            this.command[17] = Convert.ToByte(MaxLenHex.Substring(2,2), 16);

            setSecurity();

            this.makeCheckSum();
        }

        protected override bool InitializeBridge()
        {
            return this.initializer.Bridge.InitializeForComm(3000, 3000);
        }

        protected override bool calculatePacketLenth()
        {
            // While no acknowledgement is awaited, a reply shorter than 16 bytes is not yet long
            // enough to read its flag byte.
            if (acknowledgeWait == 0 && response.Length < 16)
                return false;

            if (base.calculatePacketLenth())
            {
                // For replies starting with 0x19, byte 16 decides: a value of 1 adds 65536 to the
                // base length and leaves EndofLog false; 0xf1 or 0xfb add 65536 and set EndofLog;
                // any other value only sets EndofLog.
                if (response[0] == 0x19)
                {
                    switch(response[16]) 
                    {
                        case 1: 
                            this.EndofLog = false;
                            this.packetLength += 65536;
                            break;

                        case 0xf1: 
                        case 0xfb: 
                            this.EndofLog = true;
                            this.packetLength += 65536;
                            break;

                        default:
                            EndofLog = true;
                            break;
                    }
                }

                return true;
            }

            return false;
        }

        protected override bool processResponse()
        {
            if (!base.processResponse()) //Do not change the below order
                return this.initializer.success;
            // LogParser reports its progress through deviceResponseFire, and its result becomes
            // the command's result.
            return new LogParser(this._lockProfile, this.response, this._option).processData(this.deviceResponseFire);
        }
    }
}
