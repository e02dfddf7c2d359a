/*
 * Sends SMS text through Amazon SNS using a client created for us-east-1. The bool constructor
 * also sets account-wide SMS attributes. SendSMS splits a semicolon-separated list of numbers,
 * prefixes a 1 to bare ten-digit numbers, and passes each one to SendTextMessage. SendTextMessage
 * publishes on a background task from BaseSender, attaching the shared smsAttributes dictionary.
 * Failures are logged, not thrown.
 */
using Amazon;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;
using log4net;
using System;
using System.Collections.Generic;

namespace DaldeVex.MessageNotifier
{
    public class SMSSender : BaseSender
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SMSSender));

        public RegionEndpoint region { get; set; }
        public AmazonSimpleNotificationServiceClient snsClient { get; set; }

        public Dictionary<string, MessageAttributeValue> smsAttributes { get; set; }
        public string regionName { get; set; }

        public string DeliveryStatusIAMRoleId { get; set; }

        public string UsageReportS3BucketName { get; set; }

        // Set Sampling Rate and Get SMS Usage Reports: 100
        public string DeliveryStatusSuccessSamplingRate { get; set; }

        /// <summary>
        /// Built only by the bool constructor and stays null after the parameterless one.
        /// </summary>
        public SetSMSAttributesRequest smsARequest;

        public SMSSender()
        {
            // A failure here is logged and swallowed, so the object can exist with a null
            // snsClient or smsAttributes.
            try
            {
                // Note: *** Create the Amazon SNS Client
                regionName = "us-east-1"; // virginia
                region = RegionEndpoint.GetBySystemName(regionName);

                snsClient = new AmazonSimpleNotificationServiceClient(region);

                // Set SMS Attributes
                smsAttributes = new Dictionary<string, MessageAttributeValue>();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, so snsClient exists before SetSMSAttributes is
        /// called. The flag's value is never read.
        /// </summary>
        public SMSSender(bool bWithUsageReport) : this()
        {
            try
            {
                // Set DeliveryStatus IAM Role
                DeliveryStatusIAMRoleId = "arn:aws:iam::YOUR_ACCOUNT_ID:role/SNSSuccessFeedback";
                UsageReportS3BucketName = "sms-usage-daldevex";
                DeliveryStatusSuccessSamplingRate = "100";

                smsARequest = new SetSMSAttributesRequest();
                smsARequest.Attributes.Add("DeliveryStatusIAMRole", DeliveryStatusIAMRoleId);
                smsARequest.Attributes.Add("DeliveryStatusSuccessSamplingRate", DeliveryStatusSuccessSamplingRate);

                // Set UsageReport S3Bucket
                smsARequest.Attributes.Add("UsageReportS3Bucket", UsageReportS3BucketName);

                // A synchronous call made on each construction with this overload. It changes the
                // account's SMS settings, not a single message.
                snsClient.SetSMSAttributes(smsARequest);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void SendTextMessage(string phoneNumber, string message)
        {
            // The returned task is discarded, and publish errors are caught and logged inside the
            // action, so the caller never sees them.
            this.runActionAsync<string,string>((x, y) => {
                try
                {
                    PublishResponse pubres = snsClient.Publish(new PublishRequest
                    {
                        Message = y,
                        PhoneNumber = x,
                        MessageAttributes = smsAttributes
                    });
                    string sMsg = string.Format("Phone Number: {0}, Message: {1}, MessageId: {2}", phoneNumber, message, pubres.MessageId);
                    log.Debug(sMsg);
                }
                catch(Exception ex)
                {
                    log.Error(ex);
                }
            }, phoneNumber, message);
        }

        public void SendSMS(string phoneNumbers, string message)
        {
            // A null list throws here. Empty pieces, such as the one after a trailing ';', and
            // entries of other lengths are skipped silently.
            string[] phoneArray = phoneNumbers.Split(';');
            foreach (string phone in phoneArray)
            {
                // Eleven or more characters are sent unchanged, as in "15551234567". A
                // ten-character entry not starting with 1 gets a leading "1", so "5551234567"
                // becomes "15551234567".
                if (phone.Length >= 11)
                {
                    SendTextMessage(phone, message);
                }
                else if (phone.Length == 10 && !phone.StartsWith("1"))
                {
                    string sphone = string.Format("1{0}", phone);
                    SendTextMessage(sphone, message);
                }
            }
        }
    }
}
