using DaldeVex.Model;

namespace DaldeVex.Communication.Packagers
{
    /// <summary>
    /// Model 5 (and model 6) locks take the model 4 user pages.
    /// </summary>
    public class UserPackagerModel5 : UserPackagerModel4
    {
        public UserPackagerModel5(LockProfile lockProfile, CommunicationOptionBase option = null) : base(lockProfile, option) { }
    }
}
