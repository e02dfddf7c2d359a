/*
 * Runs commands against a DTM over a serial port. initialize opens the port at 9600 baud, waits
 * for the device to report its lock or DTM3 state, switches it into DTM3 mode and can then set a
 * faster rate. The initializer it fills is shared by every later send in the session. Subclasses
 * implement communicate(initializer) for the transfer itself. The overloads with retry and wait
 * repeat an attempt until it succeeds, the attempts run out, the user cancels or the session was
 * never initialized. erase, updateDateTime and signOut are helpers that subclasses call inside an
 * open session.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Communication.Packagers;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace DaldeVex.Communication.DTMCommands
{
    public abstract class CommandBaseDTM : DeviceCommandBase, IDisposable
    {
        /// <summary>
        /// Performs one transfer on a port that is already open and initialized, and returns true
        /// on success; the retry overloads call this repeatedly.
        /// </summary>
        public abstract bool communicate(InitializerSerialDTM initializer);
        public DTMDetail dtm { get; protected set; }
        public CommunicationOptionDTM option { get; protected set; }
        public InitializerSerialDTM initializer { get; set; }
        /// <summary>
        /// Leaves option unset, so a subclass using this constructor must assign option before
        /// initialize runs, because canCommunicate and changeBaudRate write option.message.
        /// </summary>
        public CommandBaseDTM(InitializerSerialDTM initializer, CommunicationOptionDTM option = null)
        {
            dtm = null;
            this.initializer = initializer;
        }
        
        /// <summary>
        /// Used for per-device sub-commands; initializer stays null here, and the subclasses shown
        /// assign it when the parent passes its session into communicate(initializer).
        /// </summary>
        protected CommandBaseDTM(CommunicationOptionDTM option = null, DTMDetail dtm = null)
        {
            this.option = option;
            this.dtm = dtm;
        }

        public virtual bool processData()
        {
            return true;
        }

        /// <summary>
        /// retry counts total attempts. With retry 2, a failed first attempt decrements it to 1,
        /// sleeps wait seconds and tries again; a second failure decrements it to 0 and returns
        /// false.
        /// </summary>
        public bool communicate(InitializerSerialDTM initializer, int retry = 2, double wait = 1)
        {
            do
            {
                if (communicate(initializer))
                {
                    return true;
                }
            } while (checkNext(ref retry, wait));
            return false;
        }

        private bool checkNext(ref int retry, double wait)
        {
            // Reads the initializer field, not a parameter, so the field must be set before any
            // retry; a cancelled token or an uninitialized session ends retrying at once, without
            // sleeping.
            if (--retry <= 0 || (initializer.cancel != null && initializer.cancel.IsCancellationRequested) || !initializer.initialized)
            {
                return false;
            }
            Thread.Sleep(TimeSpan.FromSeconds(wait));
            return true;
        }
        /// <summary>
        /// Opens a fresh session, runs one transfer and disposes the initializer when the using
        /// block ends; initialize returns the same object held in the initializer field, so the
        /// field is disposed too.
        /// </summary>
        public virtual bool communicate()
        {
            using (InitializerSerialDTM i = initialize())
            {
                if (i.initialized)
                {
                    return communicate(i);
                }
            }
            return false;
        }
        /// <summary>
        /// The default retry of 1 means one attempt and no wait; each further attempt reopens the
        /// port through communicate().
        /// </summary>
        public bool communicate(int retry = 1, double wait = 1)
        {
            do
            {
                if (communicate())
                {
                    return true;
                }
            } while (checkNext(ref retry, wait));
            return false;
        }
        public InitializerSerialDTM initialize(bool changeBaudRate = true)
        {
            try
            {
                // The port always opens at 9600 baud; a faster configured rate is applied only
                // afterwards, by changeBaudRate.
                initializer.serialPort = new SerialPort(initializer.portName, 9600, Parity.None, 8, StopBits.One) { Encoding = Encoding.Default, RtsEnable = true };
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.CommunicatingWith, initializer.serialPort.PortName)));
                initializer.serialPort.Open();

                // If an exception is thrown before this line, for example by a port that cannot be
                // opened, initialized is not assigned and keeps its earlier value.
                initializer.initialized = canCommunicate(changeBaudRate);
                if (!initializer.initialized)
                {
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate));
                }

            }
            catch (Exception e)
            {
                deviceResponseFire(new DeviceMessageEventArgs(e.Message));
                resposeMessage = e.Message;
                // Only the first error is kept in initializer.message; later errors leave it
                // unchanged.
                if (string.IsNullOrEmpty(initializer.message)) { initializer.message = resposeMessage; }
            }
            return initializer;
        }

        private bool changeBaudRate()
        {
            // The third char carries the configured rate's value; turnIntoDTM3Mode uses the same
            // builder with its default value.
            char[] packet = changeBaudRatePacket(initializer.baudRate.value);
            option.message = string.Format(Strings.CommunicatingWith, initializer.serialPort.PortName);
            SenderLegacyBase ss = new SenderDTM(initializer.securityKey, packet, option, initializer.baudRate.value);
            // Uses a short timeout with two attempts; the local port is switched to the matching
            // display rate only when the device accepts the change, so both ends change together.
            if (ss.send(initializer.serialPort, initializer.cancel, timeoutSecond: 0.1, retry: 2, wait: 150))
            {
                initializer.serialPort.BaudRate = initializer.baudRate.display;
            }
            // Returns true even when the send fails, leaving the port at its current rate, so
            // canCommunicate does not fail because of the rate change.
            return true;
        }

        private char[] changeBaudRatePacket(byte baudRate = 0)
        {
            return (new char[] { '\x0003', '\x0095', (char)baudRate, '\xFE', '\x0001' });
        }
        protected bool updateDateTime()
        {
            // Sends each date-time packet in turn and stops at the first failed send;
            // initializer.cancel must be non-null here because it is read without a check.
            var packagers = new DateTimePackagerDTM(initializer.securityKey, option);
            foreach (var sender in packagers.createPackets())
            {
                if (initializer.cancel.IsCancellationRequested) { return false; }
                if (!sender.send(initializer.serialPort, initializer.cancel))
                {
                    return false;
                }
            }
            return true;
        }

        protected bool erase()
        {
            option.message = Strings.ErasingData;
            // Sends the erase request, requires an ACK and then waits for the device to report
            // DTM3ID again before going on.
            if (new SenderDTM(initializer.securityKey, new char[] { '\x3', '\x98' }, option, 0).send(initializer.serialPort, initializer.cancel, SerialPortConstraints.ACK) &&
                   initializer.serialPort.statusWait(initializer.cancel, SerialPortConstraints.DTM3ID))
            {
                // After the erase, the port is set back to 9600, the rate it was opened at, and
                // the baud change is repeated when the configured rate differs; a configured
                // display rate of 9600 skips this step.
                if (initializer.baudRate.display != 9600) { initializer.serialPort.BaudRate = 9600; changeBaudRate(); }
                return true;
            }
            return false;
        }

        public bool signOut()
        {
            // Passes no cancellation token, so the sign-out is still sent after the user cancels;
            // it is a single attempt with a 2 second timeout.
            return new SenderDTM(initializer.securityKey, new char[] { '\x0004' }, option, initializer.baudRate.value).send(initializer.serialPort, null, SerialPortConstraints.ACK, timeoutSecond: 2, retry: 1, wait: 100);
        }

        protected bool canCommunicate(bool changeBaudRate)
        {
            // Passes when the device reports either LOCKMODE or DTM3ID; any other status, a
            // timeout or a cancel fails the session.
            if (!initializer.serialPort.statusWait(initializer.cancel, SerialPortConstraints.LOCKMODE, SerialPortConstraints.DTM3ID))
            {
                return false;
            }

            option.message = string.Format(Strings.CommunicatingWith, initializer.serialPort.PortName);

            // The order of the && matters: the rate change runs only when the mode switch
            // succeeded and the caller asked for it, and initialize(false) skips it.
            return turnIntoDTM3Mode() && (!changeBaudRate || this.changeBaudRate());
        }

        private bool turnIntoDTM3Mode()
        {
            // If the device is in LOCKMODE, the mode-switch packet is sent and a DTM3ID reply is
            // expected; if this wait does not see LOCKMODE, the device is treated as already in
            // DTM3 mode.
            if (initializer.serialPort.statusWait(initializer.cancel, 1, SerialPortConstraints.LOCKMODE))
            {
                char[] packet = changeBaudRatePacket();
                return new SenderDTM(initializer.securityKey, packet, option, initializer.baudRate.value).send(initializer.serialPort, initializer.cancel, SerialPortConstraints.DTM3ID, wait: 100);
            }

            return true;
        }
        public void Dispose()
        {
            // Disposes the shared initializer, which holds the serial port.
            initializer.Dispose();
        }
    }
}
