/*
 * Runs commands against a lock over a serial port. initialize opens the port at the session's
 * configured baud rate and waits for the lock to signal NAK. The command model then verifies the
 * lock and its security code before the session is marked usable. Subclasses implement
 * communicate(initializer) for the transfer. The retry overloads repeat it with a pause until it
 * succeeds, the attempts run out, the user cancels or the session was never initialized.
 */
using DaldeVex.Common;
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace DaldeVex.Communication.LockCommands
{
    public abstract class CommandBaseLock : DeviceCommandBase, IDisposable
    {
        /// <summary>
        /// Performs one transfer on a session that is open and verified.
        /// </summary>
        public abstract bool communicate(InitializerSerialLock initializer);
        public CommunicationOption option { get; protected set; }
        public InitializerSerialLock initializer { get; set; }
        public CommandBaseLock(InitializerSerialLock initializer, CommunicationOption option = null)
        {
            this.option = option;
            this.initializer = initializer;
        }

        /// <summary>
        /// Leaves initializer unset, so the subclass must assign it before initialize or checkNext
        /// reads it.
        /// </summary>
        protected CommandBaseLock(CommunicationOption option = null)
        {
            this.option = option;
        }

        public virtual bool processData()
        {
            return true;
        }
        /// <summary>
        /// Defaults to 5 total attempts: each failure decrements retry and sleeps wait seconds, so
        /// retry 5 with wait 1 means at most five tries and four one-second pauses.
        /// </summary>
        public bool communicate(InitializerSerialLock initializer, int retry = 5, double wait = 1)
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
            // Reads the initializer field, so subclasses must keep it set; a cancel or an
            // uninitialized session stops the retries without sleeping.
            if (--retry <= 0 || (initializer.cancel != null && initializer.cancel.IsCancellationRequested) || !initializer.initialized)
            {
                return false;
            }
            else
            {
                Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
            return true;
        }
        public virtual bool communicate()
        {
            // The using block disposes the initializer returned by initialize, which is the same
            // object as the field.
            using (InitializerSerialLock i = this.initialize())
            {
                if (i.initialized)
                {
                    return this.communicate(i);
                }
            }
            return false;
        }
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
        public InitializerSerialLock initialize(CommunicationOptionsLock options = null)
        {
            try
            {
                // The port opens directly at the configured rate and is not changed afterwards.
                initializer.serialPort = new SerialPort(initializer.portName, initializer.baudRate, Parity.None, 8, StopBits.One) { Encoding = Encoding.Default, RtsEnable = true };
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.CommunicatingWith, initializer.serialPort.PortName)));
                initializer.serialPort.Open();
                initializer.initialized = canCommunicate(options);
            }
            catch (Exception e)
            {
                var knownException = e.Message;
                // The inner exception's message is preferred when there is one, and that message
                // is the one reported.
                if (e.InnerException != null) { knownException = e.InnerException.Message; }

                deviceResponseFire(new DeviceMessageEventArgs(knownException, true));
                resposeMessage = knownException;
                // Only the first error is stored in initializer.message.
                if (string.IsNullOrEmpty(initializer.message)) { initializer.message = resposeMessage; }
                deviceResponseFire(new DeviceMessageEventArgs(knownException));
            }
            return initializer;
        }

        protected bool canCommunicate(CommunicationOptionsLock options)
        {
            // The lock must answer with NAK first. On failure, the message tells a user cancel
            // apart from a timeout, and cancel must be non-null here.
            if (!initializer.serialPort.statusWait(initializer.cancel, SerialPortConstraints.NAK))
            {
                if (initializer.cancel.IsCancellationRequested)
                {
                    initializer.message = Strings.ExecutingCancel;
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.ExecutingCancel));
                }
                else
                {
                    initializer.message = Strings.CommunicationTimeout;
                    deviceResponseFire(new DeviceMessageEventArgs(Strings.FailedToCommunicate));
                }
                return false;
            }
            // options may be null, in which case no verify message is shown.
            if (options != null) { options.message = Strings.VerifyingLock; }
            // The lock is verified before the security code is checked; each failure reports its
            // own message and leaves the session uninitialized.
            initializer.verifySuccess = initializer.commandModel.verifyLock(initializer);
            if (!initializer.verifySuccess)
            {

                deviceResponseFire(new DeviceMessageEventArgs(initializer.message));
                return false;
            }
            if (!initializer.commandModel.verifySecurityCode(initializer))
            {
                deviceResponseFire(new DeviceMessageEventArgs(string.Format(Strings.SecurityErrorFormat, initializer.lockProfile.Description), true, true));
                deviceResponseFire(new DeviceMessageEventArgs(Strings.SetSecurityPassword));
                return false;
            }
            return true;
        }

        public void Dispose()
        {
            // Disposes the shared initializer, which holds the port.
            initializer.Dispose();
        }
    }
}
