/*
 * Describes a question with Yes and No buttons whose commands run when a result is written back.
 * Every constructor chains to the six-argument one. That constructor sets the Question icon and
 * YesNo buttons, and it stores the Yes and No commands with their parameters. The result setter
 * stores the value, then runs the Yes command for Yes or OK, or the No command for No.
 */
using System.Windows;
using System.Windows.Input;

using DaldeVex.Language;

namespace DaldeVex.Dialogs
{
    public class MessageYesNo : MessageBase
    {
        private MessageBoxResult _messageResult;

        public MessageYesNo(ICommand commandYes, string message, string messageTitle)
            : this(commandYes, null, null, null, message, messageTitle)
        {
        }

        /// <summary>
        /// Whatever showCancelButton holds, this overload replaces the chained constructor's
        /// Question icon and YesNo buttons with Asterisk and OKCancel. Because the setter treats OK
        /// like Yes, an OK result runs the Yes command, while Cancel runs nothing.
        /// </summary>
        public MessageYesNo(ICommand commandYes, string message, string messageTitle, bool showCancelButton)
            : this(commandYes, null, null, null, message, messageTitle)
        {
            this.messageImage = MessageBoxImage.Asterisk;
            this.messageButton = MessageBoxButton.OKCancel;
        }

        public MessageYesNo(ICommand commandYes, object commandYesParameter, string message, string messageTitle)
            : this(commandYes, commandYesParameter, null, null, message, messageTitle)
        {
        }

        public MessageYesNo(ICommand commandYes, object commandYesParameter, ICommand commandNo, object commandNoParameter, string message, string messageTitle)
        {
            this.commandYesParameter = commandYesParameter;
            this.commandNoParameter = commandNoParameter;
            this.message = message;
            this.messageTitle = messageTitle;
            this.messageImage = MessageBoxImage.Question;
            this.messageButton = MessageBoxButton.YesNo;

            this.commandYes = commandYes;
            this.commandNo = commandNo;
        }

        private ICommand commandYes { get; set; }

        /// <summary>
        /// Public and read only when the result is set, so a value changed after construction is
        /// what the Yes command receives.
        /// </summary>
        public object commandYesParameter { get; set; }

        private ICommand commandNo { get; set; }

        /// <summary>
        /// Read only when the result is set, like the Yes parameter; the No command gets whatever
        /// value is held at that moment.
        /// </summary>
        public object commandNoParameter { get; set; }

        public override MessageBoxResult messageResult
        {
            get => this._messageResult;
            set
            {
                this._messageResult = value;
                // Only Yes (or OK) and No act. Every other result is stored without running anything. Each
                // command is also skipped when null or when CanExecute refuses its parameter.
                if ((this._messageResult == MessageBoxResult.Yes) || (this._messageResult == MessageBoxResult.OK))
                {
                    if ((this.commandYes != null) && this.commandYes.CanExecute(this.commandYesParameter))
                    {
                        this.commandYes.Execute(this.commandYesParameter);
                    }
                }
                else if ((this._messageResult == MessageBoxResult.No) && (this.commandNo != null) && this.commandNo.CanExecute(this.commandNoParameter))
                {
                    this.commandNo.Execute(this.commandNoParameter);
                }
            }
        }
    }
}
