/*
 * Describes a folder-pick request. Assigning folderLocation stores the path and then executes the
 * constructor's command with it, provided the command is non-null and CanExecute accepts the path.
 */
using System.Windows.Input;

namespace DaldeVex.Dialogs
{
    public class OpenFolder : MessageBase
    {
        private string _folderLocation;

        public OpenFolder(ICommand commandOk)
        {
            this.commandOK = commandOk;
        }

        private ICommand commandOK { get; set; }

        public string folderLocation
        {
            get => this._folderLocation;
            set
            {
                // Stored before the command runs, so the command can read the new path back
                // through the getter.
                this._folderLocation = value;
                if ((this.commandOK != null) && this.commandOK.CanExecute(this._folderLocation))
                {
                    this.commandOK.Execute(this._folderLocation);
                }
            }
        }
    }
}
