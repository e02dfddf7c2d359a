/*
 * Waits, for a time given in seconds, until a socket has data to read, with optional cancellation.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;

namespace DaldeVex.Communication.Communicator
{
    public static class SocketExtention
    {   
        public static bool readWait(this Socket socket, double timeout, CancellationTokenSource cancel,bool cancelAnytime = true)
        {
            DateTime StartTimespan = DateTime.Now.AddSeconds(timeout);
            // The non-short-circuit & means cancellation counts only when cancelAnytime is true. A
            // closed connection also polls as readable, so Available tells data apart from
            // closure.
            while (!socket.Poll(500, SelectMode.SelectRead))
            {
                Thread.Sleep(50);
                if (DateTime.Now.CompareTo(StartTimespan) > 0)
                {
                    return false;
                }
                if ((cancel != null && cancel.IsCancellationRequested)& cancelAnytime)
                {
                    return false;
                }
            }
            return socket.Available > 0;
        }
    }
}
