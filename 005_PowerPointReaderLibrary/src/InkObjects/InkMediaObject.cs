/*
 * Records a PowerPoint media shape's box, rotation and actions, and writes it as a MULTIMEDIA
 * element naming a numbered copy of its source file in the output folder. WriteXml keeps the
 * source extension and takes the number from a counter of its own. It needs an InkXMLWriter for
 * the target directory. The element is written only once the copy succeeds.
 */
using System;
using System.Xml;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointReaderLibrary.XMLSerialization;
using System.IO;

namespace PowerPointReaderLibrary.InkObjects
{
    public class InkMediaObject : InkObject
    {
        private static object barrier = new object();
        private static int FileNumber = 1;

        /// <summary>
        /// Returns the current number and advances it under the lock, so parallel writers get
        /// distinct numbers starting at 1.
        /// </summary>
        public static int GetNextFileNumber()
        {
            lock (barrier) { return FileNumber++; }
        }

        public static InkMediaObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape)
        {
            InkMediaObject img = new InkMediaObject()
            {
                PageNumber = pageNumber,
                Top = shape.Top,
                Left = shape.Left,
                Width = shape.Width,
                Height = shape.Height,
                Theta = shape.Rotation,
            };

            img.AttachActions(shape.ActionSettings);

            return img;
        }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            InkXMLWriter inkWriter = writer as InkXMLWriter;

            // The number is taken before copying, so a failed copy still uses it up and leaves a
            // gap in the sequence, such as no multimedia_3 file.
            int theFileNumber = GetNextFileNumber();
            // A source named clip.mp4 given number 4 becomes multimedia_4.mp4.
            string extension = Path.GetExtension(this.ImageFilePath);
            string fileName = "multimedia_" + theFileNumber.ToString() + extension;
            string filePath = Path.Combine(inkWriter.DirInfo.FullName, fileName);

            try
            {
                File.Copy(this.ImageFilePath, filePath, true);
            }
            catch (Exception)
            {
                // A media file that cannot be copied is left out of the output.
                return;
            }

            writer.WriteStartElement("MULTIMEDIA");
            writer.WriteAttributeString("FILE", fileName);
            
            writer.WriteAttributeString("X", Left.ToString());
            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("HEIGHT", this.Height.ToString());
            writer.WriteAttributeString("WIDTH", this.Width.ToString());
            writer.WriteAttributeString("THETA", this.Theta.ToString());

            WriteActions(writer);

            foreach (InkObjectBase child in Children)
            {
                child.WriteXml(writer);
            }

            writer.WriteEndElement();
        }

        public InkMediaObject()
        {}
    }
}
