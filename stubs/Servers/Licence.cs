// Stand-in for 006's licensing server (activation, status, trial keys, upgrade, migration, licence lists): an HTTP
// listener on 127.0.0.1 that prints each request and refuses it. It never returns a key or a licence.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Stubs.Servers
{
    public static class Licence
    {
        public static void Run(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("licence server listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string answer = Refusal(context.Request.Url.Segments[context.Request.Url.Segments.Length - 1].ToLowerInvariant());
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + body + " -> " + answer);
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        // Status 4 is NotValid; the upgrade and migration answers use 1 for an error; licence lists come back empty.
        static string Refusal(string operation)
        {
            switch (operation)
            {
                case "activatev2":
                case "deactivatev2":
                case "getactivationstatusv2":
                    return "[{\"status\":4,\"product\":0,\"message\":\"refused\"}]";
                case "licenseupgrade":
                case "licensemigration":
                    return "{\"status\":1}";
                case "getlicenses":
                case "getaccountlicenses":
                    return "[]";
                default:
                    return "{\"status\":4,\"message\":\"refused\"}";
            }
        }
    }
}
