/*
 * Builds a full-page background picture placed at the origin and writes it as an IMAGE element.
 * The element names a numbered PNG copy of the source picture in the output folder. The
 * constructor is private, so MakeInkObjectFromImageFile is the only way to create one. WriteXml
 * reads ImageFilePath and the DirInfo of the InkXMLWriter it is given, so it must be called with
 * that writer type. Background file numbers come from a counter kept apart from the other image
 * and media classes.
 */
using System;
using System.Text;
using System.Xml;
using PowerPointReaderLibrary.XMLSerialization;
using System.IO;

namespace PowerPointReaderLibrary.InkObjects
{

    public class InkBackground : InkObject
    {
        /// <summary>
        /// Guards FileNumber so that concurrent writers never receive the same number.
        /// </summary>
        private static object barrier = new object();
        private static int FileNumber = 1;

        /// <summary>
        /// Returns the current number and then advances it; the first call gives 1, so the first
        /// copy is background_1.png.
        /// </summary>
        public static int GetNextFileNumber()
        {
            lock (barrier) { return FileNumber++; }
        }

        public static InkBackground MakeInkObjectFromImageFile(int pageNumber, string imageFilePath, int width, int height)
        {
            try
            {
                InkBackground background = new InkBackground()
                { 
                    Top = 0d, 
                    Left = 0d,
                    Width = width,
                    Height = height,
                    PageNumber = pageNumber,
                    ImageFilePath = imageFilePath,
                };

                return background;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            InkXMLWriter inkWriter = writer as InkXMLWriter;

            writer.WriteStartElement("IMAGE");
            writer.WriteAttributeString("HEIGHT", Height.ToString());
            writer.WriteAttributeString("WIDTH", Width.ToString());

            // Each call takes a fresh number, so writing the same background twice produces two
            // files with different names.
            int theFileNumber = GetNextFileNumber();
            string extension = ".png";
            string fileName = "background_" + theFileNumber.ToString();
            string filePath = Path.Combine(inkWriter.DirInfo.FullName, fileName + extension);

            try
            {
                // Overwrites any file of that name; a failed copy is ignored and the FILE
                // attribute below still names the target file.
                File.Copy(this.ImageFilePath, filePath, true);
            }
            catch (Exception) { }

            string newFileName = fileName + extension;
            writer.WriteAttributeString("FILE", newFileName);

            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("X", Left.ToString());

            #region MAGIC METADATA
            // Writes a fixed DATA entry named LOCKED with a constant value inside METADATA, ahead
            // of any children.
            writer.WriteStartElement("METADATA");

            writer.WriteStartElement("DATA");
            writer.WriteAttributeString("NAME", "LOCKED");
            writer.WriteString("AQ==");
            writer.WriteEndElement();

            writer.WriteEndElement();
            #endregion

            foreach (InkObjectBase child in Children)
            {
                child.WriteXml(writer);
            }

            writer.WriteEndElement();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            return builder.ToString();
        }

        private InkBackground()
        {}
    }
}
