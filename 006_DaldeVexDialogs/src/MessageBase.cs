/*
 * Holds the title, text, button set, icon and result shared by the dialog descriptions; derived
 * classes override the result to react on write.
 */
using System.Windows;

namespace DaldeVex.Dialogs
{
    public abstract class MessageBase
    {
        public string messageTitle { get; set; }

        public string message { get; set; }

        public MessageBoxButton messageButton { get; set; }

        public MessageBoxImage messageImage { get; set; }

        public virtual MessageBoxResult messageResult { get; set; }
    }
}
