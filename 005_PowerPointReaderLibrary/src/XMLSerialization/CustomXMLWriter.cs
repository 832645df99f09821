/*
 * Supplies the serializer and the XML writer used to save the ink tree. The writer carries the
 * output directory, which the image, background and media objects read through a cast to place
 * their copied files.
 */
using System.IO;
using System.Xml;
using PowerPointReaderLibrary.InkObjects;

namespace PowerPointReaderLibrary.XMLSerialization
{
    internal class InkSerializer : System.Xml.Serialization.XmlSerializer
    {
        private DirectoryInfo DirInfo { get; set; }
        private string XMLPath { get; set; }
        private InkXMLWriter TheTextWriter { get; set; }

        public InkSerializer(System.Type t, System.Type[] extraTypes, InkXMLWriter textWriter, DirectoryInfo dirInfo, string xmlPath)
            : base(t, extraTypes)
        {
            DirInfo = dirInfo;
            XMLPath = xmlPath;
            TheTextWriter = textWriter;
        }
    }

    public class InkXMLWriter : XmlTextWriter
    {
        /// <summary>
        /// Folder into which the WriteXml methods of image, background and media objects copy their
        /// files.
        /// </summary>
        public DirectoryInfo DirInfo { get; set; }

        public InkXMLWriter(TextWriter textWriter, DirectoryInfo dirInfo, string path)
            : base(textWriter)
        { DirInfo = dirInfo; }
    }
}
