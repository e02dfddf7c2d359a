// Stand-in for a network gateway of 004 (an RF gateway behind its LAN device server, and the same gateway as
// a USB dongle): UDP discovery and plain TCP configuration on one port, the command tunnel on another
// (16-byte IV, then cipher feedback through the cbx_enc block cipher both ways, as 007 CypherUnmanaged does),
// and an optional plain port that stubs/siusbx connects the USB bridge calls to. It listens on 127.0.0.1 only,
// keeps its configuration records, key, lock table, routing table and the locks in its radio range (their
// pages, clocks, states and logs), and answers every frame from that state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DaldeVex.Stubs
{
    /// <summary>A lock (or range expander) in the gateway's radio range.</summary>
    public class SimLock
    {
        public byte Address, Status, Rssi = 0x20, FWMajor = 2, FWMinor = 5, RFAddress;
        public int LockType = 40;
        public string SerialNo;
        public byte[] BluetoothMac;
        public readonly Dictionary<int, byte[]> Pages = new Dictionary<int, byte[]>();
        /// <summary>8-byte audit records, oldest first: date word (month 4, day 5, year 7 bits), hh, mm, ss, event, d1, d2.</summary>
        public readonly List<byte[]> Log = new List<byte[]>();
        public DateTime? Clock;
        public int LocateSeconds;
        public byte[] Firmware;
        public byte[] SerialBytes => Enumerable.Range(0, 4).Select(i => Convert.ToByte(SerialNo.Substring(2 * i, 2), 16)).ToArray();
    }

    public class GatewaySimulator : IDisposable
    {
        [DllImport("cbx_enc", EntryPoint = "VB_blockEncrypt")]
        static extern void blockEncrypt(byte[] cipher, string key, int bytes, byte[] text, int bits);

        readonly string cipherKey;
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly UdpClient udp;
        volatile bool stopped;

        public int ConfigPort { get; }
        public int TunnelPort { get; }
        public int UsbPort { get; }

        // identity and state
        public byte[] Mac = { 0x00, 0x20, 0x4A, 0x12, 0x34, 0x56 };
        public byte FWMajor = 6, FWMinor = 8, Status = 0x01, DeviceType = 0x57;
        public string UsbSerial = "GW000001", UsbLinkName = "USB-GW";
        /// <summary>The account code the gateway was given with its lock table; null until then (takes any code).</summary>
        public string SecurityKey;
        public byte RFChannel, SyncUpper, SyncLower;
        public bool ExpanderSupported;
        public readonly byte[][] Table = new byte[63][];
        public readonly List<SimLock> LocksInRange = new List<SimLock>();
        public readonly List<SimLock> ExpandersInRange = new List<SimLock>();
        public readonly byte[][] Routing = new byte[7][];
        public List<SimLock> LastDiscovered = new List<SimLock>();
        public byte[] Record0 = new byte[124], Record4 = new byte[130], Record8 = new byte[130], Record9 = new byte[130];
        public byte[] IPTable, GatewayFirmware, ExpanderFirmware;
        public byte EmergencyState, TestModeMinutes, TestModeRFAddress, DiscoveryRssi;
        public bool InTestMode;
        public int GatewayLocateSeconds;
        /// <summary>Fault switches for the error paths: take frames but answer nothing; cut data replies short.</summary>
        public bool Mute, ShortReplies;
        /// <summary>Every frame taken (decrypted), in order.</summary>
        public readonly List<byte[]> Received = new List<byte[]>();

        public GatewaySimulator(int configPort = 30718, int tunnelPort = 10001, int usbPort = 0, string cipherKey = null)
        {
            this.cipherKey = cipherKey ?? DaldeVex.Encryption.CypherUnmanaged.key;
            Record0[4] = 127; Record0[7] = 1; Record0[10] = 8; Record0[16] = 127; Record0[19] = 254;
            Record0[24] = (byte)tunnelPort; Record0[25] = (byte)(tunnelPort >> 8);
            Encoding.ASCII.GetBytes("GWSIM").CopyTo(Record0, 116);
            Record4[6] = 1; Record4[7] = 1;
            for (int i = 0; i < 7; i++) Routing[i] = Enumerable.Repeat((byte)0xFF, 12).ToArray();

            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, configPort));
            ConfigPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            new Thread(UdpLoop) { IsBackground = true }.Start();
            Listen(ConfigPort, ConfigSession);
            TunnelPort = Listen(tunnelPort, s => FrameSession(s, true));
            if (usbPort >= 0) UsbPort = Listen(usbPort, UsbSession);
        }

        int Listen(int port, Action<Socket> session)
        {
            var l = new TcpListener(IPAddress.Loopback, port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            listeners.Add(l);
            new Thread(() =>
            {
                while (!stopped)
                {
                    Socket s;
                    try { s = l.AcceptSocket(); } catch { return; }
                    new Thread(() => { try { using (s) session(s); } catch { } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        public void Dispose()
        {
            stopped = true;
            udp.Close();
            foreach (var l in listeners) l.Stop();
        }

        /// <summary>Starts with these locks in the table under the account code, as a written table leaves it.</summary>
        public void Assign(string securityKey, params SimLock[] locks)
        {
            SecurityKey = securityKey;
            foreach (var l in locks) Table[l.Address - 1] = Entry(l, 0xAA);
        }

        public IEnumerable<SimLock> AssignedLocks => Table.Where(e => e != null)
            .Select(e => LocksInRange.FirstOrDefault(l => l.Address == e[0] && l.SerialBytes.SequenceEqual(e.Skip(1).Take(4))))
            .Where(l => l != null);

        // ---- discovery and configuration (port 30718) ----

        byte[] F7Record()
        {
            var r = new byte[30];
            r[3] = 0xF7;
            r[6] = Convert.ToByte(FWMinor.ToString(), 16);
            r[7] = Convert.ToByte(FWMajor.ToString(), 16);
            r[8] = DeviceType;
            Mac.CopyTo(r, 24);
            return r;
        }

        void UdpLoop()
        {
            while (!stopped)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var q = udp.Receive(ref from);
                    lock (this) Received.Add(q);
                    if (q.Length >= 4 && q[3] == 0xF6 && !Mute)
                        udp.Send(F7Record(), 30, from);
                }
                catch { if (stopped) return; }
            }
        }

        void ConfigSession(Socket s)
        {
            while (true)
            {
                var q = ReadExact(s, 4, null);
                int rest = q[3] == 0xFD ? 120 : q[3] == 0xC8 || q[3] == 0xC9 ? 126 : 0;
                if (rest > 0) q = q.Concat(ReadExact(s, rest, null)).ToArray();
                lock (this) Received.Add(q);
                if (Mute) continue;
                byte[] reply;
                switch (q[3])
                {
                    case 0xF6: reply = F7Record(); break;
                    case 0xE0: reply = Record(Record0, 0xD0); break;
                    case 0xE4: reply = Record(Record4, 0xD4); break;
                    case 0xE8: reply = Record(Record8, 0xD8); break;
                    case 0xFD: Store(q, Record0); reply = new byte[] { 0, q[1], 0, 0xFB }; break;
                    case 0xC8: Store(q, Record8); reply = new byte[] { 0, q[1], 0, 0xB8 }; break;
                    case 0xC9: Store(q, Record9); reply = new byte[] { 0, q[1], 0, 0xB9 }; break;
                    default: continue;
                }
                s.Send(reply);
            }
        }

        static byte[] Record(byte[] record, byte code)
        {
            var r = (byte[])record.Clone();
            r[3] = code;
            return r;
        }

        void Store(byte[] write, byte[] record)
        {
            lock (this) Array.Copy(write, 4, record, 4, record.Length - 4);
        }

        // ---- command frames (tunnel and USB) ----

        class Cfb
        {
            readonly byte[] iv;
            readonly string key;
            int left;
            public Cfb(byte[] iv, string key) { this.iv = (byte[])iv.Clone(); this.key = key; }
            byte Next(byte b, bool decrypting)
            {
                if (left == 0) { blockEncrypt(iv, key, 0, iv, 128); left = 16; }
                int i = 16 - left--;
                byte o = (byte)(iv[i] ^ b);
                iv[i] = decrypting ? b : o;
                return o;
            }
            public byte[] Run(byte[] data, bool decrypting) => data.Select(b => Next(b, decrypting)).ToArray();
        }

        static byte[] ReadExact(Socket s, int n, Cfb cfb)
        {
            var buf = new byte[n];
            for (int got = 0; got < n;)
            {
                int r = s.Receive(buf, got, n - got, SocketFlags.None);
                if (r == 0) throw new SocketException((int)SocketError.ConnectionReset);
                got += r;
            }
            return cfb == null ? buf : cfb.Run(buf, true);
        }

        void UsbSession(Socket s)
        {
            var mode = ReadExact(s, 1, null)[0];
            if (mode == 'I')
                s.Send(Encoding.ASCII.GetBytes(UsbSerial + "\n" + UsbLinkName));
            else
                FrameSession(s, false);
        }

        void FrameSession(Socket s, bool encrypted)
        {
            while (true)
            {
                Cfb rx = null, tx = null;
                if (encrypted)
                {
                    var iv = ReadExact(s, 16, null);
                    rx = new Cfb(iv, cipherKey);
                    tx = new Cfb(iv, cipherKey);
                }
                var frame = ReadExact(s, 3, rx);
                int len = frame[1] << 8 | frame[2];
                if (len > frame.Length) frame = frame.Concat(ReadExact(s, len - frame.Length, rx)).ToArray();
                // a frame over 65,535 bytes carries its length less 65,536 (makeCheckSum): its sum
                // is not where the length points, and the rest of it is already on its way
                if (!SumHolds(frame) && s.Poll(500000, SelectMode.SelectRead))
                    frame = frame.Concat(ReadExact(s, 65536, rx)).ToArray();
                lock (this) Received.Add(frame);
                if (Mute) continue;
                Action<byte[]> send = f => s.Send(tx == null ? f : tx.Run(f, false));
                lock (this) Answer(frame, send);
            }
        }

        public static ushort Sum16(byte[] f, int count) => (ushort)f.Take(count).Sum(b => b);

        /// <summary>Whether a frame ends in the sum16 of the bytes before it, high byte first.</summary>
        static bool SumHolds(byte[] f) => Sum16(f, f.Length - 2) == (f[f.Length - 2] << 8 | f[f.Length - 1]);

        /// <summary>A reply frame: op, length, key, nonce, payload from byte 11, sum16.</summary>
        byte[] Frame(byte op, byte[] request, params byte[] payload)
        {
            var f = new byte[13 + payload.Length];
            f[0] = op;
            int len = f.Length > 65535 ? f.Length - 65536 : f.Length;
            f[1] = (byte)(len >> 8); f[2] = (byte)len;
            if (request.Length >= 13) Array.Copy(request, 3, f, 3, 8);
            payload.CopyTo(f, 11);
            var sum = Sum16(f, f.Length - 2);
            f[f.Length - 2] = (byte)(sum >> 8); f[f.Length - 1] = (byte)sum;
            return f;
        }

        byte[] Data(byte op, byte[] request, params byte[] payload)
        {
            return ShortReplies ? Frame(op, request) : Frame(op, request, payload);
        }

        void Acks(byte[] q, Action<byte[]> send, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (i > 0) Thread.Sleep(1500); // the second ACK comes when the work behind the first is done
                send(Frame(0x15, q));
            }
        }

        SimLock Addressed(byte[] q) => AssignedLocks.FirstOrDefault(l => l.Address == q[11] && l.SerialBytes.SequenceEqual(q.Skip(12).Take(4)));

        byte[] Entry(SimLock l, byte assigned)
        {
            var e = new byte[16];
            e[0] = l.Address; l.SerialBytes.CopyTo(e, 1);
            e[5] = l.Rssi; e[6] = l.LockType < 99 ? Convert.ToByte(l.LockType.ToString(), 16) : (byte)l.LockType;
            e[7] = l.Status; e[8] = l.FWMajor; e[9] = l.FWMinor; e[10] = l.RFAddress; e[14] = l.Rssi; e[15] = assigned;
            return e;
        }

        byte[] DiscoveryReply(byte[] q, IList<SimLock> found)
        {
            var p = new byte[1 + 16 * found.Count];
            p[0] = (byte)found.Count;
            for (int i = 0; i < found.Count; i++)
                Entry(found[i], (byte)(AssignedLocks.Contains(found[i]) ? 0xAA : 0)).CopyTo(p, 1 + 16 * i);
            return Data(0x11, q, p);
        }

        void Answer(byte[] q, Action<byte[]> send)
        {
            int n = q.Length;
            if (n < 5 || !SumHolds(q)) { send(Frame(0x16, q)); return; }
            bool zeroKey = q.Skip(3).Take(6).All(b => b == 0);
            string key = Encoding.ASCII.GetString(q, 3, 6);
            bool keyFree = q[0] == 0x35 || (q[0] == 0x14 && zeroKey);
            if (!keyFree && SecurityKey != null && key != SecurityKey) { send(Frame(0x21, q)); return; }
            SimLock l;
            switch (q[0])
            {
                case 0x11: // discover locks in range, up to the count asked for
                    LastDiscovered = LocksInRange.Take(q[11] == 0 ? LocksInRange.Count : q[11]).ToList();
                    send(DiscoveryReply(q, LastDiscovered));
                    break;
                case 0x35: // escape: end discovery with what was found
                    send(DiscoveryReply(q, LastDiscovered));
                    break;
                case 0x13: // write the lock table (the key copy becomes the gateway's code)
                    SecurityKey = q[11] == 0 ? null : Encoding.ASCII.GetString(q, 11, 6);
                    RFChannel = q[17]; SyncUpper = q[18]; SyncLower = q[19];
                    for (int i = 0; i < 63; i++)
                        Table[i] = q[27 + 16 * i] == 0 ? null : q.Skip(27 + 16 * i).Take(16).ToArray();
                    send(Frame(0x15, q));
                    send(Data(0x13, q, Status, FWMajor, FWMinor));
                    break;
                case 0x14:
                    send(Data(0x14, q, Status, FWMajor, FWMinor));
                    break;
                case 0x17: // poll the locks: their state, signal and version go into the table
                    foreach (var a in AssignedLocks)
                    {
                        var e = Table.First(t => t != null && t[0] == a.Address);
                        e[5] = a.Rssi; e[7] = a.Status; e[8] = a.FWMajor; e[9] = a.FWMinor; e[14] = a.Rssi;
                    }
                    Acks(q, send, ExpanderSupported ? 2 : 1);
                    break;
                case 0x19: // profile pages: 6-byte page header, 263 bytes, sum16 each
                    if ((l = Addressed(q)) == null || (n - 19) % 271 != 0) { send(Frame(0x16, q)); break; }
                    var pages = new Dictionary<int, byte[]>();
                    for (int o = 17; o + 271 <= n - 2; o += 271)
                    {
                        var data = q.Skip(o + 6).Take(263).ToArray();
                        if (q[o] != 5 || Sum16(q.Skip(o).ToArray(), 5) % 256 != q[o + 5] || Sum16(data, 263) != (q[o + 269] << 8 | q[o + 270]))
                        { send(Frame(0x16, q)); return; }
                        pages[q[o + 1] << 8 | q[o + 2]] = data;
                    }
                    foreach (var p in pages) l.Pages[p.Key] = p.Value;
                    Acks(q, send, 2);
                    break;
                case 0x1A: // log (max length 0: the Bluetooth MAC)
                    if ((l = Addressed(q)) == null) { send(Frame(0x16, q)); break; }
                    send(Frame(0x15, q));
                    int max = q[16] << 8 | q[17];
                    var head = new byte[] { q[11] }.Concat(q.Skip(12).Take(4)).Concat(new byte[] { 0 });
                    send(Data(0x19, q, head.Concat(max == 0 ? l.BluetoothMac ?? new byte[6]
                        : l.Log.Skip(Math.Max(0, l.Log.Count - max)).SelectMany(r => r)).ToArray()));
                    break;
                case 0x1B: // clock, binary fields; address 0 sets every lock
                    if (q[11] != 0 && !AssignedLocks.Any(a => a.Address == q[11])) { send(Frame(0x16, q)); break; }
                    var clock = new DateTime(q[19] * 100 + q[14], q[12], q[13], q[15], q[16], q[17]);
                    foreach (var a in AssignedLocks.Where(a => q[11] == 0 || a.Address == q[11])) a.Clock = clock;
                    send(Frame(0x15, q));
                    break;
                case 0x1C: // locate (address 0 and no serial: the gateway itself)
                    if (q[11] == 0) GatewayLocateSeconds = q[16];
                    else if ((l = Addressed(q)) != null) l.LocateSeconds = q[16];
                    else { send(Frame(0x16, q)); break; }
                    send(Frame(0x15, q));
                    break;
                case 0x1D: // unassign one lock
                    for (int i = 0; i < 63; i++)
                        if (Table[i] != null && Table[i][0] == q[11] && Table[i].Skip(1).Take(4).SequenceEqual(q.Skip(12).Take(4))) Table[i] = null;
                    send(Frame(0x15, q));
                    break;
                case 0x1F: GatewayFirmware = q.Skip(11).Take(n - 13).ToArray(); send(Frame(0x15, q)); break;
                case 0x9A: ExpanderFirmware = q.Skip(11).Take(n - 13).ToArray(); Acks(q, send, 2); break;
                case 0x20:
                    if ((l = Addressed(q)) == null) { send(Frame(0x16, q)); break; }
                    l.Firmware = q.Skip(16).Take(n - 18).ToArray();
                    Acks(q, send, 2);
                    break;
                case 0x23: // table: count, RF settings, entries from byte 28
                    var t = new byte[17 + 63 * 16];
                    t[0] = (byte)Table.Count(e => e != null);
                    t[7] = RFChannel; t[8] = SyncUpper; t[9] = SyncLower;
                    for (int i = 0; i < 63; i++) Table[i]?.CopyTo(t, 17 + 16 * i);
                    send(Data(0x23, q, t));
                    break;
                case 0x24: IPTable = q.Skip(11).Take(n - 13).ToArray(); send(Frame(0x15, q)); break;
                case 0x25: InTestMode = true; TestModeMinutes = q[11]; TestModeRFAddress = q[9]; send(Frame(0x15, q)); break;
                case 0x26: InTestMode = false; TestModeMinutes = q[11]; TestModeRFAddress = q[9]; send(Frame(0x15, q)); break;
                case 0x75: // one lock in (2) or out of (1) passage
                    if ((l = Addressed(q)) == null) { send(Frame(0x16, q)); break; }
                    l.Status = (byte)(q[16] == 2 ? l.Status | 0x02 : l.Status & ~0x02);
                    send(Frame(0x15, q));
                    break;
                case 0x77: // emergency: 66 lockdown, 44 passage, 88 normal, on every assigned lock
                    EmergencyState = q[11];
                    foreach (var a in AssignedLocks)
                        a.Status = (byte)(a.Status & ~0x21 | (q[11] == 0x66 ? 0x01 : q[11] == 0x44 ? 0x20 : 0));
                    send(Frame(0x15, q));
                    break;
                case 0x90: // expander discovery: found expanders fill the free routing slots
                    foreach (var x in ExpandersInRange.Where(x => !Routing.Any(r => r.Skip(1).Take(4).SequenceEqual(x.SerialBytes))))
                    {
                        int slot = Array.FindIndex(Routing, r => r[0] == 0xFF);
                        if (slot < 0) break;
                        Routing[slot] = new byte[] { (byte)(210 + slot) }.Concat(x.SerialBytes)
                            .Concat(new byte[] { 0, 0, 0, x.Rssi, x.Status, x.FWMajor, x.FWMinor }).ToArray();
                    }
                    Acks(q, send, 2);
                    break;
                case 0x9C: // routing table: group, then 7 records of 12 bytes
                    send(Data(0x9C, q, new byte[] { 1 }.Concat(Routing.SelectMany(r => r)).ToArray()));
                    break;
                case 0x9D: // write routing table: 7 records of 9 bytes; status and version stay
                    for (int i = 0; i < 7; i++)
                    {
                        var r = q.Skip(11 + 9 * i).Take(9).ToArray();
                        Routing[i] = r.Concat(r[0] == 0xFF ? new byte[] { 0xFF, 0xFF, 0xFF } : Routing[i].Skip(9).ToArray()).ToArray();
                    }
                    send(Frame(0x15, q));
                    break;
                case 0xA8: // reset one expander: serial at 9..12, RF address at 13
                    for (int i = 0; i < 7; i++)
                        if (Routing[i][0] == q[13] && Routing[i].Skip(1).Take(4).SequenceEqual(q.Skip(9).Take(4)))
                            Routing[i] = Enumerable.Repeat((byte)0xFF, 12).ToArray();
                    send(Frame(0x15, q));
                    break;
                case 0xA9: DiscoveryRssi = q[9]; send(Frame(0x15, q)); break;
                default: send(Frame(0x16, q)); break;
            }
        }
    }
}
