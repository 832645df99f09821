/*
 * Writes a DOCUMENT element with no attributes, holding each child's own XML in list order.
 */
using System.Xml;

namespace PowerPointReaderLibrary.InkObjects
{
    public class InkDocument : InkObject
    {
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("DOCUMENT");

            foreach (InkObjectBase child in Children)
            {
                child.WriteXml(writer);
            }

            writer.WriteEndElement();
        }
    }
}
