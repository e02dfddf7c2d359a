/*
 * Holds the state shared by serial-port initializers: the security key, the status flags and
 * message that report the outcome, the port name and the open SerialPort. Subclasses supply the
 * key and their own settings. Dispose closes the port, releases it and clears the reference.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using System;
using System.IO.Ports;
using System.Threading;

namespace DaldeVex.Communication.Communicator
{
    public abstract class InitializerSerial : IInitializer, IDisposable
    {
        public string securityKey { get; set; }

        public bool initialized { get; set; }

        public bool timeout { get; set; }

        public bool success { get; set; }

        public string message { get; set; }

        public string portName { get; protected set; }

        public SerialPort serialPort { get; set; }

        public CancellationTokenSource cancel { get; protected set; }

        protected InitializerSerial(CancellationTokenSource cancel)
        {
            // The port name is read from the application settings once, here. Later changes to the
            // settings do not reach an initializer that already exists.
            portName = ApplicationSettings.applicationSettings.portName;
            this.cancel = cancel;
        }

        public virtual void Dispose()
        {
            if (serialPort != null)
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                serialPort.Dispose();
                // Clearing the field lets Dispose run more than once without touching a port that
                // was already released.
                serialPort = null;
            }
        }
    }
}
