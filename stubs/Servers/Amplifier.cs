// Stand-in for the amplifier that 002's AmpUdpService commands: a UDP listener on 127.0.0.1 that decodes
// each frame (AA 55 header, opcode, length byte, channel, value when present, 5A A5 trailer) and prints it.
using System;
using System.Net;
using System.Net.Sockets;

namespace Stubs.Servers
{
    static class Amplifier
    {
        public static void Run(int port)
        {
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                Console.WriteLine("amplifier listening on 127.0.0.1:" + port);
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    Console.WriteLine(Decode(udp.Receive(ref from)));
                }
            }
        }

        static string Decode(byte[] f)
        {
            string hex = BitConverter.ToString(f).Replace("-", " ");
            int n = f.Length;
            if (n < 7 || f[0] != 0xAA || f[1] != 0x55 || f[n - 2] != 0x5A || f[n - 1] != 0xA5 || f[3] != n - 6)
                return "bad frame: " + hex;
            string value = f[3] == 2 ? " value=" + f[5] : "";
            return string.Format("{0}  opcode=0x{1:X2} length={2} channel={3}{4}", hex, f[2], f[3], f[4], value);
        }
    }
}
