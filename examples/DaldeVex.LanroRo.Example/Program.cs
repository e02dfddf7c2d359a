// prox <port>: opens the prox card reader on <port> and prints each card read until Enter.
using System;
using DaldeVex.LanroRo;

if (args.Length != 2 || args[0] != "prox")
{
    Console.WriteLine("usage: DaldeVex.LanroRo.Example prox <port>");
    return 1;
}
using var reader = new ProxReader(args[1]);
reader.ProxDataRead += (s, e) => Console.WriteLine($"card {e.iRawCradData} ({e.ProxLength} bits)");
if (!reader.OpenPort())
{
    Console.WriteLine("cannot open " + args[1]);
    return 1;
}
Console.WriteLine($"reading cards on {args[1]}; press Enter to stop");
Console.ReadLine();
reader.ClosePort();
return 0;
