/*
 * Reads proximity-card frames from a serial port and raises ProxDataRead with the card data as hex
 * text. ProxReader opens the port, and its DataReceived callback reads the buffered frame, checks
 * the start byte and checksum, then cuts fields out of the hex form built by ByteToStrings.
 * ClosePort and Dispose close the port and drop it, so the next OpenPort creates a new one.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.LanroRo {
	public static class ByteToStrings {
		public static string ByteToTextStr(byte b) {
			// Always emits two uppercase digits, high nibble first, so 0x0A gives "0A" and each
			// byte sits at twice its index in the joined string.
			return string.Format("{0:X}{1:X}", (object)(b >> 4), (object)(b & 15));
		}

		public static string BytesToHexStr(byte[] val) {
			if (val != null && val.Length != 0) {
				string str = string.Empty;
				for (int index = 0; index < val.Length; ++index)
					str += ByteToStrings.ByteToTextStr(val[index]);
				return str;
			}
			return string.Empty;
		}

		public static string GetBytesToHexStr(this byte[] val) {
			return ByteToStrings.BytesToHexStr(val);
		}
	}
	public class ProxReader : IDisposable {
		public SerialPort serialPort { get; set; }

		public string portName { get; set; }

		public int baudRate { get; set; }

		public int dataBits { get; set; }

		public event EventHandler<DataReadEventArgs> ProxDataRead;

		public ProxReader() {
			this.baudRate = 9600;
			this.dataBits = 8;
		}

		public ProxReader(string PortName) : this() {
			this.portName = PortName;
		}

		public bool OpenPort() {
			try {
				if (this.serialPort == null)
					this.serialPort = new SerialPort(this.portName);
				if (!this.serialPort.IsOpen) {
					this.serialPort.BaudRate = this.baudRate;
					this.serialPort.Parity = Parity.None;
					this.serialPort.StopBits = StopBits.One;
					this.serialPort.DataBits = this.dataBits;
					this.serialPort.Handshake = Handshake.None;
					// Removing before adding keeps a single handler attached when the same port
					// object is reopened, so each frame raises the event once.
					this.serialPort.DataReceived -= new SerialDataReceivedEventHandler(this.DataReceivedHandler);
					this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.DataReceivedHandler);
					this.serialPort.Open();
				}
				return this.serialPort.IsOpen;
			} catch {
				return false;
			}
		}

		private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e) {
			try {
				SerialPort port = (SerialPort)sender;
				// The pause lets the rest of the frame arrive before BytesToRead fixes how much is
				// read.
				Thread.Sleep(100);
				string rawCradData = string.Empty;
				int proxLength = port.BytesToRead;
				byte[] data = new byte[proxLength];
				port.Read(data, 0, proxLength);
				// Frames must start with 165 or 166; a frame too short for the Substring offsets
				// throws and is dropped by the empty catch.
				if (ProxReader.validateChecksum(data) && ((int)data[0] == 165 || (int)data[0] == 166)) {
					string hexStr = data.GetBytesToHexStr();
					// Takes the byte three from the end as the card's bit count; the payload is
					// bytes 1 through Length-4.
					int num = Convert.ToInt32(hexStr.Substring(data.Length * 2 - 6, 2), 16);
					if (num == 26) {
						// For 26-bit cards, drop the trailing bit and keep the next 24 bits; e.g.
						// payload 0x0123456 >> 1 = 0x091A2B, printed as 000000091A2B, 12 hex
						// digits.
						long num1 = Convert.ToInt64(hexStr.Substring(2, data.Length * 2 - 8), 16) >> 1 & 0x00ffffff;
						rawCradData = num1.ToString("X12");
					} else {
						rawCradData = hexStr.Substring(2, data.Length * 2 - 8);
					}

					if(ProxDataRead != null) {
						DataReadEventArgs dataReadEventArgs = new DataReadEventArgs(rawCradData, num, true);
						this.ProxDataRead((object)this, dataReadEventArgs);
					}
				}
			}catch {

			}
		}

		public bool OpenPort(string PortName) {
			this.portName = PortName;
			return this.OpenPort();
		}

		public bool ClosePort() {
			try {
				if (this.serialPort != null && this.serialPort.IsOpen) {
					this.serialPort.Close();
					this.serialPort = (SerialPort)null;
				}
				return true;
			} catch {
				return false;
			}
		}

		public void Dispose() {
			this.ClosePort();
		}

		private static bool validateChecksum(byte[] data) {
			if (data == null || data.Length <= 0)
				return false;
			// Sums bytes 1 through Length-2 and compares the low byte with the last byte, e.g. A5
			// 01 02 03 sums to 3 and passes.
			int length = data.Length - 2;
			int num1 = 0;
			try {
				for (int index = 1; index <= length; ++index)
					num1 = num1 + (int)data[index];
				// Keeping the last two hex digits keeps only the low byte, so a sum of 0x1FF
				// compares as 0xFF.
				string str = num1.ToString("X").PadLeft(4, '0');
				int num2 = Convert.ToInt32(str.Substring(str.Length - 2, 2), 16);
				return (long)(ulong)data[length + 1] == (long)num2;
			} catch {
				return false;
			}
		}
	}

	public class DataReadEventArgs : EventArgs {
		public DataReadEventArgs(string rawCradData, int proxLength, bool validRead) {
			this.iRawCradData = rawCradData;
			this.ProxLength = proxLength;
			this.ValidRead = validRead;
		}

		/// <summary>
		/// Holds the frame's bit-count byte, not a byte length.
		/// </summary>
		public int ProxLength { get; set; }

		public bool ValidRead { get; set; }

		public string iRawCradData { get; set; }
	}
}
