/*
 * Reads an older lock's user table in one legacy transfer. It keeps at most the first 1504 bytes
 * and later passes them, with the option, to the model-1 user parser. A null read fails
 * communicate, and processData needs the userPages set by a successful call.
 */
using System.Linq;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveUserCommandModel1 : CommandBaseLock
    {
        public byte[] userPages { get; protected set; }
        public ReceiveUserCommandModel1(CommunicationOption option = null) : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;

            var readPacket = new ReceiverPacketLagecy(initializer.lockProfile.LockID, 1, 13, option).receive(initializer.serialPort, initializer.cancel, 132, 5);
            if (readPacket == null)
                return false;

            // Take stops at the end of the data, so a read shorter than 1504 bytes is kept whole
            // and not padded.
            userPages = readPacket.Take(1504).ToArray();
            return true;
         }    

        public override bool processData()
        {
            return new UserParserModel1(initializer.lockProfile, userPages, option).processData();
         }    
    }
}
