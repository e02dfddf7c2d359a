using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DaldeVex.Receiver
{
    /// <summary>
    /// TCP listener shared by the process. Each accepted client gets an id (1, 2, ...). A message is
    /// one line of UTF-8 text ended by "\n" (a "\r" before it is dropped), both ways. Dispose closes
    /// the listener and every client and forgets the handlers; Instance then gives a new receiver.
    /// </summary>
    public class TCPClientReceiver : IDisposable
    {
        private static readonly object instanceLock = new object();
        private static TCPClientReceiver _instance;
        private readonly ConcurrentDictionary<int, TcpClient> clients = new ConcurrentDictionary<int, TcpClient>();
        private TcpListener listener;
        private int lastId;

        public static TCPClientReceiver Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new TCPClientReceiver();
                    }
                    return _instance;
                }
            }
        }

        public event Action<int, string> MessageReceived;
        public event Action<int, bool> MessageSubmitted;

        /// <summary>
        /// Accepts clients on ep until cancel is cancelled; each client is read on its own thread.
        /// </summary>
        public void StartListening(IPEndPoint ep, CancellationTokenSource cancel)
        {
            listener = new TcpListener(ep);
            listener.Start();
            using (cancel.Token.Register(() => listener.Stop()))
            {
                while (!cancel.IsCancellationRequested)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                    {
                        break;
                    }

                    int id = Interlocked.Increment(ref lastId);
                    clients[id] = client;
                    new Thread(() => Receive(id, client)) { IsBackground = true }.Start();
                }
            }
        }

        private void Receive(int id, TcpClient client)
        {
            try
            {
                var reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    MessageReceived?.Invoke(id, line);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            Close(id);
        }

        /// <summary>
        /// Sends msg as one line to client id, then raises MessageSubmitted with close. A client that
        /// is gone is closed and nothing is raised.
        /// </summary>
        public void Send(int id, string msg, bool close)
        {
            TcpClient client;
            if (!clients.TryGetValue(id, out client))
            {
                return;
            }

            try
            {
                byte[] data = Encoding.UTF8.GetBytes(msg + "\n");
                lock (client)
                {
                    client.GetStream().Write(data, 0, data.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                Close(id);
                return;
            }
            MessageSubmitted?.Invoke(id, close);
        }

        public void Close(int id)
        {
            TcpClient client;
            if (clients.TryRemove(id, out client))
            {
                client.Close();
            }
        }

        void IDisposable.Dispose()
        {
            listener?.Stop();
            foreach (int id in clients.Keys)
            {
                Close(id);
            }
            MessageReceived = null;
            MessageSubmitted = null;
            lock (instanceLock)
            {
                if (_instance == this)
                {
                    _instance = null;
                }
            }
        }
    }
}
