using System;
using System.IO;
using System.Xml.Serialization;

namespace Lorvator.Utility
{
    /// <summary>
    /// The connection settings of the installed program: service addresses and the chosen state.
    /// They live in ConnectSettings.xml beside the program; a missing file gives empty settings.
    /// </summary>
    public class ConnectSettings
    {
        /// <summary>
        /// XmlSerializer writes these public fields as elements named after them; renaming one
        /// loses its stored value.
        /// </summary>
        public string ApoWSURL;
        public string DrabeVikURL;
        public string LorvatorWebAPIURL;
        public string MediaSearchURL;
        public string RegistrationURL;
        public string ClientRequestAPIURL;
        public string State;
        public bool PreferCommonCoreStandards;
        public bool UseTestEnvironment;

        public bool AutoLogin;
        public string OnlineUsername;
        public string OnlinePassword;
        public string DistrictName;
        public Guid DistrictOnlineID;

        public static string DefaultFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectSettings.xml"); }
        }

        public static ConnectSettings FromDefaultFile()
        {
            // Without a file every field keeps its default: null strings, false flags, Guid.Empty.
            if (!File.Exists(DefaultFile))
            {
                return new ConnectSettings();
            }
            using (var stream = File.OpenRead(DefaultFile))
            {
                return (ConnectSettings)new XmlSerializer(typeof(ConnectSettings)).Deserialize(stream);
            }
        }

        public void Save()
        {
            // File.Create replaces the whole file, so callers load the current settings before
            // changing any field.
            using (var stream = File.Create(DefaultFile))
            {
                new XmlSerializer(typeof(ConnectSettings)).Serialize(stream, this);
            }
        }
    }
}
