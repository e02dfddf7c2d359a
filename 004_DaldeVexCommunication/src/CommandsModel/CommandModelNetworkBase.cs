/*
 * Network-connected models share this default user packager, UserPackagerModel4 built from the
 * lock profile. A model that needs another packager overrides it, as CommandModel7 does.
 */
using DaldeVex.Communication.Packagers;
using DaldeVex.Model;

namespace DaldeVex.Communication.CommandsModel
{
    public abstract class CommandModelNetworkBase : CommandModelBase
    {
        public virtual IPackager getUserPackager(LockProfile lockProfile, CommunicationOption option = null)
        {
            return new UserPackagerModel4(lockProfile, option);
        }
    }
}
