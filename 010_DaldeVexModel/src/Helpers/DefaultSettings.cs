/*
 * Seeds a new database. insertDaldeVexStatic writes the version row that the database checks read,
 * and createDefaults adds a Default administrator when the Users table is empty. Each public
 * method opens and disposes its own context.
 */
using System;
using System.Linq;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Default settings
    /// </summary>
    public class DefaultSettings
    {
        /// <summary>
        /// Create default users
        /// </summary>
        /// <param name="context"></param>
        private void createDefaultUsers(DaldeVexEntities context)
        {
            // Only an empty Users table gets the default account, so a repeated call adds no
            // duplicate.
            if (context.Users.Count() == 0)
            {
                //insert users
                User addUser = new User();
                addUser.UName = "Default";
                addUser.FName = "Default";
                // UserLevel stores the enum as a byte, so Administrator is stored as 2.
                addUser.UserLevel = (byte)UserType.Administrator;
                addUser.UserEnabled = true;
                addUser.Description = UserType.Administrator.ToString();
                // This only adds the user to the context; createDefaults calls SaveChanges
                // afterwards.
                context.AddToUsers(addUser);
            }
        }

        /// <summary>
        /// Insert daldevex static
        /// </summary>
        /// <param name="version"></param>
        public void insertDaldeVexStatic(string version)
        {
            using (DaldeVexEntities context = Database.getContext())
            {
                // A row is inserted only when none exists, so a repeated call keeps the first
                // version.
                if (context.DaldeVexStatics.FirstOrDefault() == null)
                {
                    //insert static
                    DaldeVexStatic loadDaldeVexStatic = new DaldeVexStatic();
                    loadDaldeVexStatic.Version = version;
                    loadDaldeVexStatic.DateAdded = DateTime.Now;
                    context.AddToDaldeVexStatics(loadDaldeVexStatic);
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Create Default Users
        /// </summary>
        /// <param name="version"></param>
        public void createDefaults(string version)
        {
            using (DaldeVexEntities context = Database.getContext())
            {
                createDefaultUsers(context);
                context.SaveChanges();
            }
        }
    }
}
