/*
 * Turns a command's data and options into the sequence of packets to send.
 */
using DaldeVex.Communication.Communicator;
using System.Collections.Generic;

namespace DaldeVex.Communication.Packagers
{
    public interface IPackager
    {
        CommunicationOptionBase option { get; }
        IEnumerable<ISender> createPackets();
    }
}
