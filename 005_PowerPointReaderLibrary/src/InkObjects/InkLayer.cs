/*
 * Writes a LAYER element containing each child's XML in list order; null entries in Children are
 * passed over instead of being written.
 */
using System.Xml;

namespace PowerPointReaderLibrary.InkObjects
{
    class InkLayer : InkObject
    {

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("LAYER");

            foreach (InkObjectBase child in Children)
            {
                if (child == null)
                { continue; }
                child.WriteXml(writer);
            }

            writer.WriteEndElement();
        }
    }
}
