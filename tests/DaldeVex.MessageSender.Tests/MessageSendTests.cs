using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DaldeVex.MessageNotifier;
using DaldeVex.MessageSender;
using DaldeVex.Stubs;
using log4net;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace DaldeVex.MessageSender.Tests
{
    public class MessageSendTests
    {
        // MessageSend keeps one sender (and its SDK client) per process: the SDK is pointed at the stand-in before first use.
        static readonly SnsStandIn sns = new SnsStandIn();
        static readonly MemoryAppender log = new MemoryAppender();

        static MessageSendTests()
        {
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_SNS", sns.Url);
            Environment.SetEnvironmentVariable("AWS_ACCESS_KEY_ID", "dummy");
            Environment.SetEnvironmentVariable("AWS_SECRET_ACCESS_KEY", "dummy");
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(SMSSender).Assembly), log);
        }

        static T[] Wait<T>(Func<T[]> found, int count)
        {
            var watch = Stopwatch.StartNew();
            while (found().Length < count && watch.ElapsedMilliseconds < 20000)
                Thread.Sleep(100);
            Thread.Sleep(300); // nothing more may follow
            return found();
        }

        static SnsStandIn.Sms[] Received(string text, int count) =>
            Wait(() => { lock (sns) return sns.Published.Where(s => s.Message == text).OrderBy(s => s.PhoneNumber).ToArray(); }, count);

        [Fact]
        public void SendSMSPublishesEachNumberAndSetsUsageReportOnce()
        {
            // ten digits get country code 1; eleven are sent as given; ten starting with 1 and shorter ones are dropped
            MessageSend.SendSMS("5551234567;15559876543;1555000111;555123", "door 3 forced");
            MessageSend.SendSMS("5552223333", "door 4 ajar");

            var sent = Received("door 3 forced", 2);
            Assert.Equal(new[] { "15551234567", "15559876543" }, sent.Select(s => s.PhoneNumber));
            Assert.Single(Received("door 4 ajar", 1), s => s.PhoneNumber == "15552223333");
            lock (sns)
            {
                Assert.Equal(1, sns.SetSMSAttributesCalls);
                Assert.Equal("sms-usage-daldevex", sns.SmsAttributes["UsageReportS3Bucket"]);
                Assert.Equal("100", sns.SmsAttributes["DeliveryStatusSuccessSamplingRate"]);
            }
        }

        [Fact]
        public void ErrorFromEndpointIsLoggedNotThrown()
        {
            // the entry after "; " keeps its space: eleven characters, sent unchanged, refused by the endpoint
            MessageSend.SendSMS("5557654321; 5559876543", "battery low");

            Assert.Single(Received("battery low", 1), s => s.PhoneNumber == "15557654321");
            var error = Assert.Single(Wait(() => log.GetEvents().Where(e => e.Level == log4net.Core.Level.Error && e.RenderedMessage.Contains(" 5559876543")).ToArray(), 1));
            Assert.Contains("InvalidParameterException", error.RenderedMessage);
        }
    }
}
