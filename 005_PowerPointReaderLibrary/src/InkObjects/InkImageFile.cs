/*
 * Captures a PowerPoint shape as a picture and writes it as an IMAGE element that points at a
 * numbered PNG copied into the output folder. MakeInkObjectFromPowerPointObject records the
 * shape's box and enlarges it for a large shadow or a reflection, then exports the shape
 * unrotated. For callouts and text shapes it exports the shape a second time, stripped of
 * adjustments and text, and rescales position and size from the two sets of bounds. It edits the
 * live shape while doing so. WriteXml copies the exported file using a counter of its own and
 * needs an InkXMLWriter for its DirInfo.
 */
using System;
using System.Xml;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing;
using PowerPointReaderLibrary.XMLSerialization;
using System.IO;

namespace PowerPointReaderLibrary.InkObjects
{

    public class InkImageFile : InkObject
    {
        private static object barrier = new object();
        private static int FileNumber = 1;

        public static int GetNextFileNumber()
        {
            lock (barrier) { return FileNumber++; }
        }

        public static InkImageFile MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape, string tempFolderPath, bool isEquation)
        {
            try
            {
                InkImageFile img = new InkImageFile();
                img.ShapeName = shape.Name;
                img.Top = shape.Top;
                img.Left = shape.Left;
                img.Width = shape.Width;
                img.Height = shape.Height;
                img.PageNumber = pageNumber;
                try
                {
                    // A shadow larger than the shape grows the box by its size ratio: size 150
                    // multiplies width and height by 1.5. A partial reflection doubles the height.
                    // Shapes that lack these properties fall through the empty catch with their
                    // box unchanged.
                    if (shape.Shadow.Type != 0 && shape.Shadow.Size > 100)
                    {
                        img.Height *= shape.Shadow.Size / 100;
                        img.Width *= shape.Shadow.Size / 100;
                    }
                    if (shape.Reflection.Type != MsoReflectionType.msoReflectionTypeNone && shape.Reflection.Size > 0 && shape.Reflection.Size < 100)
                    {
                        img.Height *= 2;
                    }
                }
                catch (Exception)
                { }

                // Rotation is cleared on the shape before export so the picture comes out upright;
                // the angle is kept in Theta and put back further down.
                if (shape.Rotation != 0.0)
                {
                    img.Theta = shape.Rotation;
                    shape.Rotation = 0.0f;
                }

                // Equations, and shapes that hold text, are exported cropped to the shape.
                bool cropToShape = isEquation || (shape.HasTextFrame == MsoTriState.msoTrue && shape.TextFrame.HasText == MsoTriState.msoTrue);

                img.ExportShapeToImageFile(shape, tempFolderPath, cropToShape);

                try
                {
                    bool isCallout = (shape.AutoShapeType >= MsoAutoShapeType.msoShapeRightArrowCallout && shape.AutoShapeType <= MsoAutoShapeType.msoShapeQuadArrowCallout)
                        || (shape.AutoShapeType >= MsoAutoShapeType.msoShapeRectangularCallout && shape.AutoShapeType <= MsoAutoShapeType.msoShapeLineCallout4BorderandAccentBar);

                    // Runs for callouts that have adjustment handles, and for any non-equation
                    // shape holding text.
                    if ((isCallout && shape.Adjustments.Count > 0)
                        || (!isEquation && shape.TextFrame.HasText == MsoTriState.msoTrue))
                    {
                        // Adjustments are indexed from 1, so the loop runs from 1 to Count
                        // inclusive, zeroing every handle before the second export.
                        for (int i = 1; i <= shape.Adjustments.Count; i++)
                        {
                            shape.Adjustments[i] = 0f;
                        }

                        // Text is deleted unless the shape sizes itself to its text, since
                        // removing the text would then change the shape's size.
                        if (shape.TextFrame.AutoSize != PpAutoSize.ppAutoSizeShapeToFitText)
                        {
                            shape.TextFrame.DeleteText();
                        }

                        // The changed name stays on the shape after this method returns.
                        shape.Name += "NOADJUST";

                        img.ExportShape(shape, tempFolderPath);


                        // Reads the bounds of the second export in pixels; the metafile is
                        // disposed at once so the file is not left open.
                        Metafile mf = new Metafile(img.EMFPath);
                        GraphicsUnit gu = GraphicsUnit.Pixel;
                        RectangleF nost = mf.GetBounds(ref gu);
                        mf.Dispose();

                        // Scales position and size by the ratio of the first export bounds to the
                        // bare bounds; e.g. bounds of 200 against 100 double the value. A zero
                        // bare top or left leaves that value unscaled.
                        if (nost.Top != 0) img.Top *= img.MetaBounds.Top / nost.Top;
                        if (nost.Left != 0) img.Left *= img.MetaBounds.Left / nost.Left;
                        img.Height *= img.MetaBounds.Height / nost.Height;
                        img.Width *= img.MetaBounds.Width / nost.Width;
                    }
                }
                catch (Exception)
                { }

                // Puts back the rotation cleared before export.
                if (img.Theta != 0.0)
                {
                    shape.Rotation = img.Theta;
                }

                img.AttachActions(shape.ActionSettings);

                return img;
            }
            catch (Exception)
            { 
                return null; 
            }
        }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // An object with no exported picture writes nothing at all.
            if (this.ImageFilePath == System.String.Empty)
            { return; }

            InkXMLWriter inkWriter = writer as InkXMLWriter;

            writer.WriteStartElement("IMAGE");
            
            writer.WriteAttributeString("HEIGHT", this.Height.ToString());
            writer.WriteAttributeString("WIDTH", this.Width.ToString());

            // Each call takes a fresh number from this class's counter, starting at 1. The first
            // copy is therefore image_1.png, whatever the source format.
            int theFileNumber = GetNextFileNumber();
            string extension = ".png";
            string fileName = "image_" + theFileNumber.ToString();
            string filePath = Path.Combine(inkWriter.DirInfo.FullName, fileName + extension);

            try
            {
                // Overwrites an existing file; a failed copy is ignored and the element still
                // names the target file.
                File.Copy(this.ImageFilePath, filePath, true);
            }
            catch (Exception) { }

            string newFileName = fileName + extension;
            writer.WriteAttributeString("FILE", newFileName);
            
            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("X", Left.ToString());
            writer.WriteAttributeString("THETA", this.Theta.ToString());

            WriteActions(writer);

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

        private InkImageFile()
        { }
    }
}
