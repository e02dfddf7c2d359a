namespace DaldeVex.MessageSender {
    public class MessageSend {

        private static MessageNotifier.SMSSender _amazonSMSSender = null;
        /// <summary>
        /// Get SMSSender with properties used for Amazon SNS sms
        /// </summary>
        public static MessageNotifier.SMSSender AmazonSMSSender {
            get {
                // Created on first access and kept, so every later call reuses this one sender.
                if (_amazonSMSSender == null) {
                    _amazonSMSSender = new MessageNotifier.SMSSender(true);
                }
                return _amazonSMSSender;
            }
        }

        //Send AWS sms
        public static void SendSMS(string Phonenumber, string Message) {

            // Goes through the property so the shared sender is created before the first message.
            AmazonSMSSender.SendSMS(Phonenumber, Message);
        }
    }
}
