// Stand-in for Amazon SNS, the service that 009 SMSSender sends text messages through: an HTTP endpoint on
// 127.0.0.1 that takes the Query-API calls the code makes (SetSMSAttributes, Publish to a phone number),
// keeps what it was sent and answers with the XML that the AWS SDK reads. Point the SDK at it with
// AWS_ENDPOINT_URL_SNS=<Url> and dummy credentials.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text.RegularExpressions;

namespace DaldeVex.Stubs
{
    public class SnsStandIn : IDisposable
    {
        public class Sms
        {
            public string MessageId, PhoneNumber, Message;
            public Dictionary<string, string> Attributes = new Dictionary<string, string>(); // name -> DataType:StringValue
        }

        const string Ns = "http://sns.amazonaws.com/doc/2010-03-31/";
        readonly HttpListener listener = new HttpListener();
        public List<Sms> Published { get; } = new List<Sms>();
        public Dictionary<string, string> SmsAttributes { get; } = new Dictionary<string, string>();
        public int SetSMSAttributesCalls { get; private set; }
        public TextWriter Log { get; set; }
        public string Url { get; }

        public SnsStandIn(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = listener.EndGetContext(ar); } catch (Exception) { return; }
            listener.BeginGetContext(OnRequest, null);
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream)) body = reader.ReadToEnd();
            var form = new NameValueCollection();
            foreach (var pair in body.Split('&').Select(p => p.Split(new[] { '=' }, 2)))
                form[WebUtility.UrlDecode(pair[0])] = pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : "";
            int status = 200;
            string xml;
            lock (this)
            {
                try { xml = Handle(form); }
                catch (SnsError ex)
                {
                    status = 400;
                    xml = $"<ErrorResponse xmlns=\"{Ns}\"><Error><Type>Sender</Type><Code>{ex.Code}</Code><Message>{SecurityElement.Escape(ex.Message)}</Message></Error><RequestId>{Guid.NewGuid()}</RequestId></ErrorResponse>";
                }
                Log?.WriteLine($"{form["Action"]} {string.Join("&", form.AllKeys.Where(k => k != "Action" && k != "Version").Select(k => k + "=" + form[k]))} -> {status}");
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes(xml);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        string Handle(NameValueCollection form)
        {
            string action = form["Action"];
            string result = "";
            if (action == "SetSMSAttributes")
            {
                for (int n = 1; form[$"attributes.entry.{n}.key"] != null; n++)
                    SmsAttributes[form[$"attributes.entry.{n}.key"]] = form[$"attributes.entry.{n}.value"];
                SetSMSAttributesCalls++;
            }
            else if (action == "Publish")
            {
                var sms = new Sms { PhoneNumber = form["PhoneNumber"], Message = form["Message"], MessageId = Guid.NewGuid().ToString() };
                if (sms.PhoneNumber == null || !Regex.IsMatch(sms.PhoneNumber, @"^\+?[1-9][0-9]{1,14}$"))
                    throw new SnsError("InvalidParameter", "Invalid parameter: PhoneNumber Reason: " + sms.PhoneNumber + " is not valid to publish");
                if (string.IsNullOrEmpty(sms.Message))
                    throw new SnsError("InvalidParameter", "Invalid parameter: Empty message");
                for (int n = 1; form[$"MessageAttributes.entry.{n}.Name"] != null; n++)
                    sms.Attributes[form[$"MessageAttributes.entry.{n}.Name"]] = form[$"MessageAttributes.entry.{n}.Value.DataType"] + ":" + form[$"MessageAttributes.entry.{n}.Value.StringValue"];
                Published.Add(sms);
                result = $"<PublishResult><MessageId>{sms.MessageId}</MessageId></PublishResult>";
            }
            else
                throw new SnsError("InvalidAction", "Could not find operation " + action);
            return $"<{action}Response xmlns=\"{Ns}\">{result}<ResponseMetadata><RequestId>{Guid.NewGuid()}</RequestId></ResponseMetadata></{action}Response>";
        }

        public void Dispose() => listener.Close();

        class SnsError : Exception
        {
            public readonly string Code;
            public SnsError(string code, string message) : base(message) { Code = code; }
        }
    }
}
