/*
 * Converts a visible PowerPoint line into a LINE element whose box gives its two end points, along
 * with colour, dash style, arrowhead ends and width. MakeInkObjectFromPowerPointObject reads the
 * shape and turns flips into a negative width or height. It converts colour and styles to output
 * codes, exports an image and attaches the shape's actions. WriteXml writes the stored values,
 * with codes and colour in hexadecimal.
 */
using System;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Drawing;

namespace PowerPointReaderLibrary.InkObjects
{

    public class InkLineObject : InkObject
    {
        public int RGB { get; set; }
        public int DashStyle { get; set; }
        public int ArrowheadStyle { get; set; }
        public float Weight { get; set; }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("LINE");

            writer.WriteAttributeString("HEIGHT", this.Height.ToString());
            writer.WriteAttributeString("WIDTH", this.Width.ToString());
            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("X", Left.ToString());
            writer.WriteAttributeString("THETA", this.Theta.ToString());
            // Codes are upper-case hex after 0x, so style 2 becomes 0x2 and opaque blue, ARGB
            // FF0000FF, becomes 0xFF0000FF.
            writer.WriteAttributeString("LINESTYLE", "0x"+DashStyle.ToString("X"));
            writer.WriteAttributeString("LINECAPS", "0x" + ArrowheadStyle.ToString("X"));
            writer.WriteAttributeString("LINECOLOR", "0x" + RGB.ToString("X"));
            writer.WriteAttributeString("LINEWIDTH", this.Weight.ToString("G"));

            WriteActions(writer);
            
            writer.WriteEndElement();
        }

        public static InkLineObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape, string tempFolderPath)
        {
            // Hidden lines give null, which callers must check for.
            if (shape.Visible == MsoTriState.msoFalse)
                return null;

            InkLineObject line = new InkLineObject();
            line.PageNumber = pageNumber;
            line.ShapeName = shape.Name;
            line.Top = shape.Top;
            line.Left = shape.Left;
            line.Width = shape.Width;
            line.Height = shape.Height;

            // A vertical flip moves Top to the bottom edge and negates Height, so Top plus Height
            // still reaches the other end: Top 10 and Height 50 become Top 60 and Height -50.
            if (shape.VerticalFlip == MsoTriState.msoTrue)
            { 
                line.Top = line.Top + line.Height;
                line.Height = -line.Height;
            }
            
            // A horizontal flip does the same for Left and Width.
            if (shape.HorizontalFlip == MsoTriState.msoTrue)
            {
                line.Left = line.Left + line.Width;
                line.Width = -line.Width;
            }
            
            line.Weight = shape.Line.Weight;

            Int32 lineColor = shape.Line.ForeColor.RGB;
            // Office holds red in the low byte and blue in the third; the bytes are reordered into
            // ARGB, with alpha set to opacity × 255.
            byte lineR = (byte)(lineColor & 0xFF);
            byte lineG = (byte)((lineColor & 0xFF00) >> 8);
            byte lineB = (byte)((lineColor & 0xFF0000) >> 16);
            Color colorLine = Color.FromArgb((byte)((1f - shape.Line.Transparency) * 255f), lineR, lineG, lineB); //Color Values

            if (shape.Line.Visible == MsoTriState.msoFalse)
            {
                // A hidden outline gives colour 0, which in ARGB is fully transparent black.
                line.RGB = 0; 
            }
            else 
            {
                line.RGB = colorLine.ToArgb(); 
            }

            // Any style at or above msoLineDash that is not one of the dot styles gives 1; a style
            // matching no branch keeps 0.
            if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSolid)
            {
                line.DashStyle = 0; //JalmeriaStudio DashStyle 0 = solid line
            }
            else if ((shape.Line.DashStyle == MsoLineDashStyle.msoLineSquareDot) || (shape.Line.DashStyle == MsoLineDashStyle.msoLineRoundDot) || (shape.Line.DashStyle == MsoLineDashStyle.msoLineSysDot))
            {
                line.DashStyle = 2; //JalmeriaStudio DashStyle 2 = dash
            }
            else if (shape.Line.DashStyle >= MsoLineDashStyle.msoLineDash)
            {
                line.DashStyle = 1;
            }

            // The four branches cover every begin/end combination, so exactly one of them sets
            // ArrowheadStyle.
            if ((shape.Line.BeginArrowheadStyle == MsoArrowheadStyle.msoArrowheadNone) && (shape.Line.EndArrowheadStyle == MsoArrowheadStyle.msoArrowheadNone))
            {
                line.ArrowheadStyle = 0; //JalmeriaStudio ArrowheadStyle 0 = none
            }
            else if ((shape.Line.BeginArrowheadStyle != MsoArrowheadStyle.msoArrowheadNone) && (shape.Line.EndArrowheadStyle != MsoArrowheadStyle.msoArrowheadNone))
            {
                line.ArrowheadStyle = 3; //JalmeriaStudio ArrowheadStyle 3 = both ends
            }
            else if ((shape.Line.BeginArrowheadStyle != MsoArrowheadStyle.msoArrowheadNone) && (shape.Line.EndArrowheadStyle == MsoArrowheadStyle.msoArrowheadNone))
            {
                line.ArrowheadStyle = 1; //JalmeriaStudio ArrowheadStyle 1 = start
            }
            else if ((shape.Line.BeginArrowheadStyle == MsoArrowheadStyle.msoArrowheadNone) && (shape.Line.EndArrowheadStyle != MsoArrowheadStyle.msoArrowheadNone))
            {
                line.ArrowheadStyle = 2; //JalmeriaStudio ArrowheadStyle 2 = end
            }

            line.ExportShapeToImageFile(shape, tempFolderPath, false);

            line.AttachActions(shape.ActionSettings);

            return line;
        }

        /// <summary>
        /// Colour 0 and width 1 stay in place only until the factory overwrites them.
        /// </summary>
        public InkLineObject()
        {
            RGB = 0;
            Weight = 1;
        }
    }
}
