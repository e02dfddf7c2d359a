/*
 * Describes a one-button OK message and can run commands when a result is written back to it.
 * Every constructor chains to the seven-argument one. That constructor stores the OK and Cancel
 * commands with their parameters, fills the inherited title, text and icon, and always sets the
 * buttons to OK. The result setter stores the value first. It then runs the OK command for an OK
 * result, or the Cancel command for a Cancel result, each only when present and when CanExecute
 * accepts its parameter.
 */
using System.Windows;
using System.Windows.Input;
using DaldeVex.Language;

namespace DaldeVex.Dialogs
{
    public class Message : MessageBase
    {
        private readonly ICommand _commandCancel;

        private readonly ICommand _commandOk;

        private object _parameterCancel;

        private object _parameterOk;

        private MessageBoxResult _messageResult;

        public Message(string message)
            : this(message, Strings.Product)
        {
        }

        /// <summary>
        /// Passes null for both commands, so setting the result later only stores it and runs
        /// nothing; the icon defaults to Asterisk.
        /// </summary>
        public Message(string message, string messageTitle)
            : this(null, null, null, null, MessageBoxImage.Asterisk, message, messageTitle)
        {
        }

        public Message(MessageBoxImage messageImage, string message, string messageTitle)
            : this(null, null, null, null, messageImage, message, messageTitle)
        {
        }

        public Message(ICommand commandOk, string message)
            : this(commandOk, null, null, null, MessageBoxImage.Asterisk, message, Strings.Product)
        {
        }

        public Message(ICommand commandOk, ICommand commandCancel, string message)
            : this(commandOk, null, commandCancel, null, MessageBoxImage.Asterisk, message, Strings.Product)
        {
        }

        public Message(ICommand commandOk, object parameterOk, string message, string title)
            : this(commandOk, parameterOk, null, null, MessageBoxImage.Asterisk, message, title)
        {
        }

        public Message(ICommand commandOk, object parameterOk, ICommand commandCancel, object parameterCancel, MessageBoxImage messageImage, string message, string messageTitle)
        {
            this._commandOk = commandOk;
            this._parameterOk = parameterOk;
            this._commandCancel = commandCancel;
            this._parameterCancel = parameterCancel;
            this.messageImage = messageImage;
            this.message = message;
            this.messageTitle = messageTitle;
            // Fixed to OK whichever commands were given, so the Cancel command runs only if some
            // caller sets Cancel as the result.
            this.messageButton = MessageBoxButton.OK;
        }

        public override MessageBoxResult messageResult
        {
            get => this._messageResult;
            set
            {
                this._messageResult = value;
                if ((this._messageResult == MessageBoxResult.OK) && (this._commandOk != null) && this._commandOk.CanExecute(this._parameterOk))
                {
                    this._commandOk.Execute(this._parameterOk);
                }

                // Returns unless the result is Cancel, a Cancel command exists and it can run with
                // its parameter. OK and Cancel are distinct values, so at most one command runs
                // per assignment.
                if ((this._messageResult != MessageBoxResult.Cancel) || (this._commandCancel == null) || !this._commandCancel.CanExecute(this._parameterCancel))
                {
                    return;
                }

                this._commandCancel.Execute(this._parameterCancel);
            }
        }
    }
}
