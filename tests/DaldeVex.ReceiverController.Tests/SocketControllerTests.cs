using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DaldeVex.Common;
using DaldeVex.Stubs;
using Xunit;

namespace DaldeVex.ReceiverController.Tests
{
    public class SocketControllerTests
    {
        private readonly int port;
        private readonly SocketController controller;

        public SocketControllerTests()
        {
            DispatcherService.dispatcherService = new InlineDispatcher();
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            controller = new SocketController("127.0.0.1", port);
            controller.Start();
        }

        // The listener starts on its own thread: try until it accepts.
        private TcpClient Connect()
        {
            for (int i = 0; ; i++)
            {
                try { return new TcpClient("127.0.0.1", port); }
                catch (SocketException) when (i < 50) { Thread.Sleep(100); }
            }
        }

        private static string Ask(TcpClient client, string message)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes(message);
            client.GetStream().Write(bytes, 0, bytes.Length);
            return new StreamReader(client.GetStream()).ReadLine();
        }

        [Fact]
        public void EachMessageIsAnsweredAndReportedUntilStop()
        {
            var console = new StringWriter();
            TextWriter old = Console.Out;
            Console.SetOut(TextWriter.Synchronized(console));
            string[] reported = new string[0];
            try
            {
                using (TcpClient client = Connect())
                {
                    Assert.Equal("Reply for the message No: 41", Ask(client, "41\n"));
                    Assert.Equal("Reply for the message No: 42", Ask(client, "42\n"));
                }
                // The line is reported after the reply has gone out.
                for (int i = 0; i < 50 && reported.Length < 2; i++, Thread.Sleep(100))
                    reported = ApplicationData.applicationData.informations.Select(x => x.message)
                        .Where(m => m.StartsWith("Client - ") && (m.EndsWith("Message No - 41") || m.EndsWith("Message No - 42"))).ToArray();
            }
            finally
            {
                controller.Stop();
                Console.SetOut(old);
            }

            Assert.Equal(2, reported.Length);
            Assert.Contains(reported[0], ApplicationData.applicationData.debugInformations.Messages);
            Assert.Contains(reported[0], console.ToString());
            Assert.Contains(reported[1], console.ToString());
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }

        [Fact]
        public void AClientThatLeavesDoesNotStopTheOthersAndStopClosesThem()
        {
            TcpClient first = Connect();
            TcpClient second = Connect();
            Assert.Equal("Reply for the message No: 1", Ask(first, "1\n"));
            first.Close();

            Assert.Equal("Reply for the message No: 2", Ask(second, "2\r\n"));
            controller.Stop();

            var reader = new StreamReader(second.GetStream());
            Assert.Null(reader.ReadLine());
            second.Close();
        }
    }
}
