using System.Windows;
using DaldeVex.UI.CustomWindows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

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
            var viewModel = new SQLServerConfigureViewModel();
            this.DataContext = viewModel;
            // A PasswordBox cannot be bound, so each one hands its text to the view model as the
            // user types. An untouched box leaves the stored password in the view model.
            _password.PasswordChanged += (s, e) => viewModel.password = _password.Password;
            nPassword.PasswordChanged += (s, e) => viewModel.NewPassword = nPassword.Password;
            cPassword.PasswordChanged += (s, e) => viewModel.ConPassword = cPassword.Password;
        }
    }
}
