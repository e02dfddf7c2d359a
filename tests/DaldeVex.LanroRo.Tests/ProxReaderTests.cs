using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using DaldeVex.LanroRo;
using DaldeVex.Stubs;
using Xunit;

namespace DaldeVex.LanroRo.Tests
{
    public class ProxReaderTests
    {
        [Fact]
        public void ReadsCardFramesAndSkipsBadOnes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "proxreader-" + Guid.NewGuid().ToString("N"));
            using var device = new ProxCardReader(dir);
            var reads = new BlockingCollection<DataReadEventArgs>();
            using var reader = new ProxReader(device.PortName);
            reader.ProxDataRead += (s, e) => reads.Add(e);
            Assert.True(reader.OpenPort());

            // 26 bits: leading parity 1, facility 0x12, number 0x3456, trailing parity 1.
            device.Present("1" + "00010010" + "0011010001010110" + "1");
            Assert.True(reads.TryTake(out var card26, 5000));

            byte[] badChecksum = ProxCardReader.Frame("10101010101010101010101010");
            badChecksum[badChecksum.Length - 1] ^= 1;
            device.Write(badChecksum);
            Thread.Sleep(400);
            device.Write(ProxCardReader.Frame("10101010101010101010101010", 0x5A));
            Thread.Sleep(400);

            // 35 bits behind the other start byte 0xA6.
            string bits35 = "11110000111100001111000011110000101";
            device.Write(ProxCardReader.Frame(bits35, 0xA6));
            Assert.True(reads.TryTake(out var card35, 5000));

            Assert.Equal("000000123456", card26.iRawCradData);
            Assert.Equal(26, card26.ProxLength);
            Assert.Equal(Convert.ToUInt64(bits35, 2).ToString("X10"), card35.iRawCradData);
            Assert.Equal(35, card35.ProxLength);
            Assert.Empty(reads);

            Assert.True(reader.ClosePort());
            Assert.Null(reader.serialPort);
            device.Present(bits35);
            Assert.False(reads.TryTake(out _, 400));
        }

        [Fact]
        public void OpenPortFailsForMissingPort()
        {
            var reader = new ProxReader(Path.Combine(Path.GetTempPath(), "no-such-port"));
            Assert.False(reader.OpenPort());
        }
    }
}
