using System;
using System.Linq;
using System.Threading;
using DaldeVex.MessageNotifier;
using DaldeVex.MessageSender;
using DaldeVex.Stubs;
using log4net;
using log4net.Appender;
using log4net.Config;

namespace DaldeVex.Examples
{
    static class SmsExample
    {
        // sms <numbers separated by ';'> <text>: sends the text through MessageSend (025) with the AWS SDK. Without
        // AWS_ENDPOINT_URL_SNS it starts the SNS stand-in here and points the SDK at it, with dummy credentials.
        [Example("sms")]
        static void Run(string[] args)
        {
            SnsStandIn sns = null;
            if (Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_SNS") == null)
            {
                sns = new SnsStandIn();
                Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_SNS", sns.Url);
                Environment.SetEnvironmentVariable("AWS_ACCESS_KEY_ID", "dummy");
                Environment.SetEnvironmentVariable("AWS_SECRET_ACCESS_KEY", "dummy");
            }
            var log = new MemoryAppender();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(SMSSender).Assembly), log);

            MessageSend.SendSMS(args[0], args[1]);

            // the sends run on the thread pool and tell only the log: wait until it has been quiet for a second
            for (int seen = -1, i = 0; i < 10 && (seen != log.GetEvents().Length || seen == 0); i++)
            {
                seen = log.GetEvents().Length;
                Thread.Sleep(1000);
            }
            foreach (var e in log.GetEvents())
                Console.WriteLine($"log {e.Level}: {e.RenderedMessage.Split('\n')[0]}");
            if (sns == null)
                return;
            lock (sns)
            {
                Console.WriteLine("stand-in SMS attributes: " + string.Join(", ", sns.SmsAttributes.Select(a => a.Key + "=" + a.Value)));
                foreach (var sms in sns.Published)
                    Console.WriteLine($"stand-in received {sms.MessageId}: to {sms.PhoneNumber}: {sms.Message}");
            }
        }

        // sns-standin [port]: runs the SNS stand-in on 127.0.0.1 until Ctrl-C, printing each call it takes.
        [Example("sns-standin")]
        static void StandIn(string[] args)
        {
            var sns = new SnsStandIn(args.Length > 0 ? int.Parse(args[0]) : 0) { Log = Console.Out };
            Console.WriteLine("AWS_ENDPOINT_URL_SNS=" + sns.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
