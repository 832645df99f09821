// Stand-in for the online services that 001 calls: the SOAP services (APOWS, DrabeVik, LorvatorOnlineWS, the
// activity and media libraries, content search, virtual remote), the REST web API (account groups, disconnect) and
// the client-request XML that lists the portal links. One HttpListener on 127.0.0.1. A SOAP call is matched by the
// local name of its operation and answered in the request's namespace. Every answer comes from an in-memory store
// seeded from online.xml and changed by what the clients send. Sign-in accepts only the seeded account with its
// password; activation and licence requests are always refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Stubs.Servers
{
    public partial class Online
    {
        static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
        // The DrabeVik and content-search services are WCF: their data types live in data-contract namespaces, whatever
        // namespace the operation was called in. Every other service keeps its data types in its own namespace.
        static readonly XNamespace dto = "http://schemas.datacontract.org/2004/07/LorvatorDTO";
        static readonly XNamespace contentDto = "http://schemas.datacontract.org/2004/07/Lorvator.Common.DTO.Content";

        readonly XElement store;
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Func<Call, object>> ops;
        string baseUrl;

        public Online(string seedFile)
        {
            store = XElement.Load(seedFile);
            ops = Operations();
        }

        public static void Run(int port, string seedFile)
        {
            new Online(seedFile).Start(port);
            Console.WriteLine("online services listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            baseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    lock (store) Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            XElement envelope = body.Contains("Envelope") ? XElement.Parse(body) : null;
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + (envelope == null ? "" : " " + envelope.Elements().Last().Elements().First().Name.LocalName));
            if (envelope != null)
            {
                Soap(context.Response, envelope);
            }
            else if (path.StartsWith("/api/", StringComparison.OrdinalIgnoreCase))
            {
                Rest(context, path.Substring(5).Split('/'));
            }
            else if (path.Equals("/clientrequest", StringComparison.OrdinalIgnoreCase))
            {
                // The client-request XML: one element per portal link, named by its request.
                Write(context.Response, "text/xml", new XElement("ClientRequestAPI",
                    store.Elements("Portal").Select(p => new XElement((string)p.Element("Request"), baseUrl + "portal/" + (string)p.Element("Request")))).ToString());
            }
            else if (path.StartsWith("/portal/", StringComparison.OrdinalIgnoreCase) || path.StartsWith("/files/", StringComparison.OrdinalIgnoreCase))
            {
                var file = store.Elements().FirstOrDefault(r => baseUrl + path.Substring(1) == Link(r));
                if (file == null) context.Response.StatusCode = 404;
                else Write(context.Response, "text/plain", (string)file.Element("Name") ?? (string)file.Element("Request"));
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        // The REST web API: GET accounts/{id}/groups?type=T lists the account's groups as JSON, POST accounts/disconnect
        // ends the caller's session. Both take the caller's online credentials (basic authentication).
        void Rest(HttpListenerContext context, string[] path)
        {
            var identity = context.Request.Headers["Authorization"];
            string[] credentials = identity == null || !identity.StartsWith("Basic ") ? new string[2]
                : Encoding.UTF8.GetString(Convert.FromBase64String(identity.Substring(6))).Split(new[] { ':' }, 2);
            var caller = Account(credentials[0], credentials.Length > 1 ? credentials[1] : null);
            if (caller == null)
            {
                context.Response.StatusCode = 401;
            }
            else if (path.Length == 3 && path[0] == "accounts" && path[2] == "groups")
            {
                var account = Where("OnlineAccount", "AccountID", path[1]).FirstOrDefault();
                var groups = account == null ? new List<XElement>() : Groups("Member", (string)account.Element("OnlineID"), context.Request.QueryString["type"]);
                Write(context.Response, "application/json", "[" + string.Join(",", groups.Select(g => "{\"name\":\"" + (string)g.Element("Name") + "\",\"type\":\"" + (string)g.Element("Type") + "\"}")) + "]");
            }
            else if (path.Length == 2 && path[0] == "accounts" && path[1] == "disconnect" && context.Request.HttpMethod == "POST")
            {
                caller.SetElementValue("SignedIn", false);
                context.Response.StatusCode = 204;
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        string Link(XElement r)
        {
            if (r.Name == "Portal") return baseUrl + "portal/" + (string)r.Element("Request");
            return baseUrl + "files/" + r.Name.LocalName + "/" + ID(r);
        }

        static void Write(HttpListenerResponse response, string type, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = type + "; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        #region SOAP

        class Fault : Exception
        {
            public Fault(string message) : base(message) { }
        }

        class Call
        {
            public XElement Op;
            public XNamespace Ns;
            public XElement[] Args;
            public string this[int i] { get { return i < Args.Length && Args[i].Attribute(xsi + "nil") == null ? Args[i].Value : null; } }
            // For operations whose arguments may be left out (a false Specified flag): the argument by name.
            public string this[string name] { get { return (string)Args.FirstOrDefault(a => a.Name.LocalName == name && a.Attribute(xsi + "nil") == null); } }
            public IEnumerable<string> List(string name) { return Args.Where(a => a.Name.LocalName == name).SelectMany(a => a.Elements()).Select(e => e.Value); }
        }

        void Soap(HttpListenerResponse response, XElement envelope)
        {
            XNamespace soap = envelope.Name.Namespace;
            XElement op = envelope.Element(soap + "Body").Elements().First();
            XNamespace ns = op.Name.Namespace;
            string name = op.Name.LocalName;
            XElement reply;
            try
            {
                Func<Call, object> handler;
                if (!ops.TryGetValue(name, out handler))
                {
                    throw new Fault("The online services stand-in does not serve " + name);
                }
                object result = handler(new Call { Op = op, Ns = ns, Args = op.Elements().ToArray() });
                reply = new XElement(ns + (name + "Response"));
                if (result != null)
                {
                    reply.Add(Value(ns + (name + "Result"), result, TypeNs(ns)));
                }
            }
            catch (Fault fault)
            {
                response.StatusCode = 500;
                reply = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", fault.Message), new XElement("detail"));
            }
            Write(response, "text/xml", new XElement(soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName), new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                new XElement(soap + "Body", reply)).ToString(SaveOptions.DisableFormatting));
        }

        static XNamespace TypeNs(XNamespace ns)
        {
            if (ns == "http://tempuri.org/") return contentDto;
            return ns.NamespaceName.EndsWith("/LorvatorOnline") && !ns.NamespaceName.StartsWith("http://Lorvator.com") ? dto : ns;
        }

        // A result element: a record gives its fields, a list gives one element per item, named by the item's type.
        static XElement Value(XName name, object value, XNamespace ns)
        {
            var record = value as XElement;
            if (record != null)
            {
                return new XElement(name, record.Elements().Select(f => f.HasElements ? Value(ns + f.Name.LocalName, f, ns) : new XElement(ns + f.Name.LocalName, f.Value)));
            }
            var list = value as System.Collections.IEnumerable;
            if (list != null && !(value is string))
            {
                return new XElement(name, list.Cast<object>().Select(item => Value(ns + (item is XElement ? ((XElement)item).Name.LocalName : "string"), item, ns)));
            }
            if (value is bool) return new XElement(name, (bool)value ? "true" : "false");
            if (value is DateTime) return new XElement(name, ((DateTime)value).ToString("s"));
            return new XElement(name, value.ToString());
        }

        // A record sent by a client, kept under its type's name without namespaces; nil fields are left out.
        static XElement Record(string type, XElement sent)
        {
            return new XElement(type, sent.Elements().Where(f => f.Attribute(xsi + "nil") == null)
                .Select(f => f.HasElements ? Record(f.Name.LocalName, f) : new XElement(f.Name.LocalName, f.Value)));
        }

        #endregion

        #region Store

        IEnumerable<XElement> All(string type)
        {
            return store.Elements(type);
        }

        static string ID(XElement r)
        {
            return (string)r.Elements().First();
        }

        static bool Is(XElement r, string field, string value)
        {
            return value != null && string.Equals((string)r.Element(field), value, StringComparison.OrdinalIgnoreCase);
        }

        IEnumerable<XElement> Where(string type, string field, string value)
        {
            return All(type).Where(r => Is(r, field, value)).ToList();
        }

        XElement Find(string type, string value)
        {
            return All(type).FirstOrDefault(r => Is(r, r.Elements().First().Name.LocalName, value));
        }

        // Keeps a new record; its first field is its id, given a new Guid when the client sent none.
        XElement Add(XElement record, string idField)
        {
            var id = record.Element(idField);
            if (id == null || id.Value == "" || id.Value == Guid.Empty.ToString())
            {
                id?.Remove();
                id = new XElement(idField, Guid.NewGuid());
            }
            else
            {
                id.Remove();
            }
            record.AddFirst(id);
            store.Add(record);
            return record;
        }

        bool Update(XElement record)
        {
            var old = Find(record.Name.LocalName, ID(record));
            if (old == null) return false;
            foreach (var f in record.Elements())
            {
                old.SetElementValue(f.Name, f.Value);
            }
            return true;
        }

        bool Remove(string type, string id)
        {
            var r = Find(type, id);
            r?.Remove();
            return r != null;
        }

        static int Remove(IEnumerable<XElement> records)
        {
            var list = records.ToList();
            list.ForEach(r => r.Remove());
            return list.Count;
        }

        static XElement As(string type, XElement r, params string[] fields)
        {
            // fields: pairs of (name in the type, name in the stored record)
            var x = new XElement(type);
            for (int i = 0; i < fields.Length; i += 2)
            {
                x.Add(new XElement(fields[i], (string)r.Element(fields[i + 1])));
            }
            return x;
        }

        // Whether the field holds the value given, or one of a comma-separated list of values; an empty filter holds all.
        static bool In(XElement r, string field, string values)
        {
            return string.IsNullOrEmpty(values) || values.Split(',').Any(v => ((string)r.Element(field) ?? "").Split(',').Any(f => string.Equals(f.Trim(), v.Trim(), StringComparison.OrdinalIgnoreCase)));
        }

        static bool Matches(XElement r, string words, params string[] fields)
        {
            if (string.IsNullOrEmpty(words)) return true;
            return words.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(w => fields.Any(f => ((string)r.Element(f) ?? "").IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        static object Refuse(Call c)
        {
            return Refuse("Refused: licences and activation are not granted by this server.");
        }

        static object Refuse(string why)
        {
            throw new Fault(why);
        }

        XElement Account(string username, string password)
        {
            return All("OnlineAccount").FirstOrDefault(a => Is(a, "Username", username) && password != null && (string)a.Element("Password") == password);
        }

        static string Md5(byte[] bytes)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
            }
        }

        #endregion
    }
}
