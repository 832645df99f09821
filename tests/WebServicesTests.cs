using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Interact.WebServices;
using Lorvator.Utility;
using Xunit;

namespace Tests
{
    public class WebServicesTests : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener listener = new HttpListener();
        readonly List<XElement> requests = new List<XElement>();
        readonly Guid texasID = Guid.NewGuid();

        public WebServicesTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            new ConnectSettings { ApoWSURL = $"http://127.0.0.1:{port}/apows" }.Save();
        }

        public void Dispose() => listener.Close();

        // Answers PingWS and GetRegisteredStates in the namespace of the request.
        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (Exception) { return; }
                XElement envelope = XElement.Load(context.Request.InputStream);
                lock (requests) requests.Add(envelope);
                XElement call = envelope.Element(Soap + "Body").Elements().First();
                XNamespace ns = call.Name.Namespace;
                object result = call.Name.LocalName == "PingWS" ? (object)"true"
                    : new XElement(ns + "State", new XElement(ns + "Name", "Texas"), new XElement(ns + "StateID", texasID));
                var answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(ns + (call.Name.LocalName + "Response"), new XElement(ns + (call.Name.LocalName + "Result"), result))));
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        [Fact]
        public void ApowsCallReachesTheServiceAndReturnsItsAnswer()
        {
            var states = APOWSManager.MainWS.ws_GetRegisteredStates();

            Assert.Equal("Texas", Assert.Single(states).Name);
            Assert.Equal(texasID, states[0].StateID);
            XElement request;
            lock (requests) request = requests.Last();
            Assert.Equal("GetRegisteredStates", request.Element(Soap + "Body").Elements().First().Name.LocalName);
            Assert.Equal("MSClient", request.Element(Soap + "Header").Elements().First().Elements().First(e => e.Name.LocalName == "Username").Value);
        }
    }
}
