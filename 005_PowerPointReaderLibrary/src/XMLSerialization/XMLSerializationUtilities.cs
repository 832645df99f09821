/*
 * Saves an object as XML to a file by serializing it through an InkXMLWriter that knows the folder
 * for copied files. WriteToPath is the public entry point and forwards to Save.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using PowerPointReaderLibrary.InkObjects;

namespace PowerPointReaderLibrary.XMLSerialization
{
    public class XMLSerializationUtilities<T> where T : class
    {
        public static void WriteToPath(T theObject, string path, DirectoryInfo dirInfo, System.Type[] extraTypes) 
        { 
            Save(theObject, path, dirInfo, extraTypes); 
        }

        private static XmlSerializer CreateXmlSerializer(System.Type[] extraTypes, InkXMLWriter textWriter, DirectoryInfo dirInfo, string path)
        {
            return new InkSerializer(typeof(T), extraTypes, textWriter, dirInfo, path);
        }

        private static void Save(T serializableObject, string path, DirectoryInfo dirInfo, System.Type[] extraTypes)
        {
            // StreamWriter creates or overwrites the file at path; disposing it at the end of the
            // block flushes and closes it.
            using (TextWriter textWriter = new StreamWriter(path))
            {
                InkXMLWriter writer = new InkXMLWriter(textWriter, dirInfo, path);
                // extraTypes names the further types, beyond T, that the serializer must recognise
                // while writing the tree.
                InkSerializer serializer = CreateXmlSerializer(extraTypes, writer, dirInfo, path) as InkSerializer;
                serializer.Serialize(writer, serializableObject);
            }
        }
    }
}
