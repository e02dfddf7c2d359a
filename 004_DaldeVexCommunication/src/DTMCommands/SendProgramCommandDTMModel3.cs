/*
 * Acts as a DTM sub-command whose transfer only records the session it is given and reports
 * success, without sending anything over the port.
 */
using DaldeVex.Communication.Communicator;
using DaldeVex.Language;
using DaldeVex.Model;
using System.IO.Ports;

namespace DaldeVex.Communication.DTMCommands
{
    public class SendProgramCommandDTMModel3 : CommandBaseDTM
    {
        protected DTMFunction command { get; set; }
        public SendProgramCommandDTMModel3(CommunicationOptionDTM option, DTMDetail dtm, DTMFunction command)
            : base(option, dtm)
        {
            this.command = command;
        }
        #region Methods
        public override bool communicate(InitializerSerialDTM initializer)
        {
            // Storing the session keeps the base helpers that read initializer working.
            this.initializer = initializer;
            return true;
        }

        #endregion Methods
    }
}
