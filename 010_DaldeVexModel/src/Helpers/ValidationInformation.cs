/*
 * Holds a validation message and an error flag, raising PropertyChanged with the property's name
 * whenever either is set.
 */
using System.ComponentModel;

namespace DaldeVex.Model.Helpers
{
	public class ValidationInformation : INotifyPropertyChanged
	{
		private bool _isError;
		private string _message;
		public bool isError
		{
			get
			{
				return _isError;
			}
			set
			{
				_isError = value;
				onPropertyChanged("isError");
			}
		}
		public string message
		{
			get
			{
				return _message;
			}
			set
			{
				_message = value;
				onPropertyChanged("message");
			}
		}

		/// <summary>
		/// Passing only a message makes an error entry, since isError defaults to true.
		/// </summary>
		public ValidationInformation(string message, bool isError = true)
		{
			this.message = message;
			this.isError = isError;
		}

		private void onPropertyChanged(string name)
		{
			// With no subscribers the event is null, so this check keeps setters from throwing.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
