using System.Windows;
using DaldeVex.UI.CustomWindows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DaldeVex.Logger;

namespace DaldeVex.DatabaseSettings
{
    /// <summary>
    /// Interaction logic for DatabaseConfiguration.xaml
    /// </summary>
    public partial class DatabaseConfiguration : CustomWindow
    {

        public DatabaseConfiguration()
        {
            InitializeComponent();
            // Every binding in the window resolves against this view model, and each window
            // instance gets its own, so entered settings are never shared between windows.
            this.DataContext = new SQLServerConfigureViewModel();
        }
    }
}
