/*
 * Shared session state: a cancellation source, outcome flags, a result message, a security key and
 * an initialized flag.
 */
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    internal interface IInitializer
    {
        CancellationTokenSource cancel { get; }

        bool success { get; set; }
        bool timeout { get; set; }
        string message { get; set; }
        string securityKey { get; set; }

        bool initialized { get; set; }
    }
}
