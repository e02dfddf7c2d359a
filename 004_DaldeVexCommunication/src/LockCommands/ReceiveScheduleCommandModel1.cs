/*
 * Reads an older lock's schedule in one legacy transfer and keeps 1500 characters starting at
 * offset 80 as text for the model-1 schedule parser. A null read, or a cancellation requested by
 * the time the read returns, fails communicate and leaves schedulePages unset, so processData must
 * only follow a successful communicate.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveScheduleCommandModel1 : CommandBaseLock
    {
        public string schedulePages { get; protected set; }
        public ReceiveScheduleCommandModel1(CommunicationOption option = null) : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;

            var page = new ReceiverPacketLagecy(initializer.lockProfile.LockID, 50, 64, option).receive(this.initializer.serialPort, this.initializer.cancel, 132, 5);

            if (page == null || (this.initializer.cancel != null && this.initializer.cancel.IsCancellationRequested))
                return false;

            schedulePages = page.takeSpecific(80, 1500);
            return true;
        }

        public override bool processData()
        {
            return new ScheduleParserModel1(initializer.lockProfile, schedulePages).processData();
        }
    }
}
