/*
 * Asks a lock, named by address and serial, for its Bluetooth MAC address and stores the result.
 * calculatePacketLenth adjusts the expected length of log-style records from their status byte.
 * processResponse turns six reply bytes into a hex string, writes an audit entry and saves the
 * address through EventLogHelper. The second constructor reuses an existing initializer, so the
 * request can run inside another command's session.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using System;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class RetrieveBluetoothMacCommand : CommandBaseNetwork
    {
        LockProfile _lockProfile;
        CommunicationOption _option = null;


        public RetrieveBluetoothMacCommand(Gateway gateway, LockProfile lockProfile, CancellationTokenSource cancel = null)
            : base(InitializerNetwork.Get(gateway, cancel)) {
            commandName = Strings.RetrieveBluetoothMACCommand;
            this._lockProfile = lockProfile;
            sendWait = 1; //second
            timeout = 20;// seconds
        }
        public RetrieveBluetoothMacCommand(InitializerNetwork initializer, LockProfile lockProfile, CommunicationOption option = null)
            : base(initializer) {
            commandName = Strings.RetrieveBluetoothMACCommand;
            this._option = option;
            this._lockProfile = lockProfile;
            sendWait = 1; //second
            // Timeout grows with the lock's log size: a MaxLogLength of 4000 gives 20 + 12 = 32
            // seconds.
            timeout = 20 + _lockProfile.Feature.MaxLogLength * 0.003;
        }

        protected override void createCommand() {
            acknowledgeWait = 1;
            responseWait = true;
            command = new byte[20];
            command[0] = 0x1A;
            command[9] = RandomByte.nextByte();
            command[10] = RandomByte.nextByte();
            command[11] = (byte)_lockProfile.NetworkLock.Address;
            setSerial(_lockProfile.NetworkLock.SerialNo);
            // Index is fixed at zero, so bytes 16 and 17 are both 0x00.
            string index = "0000";
            command[16] = Convert.ToByte(index.Substring(0, 2), 16);
            command[17] = Convert.ToByte(index.Substring(2, 2), 16);
            setSecurity();
            makeCheckSum();
        }

        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
        protected override bool calculatePacketLenth() {
            // With acknowledgeWait at 0, a reply under 16 bytes is rejected before the base length
            // calculation runs.
            if (acknowledgeWait == 0 && response.Length < 16) {
                return false;
            }
            if (base.calculatePacketLenth()) {
                if (response[0] == 0x19) {//Log data response record.
                    //Status Byte
                    switch (response[16]) {// overwrite processRecord Byte
                        case 0x01: //More Packet
                            EndofLog = false;
                            // Status 0x01 marks more data to come, and 65536 is added to the base
                            // length, e.g. 40 becomes 65576.
                            packetLength = packetLength + 65536;
                            break;
                        // 0xf1 and 0xfb end the log but still add 65536 to the length.
                        case 0xf1:
                        case 0xfb:
                            EndofLog = true;
                            packetLength = packetLength + 65536;
                            break;
                        // Any other status ends the log with the base length unchanged.
                        default:
                            EndofLog = true;
                            break;
                    }
                }
                return true;
            }
            return false;
        }

        protected override bool processResponse() {

            if (base.processResponse()) {
                // Read as (0x19 record with status 0xfb) or (reply shorter than 25 bytes). The
                // length check keeps the MAC bytes at 17 to 22 in range.
                if (response[0] == 0x19 && response[16] == 0xfb || response.Length < 25) {
                    return false;
                }
                var macAddressStartIndex = 17;
                var macAddress = string.Empty;
                for (int i = 0; i < 6; i++) {
                    // Each byte becomes two uppercase hex digits with no separator, e.g. 0A 1B 2C
                    // 3D 4E 5F gives "0A1B2C3D4E5F".
                    macAddress = string.Format("{0}{1}", macAddress, response[macAddressStartIndex + i].ToString("X").PadLeft(2, '0'));
                }

                AuditLogger.auditLogger.LogToDatabase(_lockProfile.Description, "Retrieve BLE MAC Address",
                                     string.Format("Acct: {0}, Lock: {1}, MAC: {2}", _lockProfile.Account.Description, _lockProfile.Description, macAddress));

                EventLogHelper helper = new EventLogHelper();
                // The result of the save, not of the exchange, becomes the return value.
                return helper.SaveBluetoothMacAddress(_lockProfile, macAddress); // set the bluetooth mac address
            }
            // Reached only when base processing fails.
            return initializer.success;
        }
    }
}
