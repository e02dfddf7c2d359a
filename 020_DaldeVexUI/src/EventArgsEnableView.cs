using System;

namespace DaldeVex.UI
{
    /// <summary>
    /// Carries the enabled state that MDIWindow broadcasts to the other windows.
    /// </summary>
    internal class EventArgsEnableView : EventArgs
    {
        public EventArgsEnableView(bool enable)
        {
            this.enable = enable;
        }

        public bool enable { get; private set; }
    }
}
