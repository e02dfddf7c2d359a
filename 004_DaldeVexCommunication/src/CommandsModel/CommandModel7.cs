/*
 * Reuses CommandModel4 for every command, passing the model 7 number to its constructor, and swaps
 * in UserPackagerModel7 for user packets.
 */
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;

namespace DaldeVex.Communication.CommandsModel
{
    public class CommandModel7 : CommandModel4
    {
        public CommandModel7() : base(LockModel.Model7.modelNo) { }

        public override IPackager getUserPackager(LockProfile lockProfile, CommunicationOption option = null)
        {
            return new UserPackagerModel7(lockProfile, option);
        }
    }
}
