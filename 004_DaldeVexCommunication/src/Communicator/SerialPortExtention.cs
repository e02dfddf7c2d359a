/*
 * Serial port helpers shared by the senders and receivers. Writes clear pending input first. Reads
 * poll the byte counts against a wall-clock deadline with optional cancellation, sleeping 5 ms
 * between checks.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public static class SerialPortExtention
    {
        public static bool statusWait(this SerialPort serialPort, CancellationTokenSource cancel, params SerialPortConstraints[] status)
        {
            return statusWait(serialPort, cancel, 15, status);   
        }

        /// <summary>
        /// Reads and drops bytes one at a time until one equals any expected status, so unrelated
        /// input is consumed. The deadline is checked after each pass, so a zero timeout still gets
        /// one check. A cancelled token ends the wait with false.
        /// </summary>
        public static bool statusWait(this SerialPort serialPort, CancellationTokenSource cancel, double timeoutSecond, params SerialPortConstraints[] status)
        {
            DateTime StartTimespan = DateTime.Now.AddSeconds(timeoutSecond);
            while (cancel == null || !cancel.IsCancellationRequested)
            {
                if (serialPort.BytesToRead > 0)
                {
                    int response = serialPort.ReadByte();
                    if (status.Any(e => ((byte)e) == response))
                    {
                        return true;
                    }
                }
                else
                {
                    Thread.Sleep(5);
                }

                if (DateTime.Now.CompareTo(StartTimespan) > 0)
                {
                    return false;
                }
            }
            return false;
        }

        public static bool writeSync(this SerialPort serialPort, string command, CancellationTokenSource cancel = null)
        {
            return writeSync(serialPort, command.toByteArray(), cancel);
        }

        public static bool writeSync(this SerialPort serialPort, byte[] command, CancellationTokenSource cancel = null, double timeoutSecond = 5)
        {
            if (cancel != null && cancel.IsCancellationRequested)
            {
                return false;
            }

            // Because input is cleared before the write, later counts and reads see only the reply
            // to this command.
            serialPort.DiscardInBuffer();
            serialPort.Write(command, 0, command.Length);

            return writeWait(serialPort, cancel, timeoutSecond);
        }

        /// <summary>
        /// Waits until the output buffer has drained, clearing input on each pass. It fails on
        /// timeout or cancellation.
        /// </summary>
        public static bool writeWait(this SerialPort serialPort, CancellationTokenSource cancel = null, double timeoutSecond = 5)
        {
            DateTime StartTimespan = DateTime.Now.AddSeconds(timeoutSecond);
            while (serialPort.BytesToWrite != 0)
            {
                serialPort.DiscardInBuffer();
                if (DateTime.Now.CompareTo(StartTimespan) > 0)
                {
                    return false;
                }
                if (cancel != null && cancel.IsCancellationRequested)
                {
                    return false;
                }
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Succeeds once at least bufferSize bytes are waiting, without reading them.
        /// </summary>
        public static bool readWait(this SerialPort serialPort, int bufferSize, CancellationTokenSource cancel = null, double timeoutSecond = 5)
        {
            DateTime StartTimespan = DateTime.Now.AddSeconds(timeoutSecond);
            while (serialPort.BytesToRead < bufferSize)
            {
                if (DateTime.Now.CompareTo(StartTimespan) > 0)
                {
                    return false;
                }
                if (cancel != null && cancel.IsCancellationRequested)
                {
                    return false;
                }
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Takes a slice of whatever is buffered right now, and the bytes outside the slice are
        /// consumed too. Callers run readWait first so that the slice exists.
        /// </summary>
        public static byte[] readSpecific(this SerialPort serialPort, CancellationTokenSource cancel, int skip, int take)
        {
            return serialPort.readAll(cancel).Skip(skip).Take(take).ToArray();
        }

        public static byte[] readAll(this SerialPort serialPort, CancellationTokenSource cancel)
        {
            byte[] buffer = new byte[serialPort.BytesToRead];
            serialPort.Read(buffer, 0, buffer.Length);
            return buffer;
        }
    }
}
