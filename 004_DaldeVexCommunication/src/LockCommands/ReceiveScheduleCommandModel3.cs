/*
 * Reads the schedule from 20 consecutive pages, 832 to 851. For each page it appends 250
 * characters starting at offset 1 to one text, and it reports progress as packet n of 20.
 * processData asks the command model for the schedule parser matching the lock profile and passes
 * it the joined text, so a successful communicate must come first.
 */
using System.Linq;
using System.Text;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveScheduleCommandModel3 : CommandBaseLock
    {
        public System.Text.StringBuilder schedulePages { get; protected set; }
        public ReceiveScheduleCommandModel3(CommunicationOption option = null) : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            // The builder is created anew on each call, so a repeated read never appends to an
            // earlier one.
            schedulePages = new System.Text.StringBuilder();

            for (int p = 832; p <= 851; p++)
            {
                // Cancellation is checked before each page, so a cancel stops the loop between
                // receives.
                if (this.initializer.cancel != null && this.initializer.cancel.IsCancellationRequested)
                    return false;

                var page = new ReceiverPacket(p, option).receive(this.initializer.serialPort, this.initializer.cancel, 271, 2);
                // A page that fails to arrive ends the read as a failure, so the joined
                // schedule text never has a missing page.
                if (page == null)
                    return false;
                schedulePages.Append(page.takeSpecific(1, 250));
                // Progress counts from 1: page 832 shows as 1 of 20 and page 851 as 20 of 20.
                option.message = string.Format(Strings.ReceivingPacket, p - 832 + 1, 20);
            }
            return true;
        }

        public override bool processData()
        {
            return this.initializer.commandModel.getScheduleParser(initializer.lockProfile, schedulePages.ToString()).processData();
        }
    }
}
