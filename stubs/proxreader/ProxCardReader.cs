// Stand-in for the serial prox card reader that 001's ProxReader listens to (9600 8N1).
// It starts a socat pseudo-terminal pair (or takes one end's path), keeps one end open and writes
// a reader frame for each card presented; the code under test opens the other end (PortName).
// Frame, as ProxReader parses it: 0xA5 (or 0xA6), the card bits right-aligned in whole bytes
// (big-endian), the bit count, one byte the parser does not read (written as 0), and the low byte
// of the sum of every byte after the start byte.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DaldeVex.Stubs
{
    public sealed class ProxCardReader : IDisposable
    {
        readonly Process socat;
        readonly FileStream device;
        readonly string readerLink;

        /// <summary>The end of the pair that the code opens as its serial port.</summary>
        public string PortName { get; }

        /// <summary>Starts socat with links dir/reader (this side) and dir/port (the code's side).</summary>
        public ProxCardReader(string dir)
        {
            Directory.CreateDirectory(dir);
            string reader = readerLink = Path.Combine(dir, "reader");
            PortName = Path.Combine(dir, "port");
            File.Delete(reader);
            File.Delete(PortName);
            socat = Process.Start(new ProcessStartInfo("socat",
                $"-d -d pty,raw,echo=0,link={reader} pty,raw,echo=0,link={PortName}") { RedirectStandardError = true });
            socat.BeginErrorReadLine();
            for (int i = 0; i < 100 && !(File.Exists(reader) && File.Exists(PortName)); i++)
                Thread.Sleep(50);
            device = new FileStream(reader, FileMode.Open, FileAccess.Write);
        }

        /// <summary>Builds the frame for a card given as a string of bits, e.g. "1000...".</summary>
        public static byte[] Frame(string bits, byte start = 0xA5)
        {
            ulong value = Convert.ToUInt64(bits, 2);
            int n = (bits.Length + 7) / 8;
            var frame = new byte[n + 4];
            frame[0] = start;
            for (int i = 0; i < n; i++)
                frame[n - i] = (byte)(value >> (8 * i));
            frame[n + 1] = (byte)bits.Length;
            int sum = 0;
            for (int i = 1; i < frame.Length - 1; i++)
                sum += frame[i];
            frame[n + 3] = (byte)sum;
            return frame;
        }

        public void Present(string bits) => Write(Frame(bits));

        public void Write(byte[] frame)
        {
            device.Write(frame, 0, frame.Length);
            device.Flush();
        }

        public void Dispose()
        {
            device.Dispose();
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
            File.Delete(readerLink);
            File.Delete(PortName);
        }
    }
}
