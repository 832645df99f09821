using System;
using System.Collections.Generic;
using System.IO;

namespace Lorvator.Languages
{
    /// <summary>
    /// Reads the program's string table, Strings.csv (lines of "id,text"), shipped in this assembly.
    /// Only the English table ships.
    /// </summary>
    public class ReadCsv
    {
        static ReadCsv sharedLocalizer;
        readonly Dictionary<int, string> strings = new Dictionary<int, string>();

        public static bool IsEnglish
        {
            get { return true; }
        }

        public static ReadCsv SharedLocalizer
        {
            get
            {
                if (sharedLocalizer == null)
                {
                    sharedLocalizer = new ReadCsv(typeof(ReadCsv).Assembly.GetManifestResourceStream("Lorvator.Languages.Strings.csv"));
                }
                return sharedLocalizer;
            }
        }

        public ReadCsv(Stream csv)
        {
            using (var reader = new StreamReader(csv))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int comma = line.IndexOf(',');
                    int id;
                    if (comma > 0 && int.TryParse(line.Substring(0, comma), out id))
                    {
                        strings[id] = line.Substring(comma + 1);
                    }
                }
            }
        }

        public string this[Strings.Label label]
        {
            get { return GetStringID((int)label); }
        }

        /// <summary>
        /// The text of a string id, or an empty string when the table lacks it.
        /// </summary>
        public string GetStringID(int id)
        {
            string text;
            return strings.TryGetValue(id, out text) ? text : String.Empty;
        }
    }
}
