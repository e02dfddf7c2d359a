/*
 * Checks a gateway with a status command and raises StatusUpdate when the first reply byte is
 * anything other than 20. Callers must set gateway before calling CheckStatus.
 */
using DaldeVex.Language;
using DaldeVex.Model;
using System;

namespace DaldeVex.Communication.NetworkCommands
{
    public class GatewayStatusHelper
    {
        public Gateway gateway { get; set; }

        public GatewayStatusHelper()
        {
        }

        protected void OnStatusUpdate()
        {
            if (this.StatusUpdate != null)
            {
                // Sends null as the event arguments, so handlers get no details and must read the
                // gateway themselves.
                this.StatusUpdate(this, null);
            }
        }

        public event EventHandler StatusUpdate;

        public void CheckStatus()
        {
            DeviceStatusCommand command = new DeviceStatusCommand(gateway, null, true);
            // Nothing is raised when the command fails, so a handler cannot tell a failed check
            // from a normal status.
            if (command.communicate())
            {
                if (command.response[0] != 20)
                {
                    this.OnStatusUpdate();
                }
            }
            
        }
    }
}
