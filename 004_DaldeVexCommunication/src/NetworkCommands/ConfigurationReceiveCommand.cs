/*
 * Retrieves a gateway's configuration by running DeviceRecord0Command and then
 * DeviceRecord8Command, both on this command's own initializer and gateway. The run stops at the
 * first one that returns false, so the second is never tried if the first fails.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System.Threading;

namespace DaldeVex.Communication.NetworkCommands
{
    public class ConfigurationReceiveCommand : CommandBaseNetwork
    {
        private Gateway _gateway;
        public ConfigurationReceiveCommand(Gateway gateway, CancellationTokenSource cancel = null)
            : base(InitializerNetwork.Get(gateway, cancel, true)) {
            commandName = Strings.Command_RetrieveConfiguration;
            _gateway = gateway;
        }
        protected override void createCommand() {
            //must override
        }
        protected override bool InitializeBridge() {
            return initializer.Bridge.InitializeForComm(3000, 3000);
        }
        /// <summary>
        /// Passes this.initializer, not the parameter, to both sub-commands, so they share the
        /// session built in the constructor. It never calls base.communicate.
        /// </summary>
        public override bool communicate(InitializerNetwork initializer) {
            DeviceRecord0Command con = new DeviceRecord0Command(this.initializer, this._gateway);
            if (!con.communicate(this.initializer))
                return false;
            DeviceRecord8Command con1 = new DeviceRecord8Command(this.initializer, this._gateway);
            if (!con1.communicate(this.initializer))
                return false;
            return true;
        }
    }
}
