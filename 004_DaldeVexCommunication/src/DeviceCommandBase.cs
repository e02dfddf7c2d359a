/*
 * Base class for device commands. It routes response messages to the application-wide status line
 * or information list and to subscribers, and it passes packet logs on to listeners. It also
 * raises the start and end events and writes six-character security keys into outgoing buffers.
 */
using DaldeVex.Common;
using DaldeVex.Encryption;
using DaldeVex.Language;
using DaldeVex.Model;
using System;
using System.Data.Entity;

namespace DaldeVex.Communication
{
    public abstract class DeviceCommandBase
    {
        public bool silent { get; set; }
        public string resposeMessage { get; protected set; }
        public event DeviceResponseEventHandler deviceResponse;
        public void deviceResponseFire(DeviceMessageEventArgs e)
        {
            // Nothing is displayed when the command is silent or the application hides messages,
            // but the deviceResponse event is raised in both cases. Information messages are
            // inserted together with their error flag; other messages replace the status line.
            if (!silent && !ApplicationData.applicationData.IsHideMessage)
            {
                if (e.information)
                    ApplicationData.applicationData.informations.insert(e.message, e.error);
                else
                    ApplicationData.applicationData.statusMessage = e.message;
            }
            if (deviceResponse != null)
                deviceResponse(this, e);
        }

        public event LogPacketEventHandler logPacketData;
        /// <summary>
        /// Handlers receive only the event args, with no sender.
        /// </summary>
        public void loggedPacketData(LogPacketEventArgs e)
        {
            if (logPacketData != null)
                logPacketData(e);
        }


        #region Settings Security key uni

        /// <summary>
        /// Copies the first six characters of securityKey into positions start through start+5. A
        /// key or buffer that is too short throws IndexOutOfRangeException, and this byte overload
        /// keeps only the low 8 bits of each char.
        /// </summary>
        public void setSecurity(byte[] bytes, string securityKey, int start)
        {

            bytes[start] = (byte)securityKey[0];
            bytes[start + 1] = (byte)securityKey[1];
            bytes[start + 2] = (byte)securityKey[2];
            bytes[start + 3] = (byte)securityKey[3];
            bytes[start + 4] = (byte)securityKey[4];
            bytes[start + 5] = (byte)securityKey[5];
        }

        public void setSecurity(char[] bytes, string securityKey, int start)
        {
            bytes[start] = securityKey[0];
            bytes[start + 1] = securityKey[1];
            bytes[start + 2] = securityKey[2];
            bytes[start + 3] = securityKey[3];
            bytes[start + 4] = securityKey[4];
            bytes[start + 5] = securityKey[5];
        }
        #endregion

        public event EventHandler CommStarted;
        public event EventHandler CommEnded;


        /// <summary>
        /// Handlers receive null for the event args.
        /// </summary>
        protected void FireCommStarted()
        {
            if (CommStarted != null)
                CommStarted(this, null);
        }

        protected void FireCommEnded()
        {
            if (CommEnded != null)
                CommEnded(this, null);
        }
    }

    public class DeviceMessageEventArgs : EventArgs
    {
        public string message { get; set; }
        public bool error { get; set; }
        public bool dialog { get; set; }
        public bool information { get; set; }
        /// <summary>
        /// Takes the command's resposeMessage, with information, error and dialog all false.
        /// </summary>
        public DeviceMessageEventArgs(DeviceCommandBase command)
            : this(command.resposeMessage, false, false, false)
        { }
        public DeviceMessageEventArgs(string message, bool information = false, bool error = false, bool dialog = false)
        {
            this.information = information;
            this.message = message;
            this.error = error;
            this.dialog = dialog;
        }
    }
    public class LogPacketEventArgs : EventArgs
    {
        public string commandName { get; set; }
        public byte[] packetInfo { get; set; }
        public LogPacketEventArgs(string _commandName, byte[] _packetInfo)
        {
            this.commandName = _commandName;
            this.packetInfo = _packetInfo;
        }

    }
}
