/*
 * Model 5 is model 4 with its own model number and a model-5 user packager; it inherits all other
 * behaviour from CommandModel4.
 */
using DaldeVex.Model;
using DaldeVex.Communication.Packagers;
using DaldeVex.Communication.DTMCommands;
using DaldeVex.Communication.Communicator;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel5 : CommandModel4
    {
        public CommandModel5()
            : base(LockModel.Model5.modelNo)
        { }

        public override IPackager getUserPackager(LockProfile lockProfile, CommunicationOption option = null)
        {
            return new UserPackagerModel5(lockProfile, option);
        }
    }
}
