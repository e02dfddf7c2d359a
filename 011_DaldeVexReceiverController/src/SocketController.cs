/*
 * Runs a TCP listener on a configured address and port and handles its messages through the shared
 * TCPClientReceiver singleton. Start launches listening on a background thread, then subscribes
 * two static handlers. Each received message is answered to its sender, printed in green and
 * forwarded to ApplicationData. Stop cancels the listener and disposes the singleton.
 */
using DaldeVex.Common;
using DaldeVex.Receiver;
using System;
using System.Net;
using System.Threading;

namespace DaldeVex.ReceiverController
{
    public class SocketController
    {
        private IPAddress listeningIPAddress { get; set; }
        private int listeningPort { get; set; }
        /// <summary>
        /// Created by each Start, handed to the listening thread, and cancelled by Stop.
        /// </summary>
        private CancellationTokenSource cancel;

        public SocketController()
        { }

        /// <summary>
        /// IPAddress.Parse throws FormatException on a malformed address, so bad input fails here
        /// rather than in Start.
        /// </summary>
        public SocketController(string ipAddress, int portNo)
        {
            listeningIPAddress = IPAddress.Parse(ipAddress);
            listeningPort = portNo;
        }

        public void Start()
        {
            IPEndPoint ipEndPoint = new IPEndPoint(listeningIPAddress, listeningPort);

            cancel = new CancellationTokenSource();
            // Listening runs on its own thread, so Start returns without waiting on it.
            Thread listen = new Thread(() => TCPClientReceiver.Instance.StartListening(ipEndPoint, cancel));
            listen.Start();

            TCPClientReceiver.Instance.MessageReceived += ClientMessageReceived;
            TCPClientReceiver.Instance.MessageSubmitted += ServerMessageSubmitted;
        }

        private static void ClientMessageReceived(int id, string msg)
        {
            // Replies go to the same client id that sent msg.
            TCPClientReceiver.Instance.Send(id, $"Reply for the message No: {msg}", false);

            string output = $"Client - {id}, Message No - {msg}";

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine(output);
            
            ApplicationData.applicationData.SendInformation(output, true, InfoLocation.Home);
        }

        private static void ServerMessageSubmitted(int id, bool close)
        {
            if (close)
            {
                // Only a submission flagged with close ends that client's connection.
                TCPClientReceiver.Instance.Close(id);
            }
        }

        public void Stop()
        {
            // Stop relies on Start having created cancel, and signals cancellation before the
            // shared receiver is disposed.
            cancel.Cancel();
            ((IDisposable)TCPClientReceiver.Instance).Dispose();
        }
    }
}
