/*
 * Serves as the base for DTM sub-commands that read data as a series of pages. A subclass supplies
 * the receiver packets. communicate(initializer) sends them in order on the parent's session and
 * stores each reply as one page, which the subclass turns into data later in processData.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Collections.Generic;

namespace DaldeVex.Communication.DTMCommands
{
    public abstract class ReceiveDataCommandBaseDTM : CommandBaseDTM
    {
        protected DTMFunction command { get; set; }
        protected IList<byte[]> pages { get; set; }

        public ReceiveDataCommandBaseDTM(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm)
        {
            this.command = command;
        }

        public abstract IList<ReceiverPacketDTM> createPackets(InitializerSerialDTM initializer);

        #region Methods
        public override bool communicate(InitializerSerialDTM initializer)
        {
            // Stored so that checkNext and the other base helpers read this session during
            // retries.
            this.initializer = initializer;
            // Messages raised by this command are copied into option.message, each on a new line.
            deviceResponse += (DeviceCommandBase sender, DeviceMessageEventArgs e) =>
            {
                option.message = Environment.NewLine + e.message;
            };
            // Pages restart empty on every attempt, so a retry does not keep the pages of a failed
            // try.
            pages = new List<byte[]>();
            var packets = createPackets(initializer);
            foreach (var packet in packets)
            {
                var r = packet.receive(initializer.serialPort, initializer.cancel, 132, 5);
                // A null reply ends the attempt as failed and leaves the pages read so far.
                if (r == null) { return false; }
                pages.Add(r);
            }
            return true;
        }

        protected void showBlankInformation()
        {
            deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.NoDataFoundInDTMFor, dtm.LockProfile.LockID, dtm.LockProfile.Description), true, true));
        }
        #endregion Methods
    }
}
