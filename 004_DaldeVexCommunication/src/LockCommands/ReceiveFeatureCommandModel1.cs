/*
 * Reads an older lock's feature block in one legacy transfer. It keeps the last 36 bytes as a
 * register string, and the second character of that string gives the firmware version. processData
 * later passes a 128-byte slice of the block to the model-1 feature parser. communicate must
 * succeed first, because processData reads feature and initializer, which communicate sets.
 */
using System;
using System.Linq;
using System.IO.Ports;

using DaldeVex.Common;
using DaldeVex.BinaryExtentions;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Parsers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveFeatureCommandModel1 : CommandBaseLock
    {
        public string register { get; private set; }
        public Byte[] feature { get; private set; }
        public int firmwareVersion { get; private set; }

        public ReceiveFeatureCommandModel1(CommunicationOption option = null)
            : base(option)
        {
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            feature = new ReceiverPacketLagecy(initializer.lockProfile.LockID, 12, 13, option).receive(initializer.serialPort, initializer.cancel, 132, 5);

            // A read shorter than 36 bytes cannot hold the register, so it counts as a failed
            // read.
            if (feature == null || feature.Length < 36)
                return false;

            // The register is the tail of the read: it starts at Length - 36 and is 36 long, so a
            // 132-byte read starts it at offset 96.
            register = feature.takeSpecific(feature.Length - 36, 36);
            firmwareVersion = Convert.ToInt32(Binary.A2H(register[1]));

            return true;
        }

        public override bool processData()
        {
            var temp = new byte[13184];
            // The parser gets offsets 1408 to 1535 of temp, so offset 1504 passed to replace is
            // position 96 of that 128-byte slice (1408 + 96), and the 32 copied bytes reach its
            // end.
            temp = temp.replace(1504, feature.Skip(96).Take(32));
            return new FeatureParserModel1(initializer.lockProfile, temp.Skip(1408).Take(128).ToArray()).processData();
        }
    }
}
