using System;

namespace DaldeVex.DatabaseFactory
{
    public class ImportProgressEventArgs : EventArgs
    {
        public ImportProgressEventArgs(string message)
        {
            ImportProgessMessage = message;
        }

        public string ImportProgessMessage { get; set; }
    }
}
