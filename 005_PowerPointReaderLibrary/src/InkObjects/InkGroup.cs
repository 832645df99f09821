/*
 * Records a PowerPoint group's box and writes it as a GROUP element wrapped around the XML of
 * whatever children it holds.
 */
using Microsoft.Office.Interop.PowerPoint;
using System.Xml;

namespace PowerPointReaderLibrary.InkObjects
{
    public class InkGroup : InkObject
    {
        private uint Fill { get; set; }

        public static InkGroup MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape)
        {
            InkGroup group = new InkGroup() {
                PageNumber = pageNumber,
                Top = shape.Top,
                Left = shape.Left,
                Width = shape.Width,
                Height = shape.Height, };
            return group;
        }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("GROUP");

            // The fill is always written as the constant 0xFFFFFFFF; the shape's own fill is never
            // read.
            writer.WriteAttributeString("FILL", "0xFFFFFFFF");
            writer.WriteAttributeString("X", this.Left.ToString());
            writer.WriteAttributeString("Y", this.Top.ToString());
            writer.WriteAttributeString("HEIGHT", this.Height.ToString());
            writer.WriteAttributeString("WIDTH", this.Width.ToString());

            // Children are written inside the GROUP element, after the group's attributes, so they
            // nest under it.
            foreach (InkObjectBase child in Children)
            {
                child.WriteXml(writer);
            }

            writer.WriteEndElement();
        }
    }
}
