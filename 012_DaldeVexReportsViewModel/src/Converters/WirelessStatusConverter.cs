/*
 * Turns a numeric wireless status into display text for WPF bindings. Convert unboxes the value as
 * an int and returns one of nine Strings entries for codes 0 to 8, or null for any other code.
 * There is no reverse mapping.
 */
using System;
using System.Windows.Data;
using DaldeVex.Language;

namespace DaldeVex.Reports.ViewModel.Converters
{
    public class WirelessStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is an unbox, so a null value throws NullReferenceException, and a boxed long or
            // a string throws InvalidCastException.
            int status = (int)value;
            switch (status)
            {
                case 0:
                    return Strings.NotLinked;
                case 1:
                    return Strings.Linked;
                case 2:
                    return Strings.GatewayReachable;
                case 3:
                    return Strings.GatewayNotReachable;
                case 4:
                    return Strings.CommunicationCompleted;
                case 5:
                    return Strings.CommunicationCompletedWithError;
                case 6:
                    return Strings.CommunicationFailed;
                case 7:
                    return Strings.WaitingForCommunication;
                case 8:
                    return Strings.ExecutionCancelled;
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns null for any input, so no status is ever produced from display text.
            return null;
        }
    }
}
