/*
 * Resets one expander by sending a 16-byte packet, with responseWait off, that names it by its
 * hexadecimal serial number and its RF address.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ResetExpanderCommand : CommandBaseNetwork
    {
        private Expander _expander;
        public ResetExpanderCommand(Expander expander)
            : base(InitializerNetwork.Get(expander.Gateway)) {
            commandName = Strings.Command_DeleteAssignment;
            this._expander = expander;
        }
        protected override void createCommand() {
            acknowledgeWait = 1;
            responseWait = false;
            command = new byte[16];
            command[0] = 0xA8;
            setSecurity();
            setExpanderSerialNo(_expander.SerialNumber);
            // RF address truncated to one byte, placed right after the four serial bytes.
            command[13] = (byte)_expander.RFAddress;
            makeCheckSum();

            deviceResponseFire(new DeviceMessageEventArgs(Strings.ResetExpanderMessage));
        }
        /// <summary>
        /// Reads the first eight characters as four hex pairs into bytes 9 to 12, e.g. "1A2B3C4D"
        /// gives 0x1A, 0x2B, 0x3C, 0x4D. A shorter string makes Substring throw
        /// ArgumentOutOfRangeException, and a non-hex pair makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        private void setExpanderSerialNo(string serialNo) {
            command[9] = Convert.ToByte(serialNo.Substring(0, 2), 16);
            command[10] = Convert.ToByte(serialNo.Substring(2, 2), 16);
            command[11] = Convert.ToByte(serialNo.Substring(4, 2), 16);
            command[12] = Convert.ToByte(serialNo.Substring(6, 2), 16);
        }
        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
    }
}
