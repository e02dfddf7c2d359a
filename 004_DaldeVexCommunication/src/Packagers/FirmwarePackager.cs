/*
 * Splits the firmware image into packets of up to 256 bytes and numbers them from 1 in file order.
 * Each chunk's bytes become chars, and the chunk is padded with char 255 to 263 chars. An empty
 * image yields no packets.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DaldeVex.Communication.Packagers
{
    public class FirmwarePackager : IPackager
    {
        public CommunicationOptionBase option { get; set; }

        private byte[] _fileData;
        public FirmwarePackager(CommunicationOptionBase option, byte[] fileData)
        {
            this.option = option;
            _fileData = fileData;
        }
        public IEnumerable<ISender> createPackets()
        {
            var senderList = new List<ISender>();
            var packetNo = 1;
            int packetSize = 256;
            for (int i = 0; i < _fileData.Length; i += packetSize)
            {
                // Each byte maps to one char. For example, a 600-byte image gives chunks starting
                // at 0, 256 and 512, so 3 packets. The last chunk holds 88 data chars plus 175
                // padding chars.
                string chunk = new string(_fileData.Skip(i).Take(packetSize).Select(b => (char)b).ToArray());
                senderList.Add(
                                new SenderPacket(
                                                        chunk
                                                                    .PadRight(263, Convert.ToChar(255))
                                                                    .ToCharArray(),
                                                        packetNo++
                                                )
                            );
            }
            return senderList;
        }
    }
}
