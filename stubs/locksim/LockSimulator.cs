// Stand-in for a door lock (models 1, 2, 3) or the DTM hand-held on the PC's serial cable.
// It runs on one end of a socat pseudo-terminal pair; the program opens the other end as its
// serial port. It echoes every byte it is sent, keeps the pages it is written and answers reads
// from what it holds, in the byte protocol of DaldeVex.Communication (paged 05/06/08 commands for
// models 2/3, 132-byte blocks for model 1, mode bytes and banks for the DTM).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace DaldeVex.Stubs
{
    public sealed class LockSimulator : IDisposable
    {
        public enum Kind { Model1, Paged, Dtm }

        public Kind kind { get; }
        public string portName { get; }
        /// <summary>Pages of a lock: 263 bytes (models 2/3) or 128 bytes (model 1).</summary>
        public Dictionary<int, byte[]> pages { get; } = new Dictionary<int, byte[]>();
        /// <summary>DTM memory, keyed "lockID/function/bank/page", 128 bytes each.</summary>
        public Dictionary<string, byte[]> dtmPages { get; } = new Dictionary<string, byte[]>();
        /// <summary>How often each page was read.</summary>
        public Dictionary<int, int> reads { get; } = new Dictionary<int, int>();
        public List<string> commands { get; } = new List<string>();
        /// <summary>The DTM's security code (bytes 13..18 of every DTM command).</summary>
        public string dtmKey { get; set; } = "123456";
        /// <summary>Sends nothing at all (a lock that is not there).</summary>
        public bool silent { get; set; }
        /// <summary>The next read of this page (paged models) goes out with a wrong checksum.</summary>
        public int corruptPage { get; set; } = -1;

        readonly Process socat;
        readonly FileStream input, output;
        readonly object sync = new object();
        readonly List<byte> frame = new List<byte>();
        DateTime last = DateTime.Now;
        bool ready = true;          // sends NAK (lock) or '6' (DTM) while waiting for a session
        // model 1 / DTM block stream state
        int eots, streamPage, streamEnd;
        string streamKey;
        byte[] pendingCommand;

        public LockSimulator(string dir, Kind kind)
        {
            this.kind = kind;
            Directory.CreateDirectory(dir);
            string lockEnd = Path.Combine(dir, "lock");
            portName = Path.Combine(dir, "pc");
            File.Delete(lockEnd); File.Delete(portName);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={lockEnd} pty,raw,echo=0,link={portName}") { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(lockEnd) && File.Exists(portName)); i++) Thread.Sleep(50);
            input = new FileStream(lockEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(lockEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(readLoop) { IsBackground = true }.Start();
            new Thread(idleLoop) { IsBackground = true }.Start();
        }

        // ---- seeding (models 2/3) ----
        public byte[] page(int no)
        {
            if (!pages.TryGetValue(no, out var p))
                pages[no] = p = Enumerable.Repeat((byte)0xFF, kind == Kind.Model1 ? 128 : 263).ToArray();
            return p;
        }

        /// <summary>Feature page 1022: model at 10, lock type at 11 (decimal digits as hex), daylight saving at 22..25, lock ID BCD at 31..32, code at 33..38.</summary>
        public void seedFeature(int model, int lockType, int lockID, string code, byte codeLength = 4, byte autoLock = 5)
        {
            var f = page(1022);
            f[5] = codeLength; f[6] = autoLock; f[10] = bcd(model); f[11] = bcd(lockType);
            f[15] = 0x08; f[31] = bcd(lockID / 100); f[32] = bcd(lockID % 100);
            f[22] = 0x03; f[23] = 0x21; f[24] = 0x11; f[25] = 0x21; // daylight saving: 2nd Sunday March to 1st Sunday November
            for (int i = 0; i < 6; i++) f[33 + i] = (byte)code[i];
        }

        public void seedDate(DateTime d)
        {
            var p = page(1021);
            byte[] v = { bcd(d.Month), bcd(d.Day), bcd(d.Year % 100), (byte)((int)d.DayOfWeek + 1), bcd(d.Hour), bcd(d.Minute), bcd(d.Second) };
            v.CopyTo(p, 0);
        }

        /// <summary>A keypad user in slot 1..: code digits (0 kept as B), groups in the high nibble, status bit 0 = enabled.</summary>
        public void seedUser(int slot, string code, int groups, bool enabled)
        {
            int pg = (slot - 1) / 50, k = (slot - 1) % 50;
            string d = code.Replace('0', 'B').PadRight(6, 'F');
            byte[] rec = { Convert.ToByte(d.Substring(0, 2), 16), Convert.ToByte(d.Substring(2, 2), 16), Convert.ToByte(d.Substring(4, 2), 16),
                (byte)(groups << 4 | 1), (byte)(enabled ? 1 : 0) };
            for (int j = 0; j < 5; j++) page(pg)[k + 50 * j] = rec[j];
        }

        /// <summary>Log ring: writes 6-byte records (hh mm ss event d1 d2) on page 1024 from byte 3 and points a slot of page 1975 at their end.</summary>
        public void seedLog(params byte[][] records)
        {
            var p = page(1024);
            p[0] = 0; p[1] = 0x04; p[2] = 0x00;
            int at = 3;
            foreach (var r in records) { r.CopyTo(p, at); at += 6; }
            int end = at - 5;      // the reader keeps the pointer page up to end + 6 of what it is sent (one header byte first)
            new byte[] { 0xFF, 0x04, 0x00, (byte)(end >> 8), (byte)end }.CopyTo(page(1975), 4);
        }

        /// <summary>Model 1 feature page 12: firmware version at 93 (decimal digits as hex), lock ID BCD at 94..95,
        /// DST rule at 115..118, code length at 120, auto-lock at 122.</summary>
        public void seedModel1(int firmware, int lockID, byte codeLength = 4, byte autoLock = 5)
        {
            var f = page(12);
            f[93] = bcd(firmware); f[94] = bcd(lockID / 100); f[95] = bcd(lockID % 100);
            new byte[] { 0x03, 0x21, 0x11, 0x21 }.CopyTo(f, 115);
            f[120] = codeLength; f[122] = autoLock;
        }

        public void seedDtm(int lockID, int function, int bank, int pageNo, byte[] data) => dtmPages[$"{lockID}/{function}/{bank}/{pageNo}"] = data;

        static byte bcd(int v) => Convert.ToByte(v.ToString().PadLeft(2, '0').Substring(0, 2), 16);

        // ---- wire ----
        void send(params byte[] b)
        {
            if (silent) return;
            lock (sync) { output.Write(b, 0, b.Length); output.Flush(); }
        }

        void idleLoop()
        {
            while (true)
            {
                Thread.Sleep(100);
                lock (sync)
                {
                    if ((DateTime.Now - last).TotalSeconds > 3 && kind != Kind.Model1) ready = true;
                    if ((DateTime.Now - last).TotalSeconds > 0.7) frame.Clear();
                    if (ready && !silent && (DateTime.Now - last).TotalSeconds > 0.3)
                    {
                        byte b = kind == Kind.Dtm ? (byte)0x36 : (byte)0x15;
                        output.Write(new[] { b }, 0, 1); output.Flush();
                    }
                }
            }
        }

        void readLoop()
        {
            var buf = new byte[1024];
            try
            {
                while (true)
                {
                    int n = input.Read(buf, 0, buf.Length);
                    if (n <= 0) return;
                    lock (sync)
                    {
                        last = DateTime.Now;
                        ready = false;
                        if (!silent) { output.Write(buf, 0, n); output.Flush(); }   // the cable echoes every byte
                        for (int i = 0; i < n; i++) take(buf[i]);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        void take(byte b)
        {
            if (kind == Kind.Paged) { takePaged(b); return; }
            // model 1 and DTM: 132-byte SOH frames, single control bytes between them
            if (frame.Count == 0 && b != 0x01)
            {
                control(b);
                return;
            }
            frame.Add(b);
            if (frame.Count < 132) return;
            var f = frame.ToArray();
            frame.Clear();
            if (sum8(f, 3, 128) != f[131]) { send(0x15); return; }
            if (f[1] == 0 && f[2] == 0xFF) command(f);
            else if ((f[1] ^ 0xFF) == f[2]) block(f);
            else send(0x15);
        }

        void takePaged(byte b)
        {
            frame.Add(b);
            if (frame.Count < 6) return;
            var h = frame.Take(6).ToArray();
            if (sum8(h, 0, 5) != h[5]) { frame.Clear(); return; }
            int no = h[1] * 256 + h[2];
            if (h[0] == 0x06)
            {
                frame.Clear();
                commands.Add("read " + no);
                reads[no] = reads.TryGetValue(no, out var c) ? c + 1 : 1;
                var data = new byte[263];
                data[0] = h[2];
                Array.Copy(page(no), 0, data, 1, 262);
                int s = data.Sum(x => x) & 0xFFFF;
                if (no == corruptPage) { corruptPage = -1; s ^= 0x5A; }
                send(data.Concat(new[] { (byte)(s >> 8), (byte)s }).ToArray());
            }
            else if (h[0] == 0x05)
            {
                if (frame.Count < 6 + 265) return;
                var data = frame.Skip(6).Take(263).ToArray();
                int s = data.Sum(x => x) & 0xFFFF;
                bool good = frame[6 + 263] == (s >> 8) && frame[6 + 264] == (byte)s;
                frame.Clear();
                commands.Add("write " + no);
                if (good) pages[no] = data;
                send(good ? (byte)0x06 : (byte)0x15);
            }
            else if (h[0] == 0x08)
            {
                frame.Clear();
                commands.Add("end");
                ready = true;
            }
            else frame.Clear();
        }

        void control(byte b)
        {
            if (streaming)
            {
                if (b == 0x06) streamPage++;
                if (b != 0x06 && b != 0x15) return;
                if (streamPage <= streamEnd) sendBlock();
                else { streaming = false; closing = 2; send(0x04); }
            }
            else if (closing > 0 && b == 0x06)
            {
                if (--closing > 0) send(0x04);
                else ready = kind == Kind.Model1;
            }
            else if (b == 0x04) // EOT after a model 1 command or blocks: ACK, and act on the command after the second
            {
                send(0x06);
                if (++eots < 2) return;
                eots = 0;
                var f = pendingCommand;
                pendingCommand = null;
                if (f != null && f[6] == 0x01) { streamKey = null; streamPage = f[7]; streamEnd = f[8] - 1; waitNak = true; }
                else ready = true;
            }
            else if (b == 0x15 && waitNak) { waitNak = false; streaming = true; sendBlock(); }
        }
        bool streaming, waitNak;
        int closing;

        void command(byte[] f)
        {
            if (kind == Kind.Model1)
            {
                commands.Add("cmd " + BitConverter.ToString(f, 6, Math.Max(1, (int)f[3])));
                send(0x06);
                pendingCommand = f;       // acted on after the EOT pair
                eots = 0;
                return;
            }
            // DTM: key at 13..18, bank at 5, payload at 6..12
            string key = new string(f.Skip(13).Take(6).Select(x => (char)x).ToArray());
            commands.Add(BitConverter.ToString(f, 4, 9));    // baud, bank, payload
            if (key != dtmKey) { send(0x15); return; }
            if (f[6] == 0x03 && f[7] == 0x95) send(f[8] == 0 ? (byte)0x33 : (byte)0x06);
            else if (f[6] == 0x03 && f[7] == 0x98)
            {
                dtmPages.Clear();
                send(0x06);
                new Thread(() => { Thread.Sleep(300); send(0x33); }) { IsBackground = true }.Start();   // '3' once the erase is done
            }
            else if (f[6] == 0x04) { send(0x06); ready = true; }
            else if (f[6] == 0x01 || f[6] == 0x02)
            {
                int lockID = int.Parse(f[11].ToString("X2") + f[12].ToString("X2"));
                string k = $"{lockID}/{f[9]}/{f[5]}/";
                if (f[6] == 0x02) { streamKey = null; writeKeyPrefix = k; send(0x06); return; }
                streamKey = k; streamPage = f[7]; streamEnd = f[8]; streaming = true;
                send(0x06);
                sendBlock();
            }
            else send(0x06);
        }
        string writeKeyPrefix;

        void sendBlock()
        {
            byte[] data;
            if (streamKey != null)
                data = dtmPages.TryGetValue(streamKey + streamPage, out var d) ? d : Enumerable.Repeat((byte)0xFF, 128).ToArray();
            else
            {
                reads[streamPage] = reads.TryGetValue(streamPage, out var c) ? c + 1 : 1;
                data = page(streamPage);
            }
            send(new byte[] { 0x01, (byte)streamPage, (byte)(streamPage ^ 0xFF) }.Concat(data).Concat(new[] { sum8(data, 0, 128) }).ToArray());
        }

        void block(byte[] f)
        {
            var data = f.Skip(3).Take(128).ToArray();
            if (kind == Kind.Dtm) dtmPages[writeKeyPrefix + f[1]] = data;
            else { pages[f[1]] = data; commands.Add("block " + f[1]); }
            send(0x06);
        }

        static byte sum8(byte[] b, int start, int count)
        {
            int s = 0;
            for (int i = start; i < start + count; i++) s += b[i];
            return (byte)s;
        }

        public void Dispose()
        {
            try { if (!socat.HasExited) socat.Kill(); } catch (InvalidOperationException) { }
            input.Dispose(); output.Dispose(); socat.Dispose();
        }
    }
}
