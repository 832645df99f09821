using System;
using System.Threading;
using IxraRio;

namespace Examples
{
    // Part 002: sends every amplifier command to the address and port given.
    static class Amplifier
    {
        public static int Run(string[] args)
        {
            // Both an address and a port are required. Exit code 2 marks a usage error, as in
            // Program.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Examples.exe amplifier <address> <port>");
                return 2;
            }
            var amp = new AmpUdpService();
            // int.Parse throws FormatException for a port that is not a number.
            amp.InitializeService(args[0], int.Parse(args[1]));
            Send("SetVolumeIn(3, 40)", () => amp.SetVolumeIn(3, 40));
            Send("IncrementVolumeIn(3)", () => amp.IncrementVolumeIn(3));
            Send("DecrementVolumeIn(3)", () => amp.DecrementVolumeIn(3));
            Send("muteVolumeIn(3, 1)", () => amp.muteVolumeIn(3, 1));
            Send("SetVolumeOut(2, 200)", () => amp.SetVolumeOut(2, 200));
            Send("IncrementVolumeOut(2)", () => amp.IncrementVolumeOut(2));
            Send("DecrementVolumeOut(2)", () => amp.DecrementVolumeOut(2));
            Send("muteVolumeOut(2)", () => amp.muteVolumeOut(2));
            return 0;
        }

        /// <summary>
        /// The name is printed before the command runs, so a command that throws still shows which
        /// one it was. The commands are 100 ms apart.
        /// </summary>
        static void Send(string name, Action command)
        {
            Console.WriteLine("sent " + name);
            command();
            Thread.Sleep(100);
        }
    }
}
