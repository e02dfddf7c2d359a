using System.Drawing;

namespace DaldeVex.Model.Properties
{
    /// <summary>
    /// Images shown beside accounts and lock profiles, embedded as PNG files next to this class
    /// (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Account => load("Account");

        internal static Bitmap lockEdit => load("lockEdit");

        internal static Bitmap Communication => load("Communication");

        private static Bitmap load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("DaldeVex.Model.Properties." + name + ".png"));
        }
    }
}
