/*
 * Sends a lock's whole profile over the network in one or more command chunks. By default the
 * profile is made of the user packets from the lock's command model, the schedule packets and the
 * feature packets. Each packager builds its packets in parallel, and the results are merged and
 * sorted by page. Each chunk holds up to 464 packets, sized at 271 bytes each, after a 17-byte
 * header plus two extra bytes, and gets its own random bytes, security and checksum. On success
 * the profile's description is reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;
using DaldeVex.Language;

namespace DaldeVex.Communication.NetworkCommands
{
    public class SendProfileCommand : CommandBaseNetwork
    {
        LockProfile _lockProfile;
        IPackager[] _packagers;

        public SendProfileCommand(InitializerNetwork initializer, LockProfile lockProfile)
            : this(initializer, lockProfile, new IPackager[]{ ((CommandModelNetworkBase)(object)CommandModels.commandModels[lockProfile]).getUserPackager(lockProfile), 
                                                new SchedulePackager(lockProfile), 
                                                new FeaturePackager(lockProfile, 855, true, true) })
        {
        }

        public SendProfileCommand(InitializerNetwork initializer, LockProfile lockProfile, params IPackager[] packagers)
            : base(initializer)
        {
            this.commandName = Strings.Command_SendProfile;
            this.cancelAnytime = false;
            this.sendWait = 1d;
            this._lockProfile = lockProfile;
            _packagers = packagers;
        }

        public override bool communicate(InitializerNetwork initializer)
        {
            if (base.communicate(initializer))
            {
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.ProfileSendingCompleted, _lockProfile.Description), true));
                return true;
            }
            return false;
        }

        protected override void createCommand()
        {
            this.acknowledgeWait = 2;
            this.responseWait = false;

            IEnumerable<ISender> profilePackets = new List<ISender>();
            object temp = new object();
            // Packagers run concurrently, and the lock on temp keeps the shared sequence
            // consistent. Concat is lazy, so profilePackets is walked again by each later Count,
            // Skip and foreach.
            Parallel.ForEach(_packagers, (packager) =>
            {
                var packet = packager.createPackets();
                lock (temp)
                {
                    profilePackets = profilePackets.Concat(packet);
                }
            });
            // The sort casts each sender to SenderPacket, so every packager must produce
            // SenderPacket items.
            createCommand(profilePackets.OrderBy(e => ((SenderPacket)e).page));
        }

        protected override bool InitializeBridge()
        {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
        
        void createCommand(IEnumerable<ISender> profilePackets)
        {
            // wait 20 seconds + 1/2 second for each profile packet
            this.timeout = 20 + profilePackets.Count() * .5;

            //profile packets are sent in chunks of maxPacketSize packets: command[16] variable with reserved to indicate long packet
            byte shuncks = 1;
            int profilSize = profilePackets.Count(),
                maxPacketSize = 464;

            // The chunk count is the ceiling of profilSize / 464: 1000 packets give 2 + 1 = 3
            // chunks of 464, 464 and 72, and zero packets still give one chunk.
            shuncks = (byte)(profilSize / maxPacketSize);
            shuncks = (byte)((profilSize % maxPacketSize) > 0 ? shuncks + 1 : shuncks);
            if (shuncks == 0)   shuncks = 1;

            commandChunk = new Byte[shuncks][];
            for (int k = 0; k < shuncks; k++)
            {
                // packetNoStart is the payload size at 271 bytes per packet. A full chunk gets 464
                // * 271 = 125744, and the last chunk gets only its remaining packets, for example
                // 72 * 271 = 19512.
                int packetNoStart = maxPacketSize * 271;
                if (shuncks == 1)
                    packetNoStart = profilSize * 271;                                           //last packet
                else if (shuncks == k + 1)
                    packetNoStart = (profilSize - (k * maxPacketSize)) * 271;   //last packet

                // Each chunk gets a new array, so after the loop command holds the last chunk.
                command = new byte[packetNoStart + 19];

                command[0] = (byte)NetworkLockCommands.SendProfile;
                command[9] = RandomByte.nextByte();
                command[10] = RandomByte.nextByte();
                command[11] = (byte)_lockProfile.NetworkLock.Address;
                setSerial(_lockProfile.NetworkLock.SerialNo);
                // Byte 16 is set when the payload exceeds 65535 bytes, which happens for any chunk
                // above 241 packets (242 * 271 = 65582), including every full chunk.
                command[16] = packetNoStart > 65535 ? (byte)1 : (byte)0;
                // Packet data starts at offset 17, after the header, and each char is cast to a
                // byte.
                int j = 17;

                if (shuncks > 1)
                {
                    IEnumerable<ISender> packets;
                    // The last of several chunks takes the remaining packets, and the others take
                    // 464 each.
                    if (shuncks == k + 1)
                        packets = profilePackets.Skip(k * maxPacketSize).Take(profilSize - k * maxPacketSize);    //last packet
                    else
                        packets = profilePackets.Skip(k * maxPacketSize).Take(maxPacketSize);

                    foreach (var packet in packets)
                    {
                        string p = ((SenderPacket)packet).packet;
                        for (int i = 0; i < p.Length; i++)
                            this.command[j++] = (Byte)p[i];
                    }
                }
                else
                {
                    // With a single chunk every packet goes into it.
                    foreach (var packet in profilePackets)
                    {
                        string p = ((SenderPacket)packet).packet;
                        for (int i = 0; i < p.Length; i++)
                            this.command[j++] = (Byte)p[i];
                    }
                }

                // Security and checksum are applied per chunk, after its payload has been copied.
                setSecurity();
                makeCheckSum();

                this.commandChunk[k] = command;                 //hold parts of command
            }
        }
    }

}
