using System.Xml;
using System.Xml.Serialization;

namespace PowerPointReaderLibrary.InkObjects
{
    /// <summary>
    /// Root element of the lesson file; the serializer writes the JALMERIA start tag, so this adds
    /// only its attributes and content.
    /// </summary>
    [XmlRoot("JALMERIA")]
    public class InkJalmeria : InkObjectBase
    {
        public override void WriteXml(XmlWriter writer)
        {
            // The version attribute must come before any child element is started.
            writer.WriteAttributeString("VERSION", "6.0.0.0");
            writer.WriteStartElement("DOCUMENT");

            if (this.HasChildren())
            { 
                for (int count = 0; count < Children.Count; count++)
                {
                    Children[count].WriteXml(writer);
                }
            }

            writer.WriteEndElement();
        }
    }
}
