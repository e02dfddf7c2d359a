using System;
using DaldeVex.Common;
using DaldeVex.ReceiverController;

namespace DaldeVex.Examples
{
    static class ReceiverExample
    {
        // receiver <port> [address]: answers every line a TCP client sends until Enter is pressed.
        [Example("receiver")]
        static void Run(string[] args)
        {
            var controller = new SocketController(args.Length > 1 ? args[1] : "127.0.0.1", int.Parse(args[0]));
            controller.Start();
            Console.WriteLine("listening on port {0}; press Enter to stop", args[0]);
            Console.ReadLine();
            controller.Stop();
            Console.ResetColor();
            Console.WriteLine("information list:");
            foreach (Information information in ApplicationData.applicationData.informations)
                Console.WriteLine(information.message);
        }
    }
}
