using System;
using System.IO;
using System.Xml.Linq;
using Ionic.Zip;
using PowerPointReaderLibrary;
using PowerPointStandIn;

namespace Examples
{
    // Part 005: converts a .pptx into an ink file, with the PowerPoint stand-in as the host, then prints
    // the ink file's objects.xml and the names of the files in it (with the text of each .rtf).
    static class PowerPointReader
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Examples.exe pptx <in.pptx> <out.ink>");
                return 2;
            }
            var reader = new PPReader(new PowerPointApplication());
            try
            {
                if (!reader.ConvertPresentation(Path.GetFullPath(args[0])) || !reader.SaveInkFile(Path.GetFullPath(args[1])))
                {
                    Console.Error.WriteLine("could not convert " + args[0]);
                    return 1;
                }
            }
            finally
            {
                reader.ExitCleanup();
            }
            using (ZipFile ink = ZipFile.Read(args[1]))
            {
                foreach (ZipEntry entry in ink)
                {
                    Console.WriteLine(entry.FileName);
                    if (entry.FileName.EndsWith(".rtf"))
                        Console.WriteLine(Read(entry));
                }
                Console.WriteLine(XElement.Parse(Read(ink["objects.xml"])));
            }
            return 0;
        }

        static string Read(ZipEntry entry)
        {
            using (var text = new StreamReader(entry.OpenReader()))
            {
                return text.ReadToEnd();
            }
        }
    }
}
