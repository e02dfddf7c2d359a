/*
 * Describes a file-save request carrying a default name, extension, start folder and filter, with
 * the filter index reset to zero. Assigning fileNames stores the array and then executes the
 * constructor's command with it when the command is present and CanExecute accepts it.
 */
using System.Windows.Input;

namespace DaldeVex.Dialogs
{
    public class SaveFile : MessageBase
    {
        private string[] _fileNames;

        public SaveFile(ICommand commandOK, string extention, string initialDirectory, string filter, string defaultFileName)
        {
            this.commandOK = commandOK;
            this.initialDirectory = initialDirectory;
            this.defaultFileName = defaultFileName;
            this.filter = filter;
            this.filterIndex = 0;
            this.extention = extention;
        }

        public string defaultFileName { get; set; }

        public string initialDirectory { get; set; }

        public string filter { get; set; }

        public int filterIndex { get; set; }

        public string extention { get; set; }

        private ICommand commandOK { get; set; }

        public string[] fileNames
        {
            get => this._fileNames;
            set
            {
                // Stored before Execute, so the command sees the new array through the getter; a
                // null array is still offered to CanExecute.
                this._fileNames = value;
                if ((this.commandOK != null) && this.commandOK.CanExecute(this._fileNames))
                {
                    this.commandOK.Execute(this._fileNames);
                }
            }
        }
    }
}
