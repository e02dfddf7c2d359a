/*
 * Reads one lock page with the packet receiver. It keeps bytes 1 to 262 and appends a 255 byte.
 * processData then lets the command model choose the feature parser, passing the two update flags
 * given at construction. processData depends on communicate having set feature and initializer.
 */
using System;
using System.Linq;
using System.IO.Ports;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using DaldeVex.Language;
using DaldeVex.Communication.Packagers;

namespace DaldeVex.Communication.LockCommands
{
    public class ReceiveFeatureCommandModel3 : CommandBaseLock
    {
        public int page { get; protected set; }
        public Byte[] feature { get; protected set; }
        public bool updateGroup { get; protected set; }
        public bool updateFeature { get; protected set; }
        public ReceiveFeatureCommandModel3(CommunicationOption option = null, bool updateFeature = false, bool updateGroup = false)
            : base(option)
        {
            this.updateFeature = updateFeature;
            this.updateGroup = updateGroup;
            // The page defaults to 1022 and is protected-set, so a derived class can read a
            // different page.
            this.page = 1022;
        }

        public override bool communicate(InitializerSerialLock initializer)
        {
            this.initializer = initializer;
            feature = new ReceiverPacket(page, option).receive(this.initializer.serialPort, this.initializer.cancel, 271, 2);
            // At least 263 bytes are needed so that offsets 1 to 262 exist. The leading byte is
            // dropped and 255 is added, which gives 263 bytes again.
            if (feature != null && feature.Count() >= 263)
            {
                feature = (feature.takeSpecific(1, 262) + (char)255).toByteArray();
                return true;
            }
            return false;
        }

        public override bool processData()
        {
            return initializer.commandModel.getFeatureParser(initializer.lockProfile, feature, updateFeature, updateGroup).processData();
        }
    }
}
