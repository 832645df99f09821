// Stand-in: one program for the servers the parts talk to (the amplifier of 002, the online services of 001 and the
// licence server of 006), on 127.0.0.1 only.
// Usage: Servers.exe <amplifier|licence|online> <port>
using System;

namespace Stubs.Servers
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Servers.exe <amplifier|licence|online> <port>");
                return 2;
            }
            int port = int.Parse(args[1]);
            switch (args[0])
            {
                case "amplifier": Amplifier.Run(port); return 0;
                case "licence": Licence.Run(port); return 0;
                case "online": Online.Run(port, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "online.xml")); return 0;
            }
            Console.Error.WriteLine("unknown server: " + args[0]);
            return 2;
        }
    }
}
