using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Model.Helpers
{
    public class CardHelper
    {
        /// <summary>
        /// The card formats of the users in a lock, by format number.
        /// </summary>
        public IEnumerable<CardFormat> getFormats(LockProfile lockProfile)
        {
            using (var context = Database.getContext())
            {
                return context.LockUsers.Where(e => e.LockProfileID == lockProfile.LockProfileID && e.GlobalUser.CardFormat != null)
                    .Select(e => e.GlobalUser.CardFormat).Distinct().OrderBy(e => e.FormatNumber).ToList();
            }
        }
    }
}
