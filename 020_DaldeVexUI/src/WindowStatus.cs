using System.Windows;

namespace DaldeVex.UI
{
    /// <summary>
    /// Geometry of an MDIWindow saved before it is docked, so restoreWindow can put it back.
    /// </summary>
    internal class WindowStatus
    {
        public Point location { get; set; }

        public double height { get; set; }

        public double width { get; set; }

        public DockStyle dockStyle { get; set; }
    }
}
