// Console mode of the prox card reader stand-in: starts the pty pair, then writes one reader frame
// for each line of card bits typed on standard input (e.g. 10001001000110100010101101), until EOF.
using System;
using System.IO;
using DaldeVex.Stubs;

string dir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "proxreader");
using var reader = new ProxCardReader(dir);
Console.WriteLine("reader port: " + reader.PortName);
string line;
while ((line = Console.ReadLine()) != null)
{
    if ((line = line.Trim()).Length == 0) continue;
    byte[] frame = ProxCardReader.Frame(line);
    reader.Write(frame);
    Console.WriteLine("sent " + BitConverter.ToString(frame));
}
