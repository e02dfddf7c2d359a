/*
 * Describes a file-open request and hands the chosen paths to a command when they are written
 * back. The constructor stores the command, multiselect flag, start folder and filter, and resets
 * the filter index to zero. Setting fileNames stores the array, then executes the command with it
 * if present and CanExecute allows.
 */
using System.Windows.Input;

namespace DaldeVex.Dialogs
{
    public class OpenFile : MessageBase
    {
        private string[] _fileNames;

        public OpenFile(ICommand commandOK, bool multiselect, string initialDirectory, string filter)
        {
            this.commandOK = commandOK;
            this.multiselect = multiselect;
            this.initialDirectory = initialDirectory;
            this.filter = filter;
            this.filterIndex = 0;
        }

        public string initialDirectory { get; set; }

        public string filter { get; set; }

        public int filterIndex { get; set; }

        public bool restoreDirectory { get; set; }

        public bool multiselect { get; set; }

        private ICommand commandOK { get; set; }

        public string[] fileNames
        {
            get => this._fileNames;
            set
            {
                this._fileNames = value;
                // The array itself is the argument to both CanExecute and Execute, so a null
                // assignment is still offered to the command.
                if ((this.commandOK != null) && this.commandOK.CanExecute(this._fileNames))
                {
                    this.commandOK.Execute(this._fileNames);
                }
            }
        }
    }
}
