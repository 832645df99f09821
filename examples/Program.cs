using System;
using System.Linq;

namespace Examples
{
    // Examples.exe <part> [args]: one short example per part.
    static class Program
    {
        /// <summary>
        /// The Windows Forms parts (richedit, mathml, online) need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string part = args.Length > 0 ? args[0] : "";
            // Drops the part name. With no arguments at all, rest is the empty array itself.
            string[] rest = args.Length > 0 ? new ArraySegment<string>(args, 1, args.Length - 1).ToArray() : args;
            switch (part)
            {
                case "amplifier": return Amplifier.Run(rest);
                case "licensing": return Licensing.Run(rest);
                case "richedit": return RichEdit.Run(rest);
                case "mathml": return MathML.Run(rest);
                case "pptx": return PowerPointReader.Run(rest);
                case "online": return Online.Run(rest);
            }
            // A missing or unknown part gives the usage line and exit code 2.
            Console.Error.WriteLine("usage: Examples.exe <amplifier|licensing|richedit|mathml|pptx|online> [args]");
            return 2;
        }
    }
}
