/*
 * Turns a visible PowerPoint ellipse shape into an ELLIPSE element carrying its box, rotation,
 * line style, line and fill colours and line width. MakeInkObjectFromPowerPointObject reads the
 * shape once and converts Office colours and dash styles into the output codes. It then exports an
 * image of the shape and attaches its action settings. WriteXml writes those stored values, with
 * colours and style codes in hexadecimal.
 */
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Xml;
using System.Drawing;
using System;
namespace PowerPointReaderLibrary.InkObjects
{

    public class InkEllipseObject : InkObject
    {
        public int RGB { get; set; }
        public int Fill { get; set; }
        public int LineStyle { get; set; }
        public float Weight { get; set; }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("ELLIPSE");

            writer.WriteAttributeString("HEIGHT", this.Height.ToString());
            writer.WriteAttributeString("WIDTH", this.Width.ToString());
            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("X", Left.ToString());
            writer.WriteAttributeString("THETA", this.Theta.ToString());
            // Codes and colours are written as upper-case hex after 0x; an opaque red outline,
            // ARGB FFFF0000, becomes 0xFFFF0000.
            writer.WriteAttributeString("LINESTYLE", "0x" + LineStyle.ToString("X"));
            writer.WriteAttributeString("LINECOLOR", "0x" + RGB.ToString("X"));
            writer.WriteAttributeString("LINEWIDTH", this.Weight.ToString("G"));
            writer.WriteAttributeString("FILLCOLOR", "0x" + Fill.ToString("X"));

            WriteActions(writer);
            writer.WriteEndElement();
        }

        public static InkEllipseObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape, string tempFolderPath)
        {
            // Hidden shapes give null, so callers must check the result before using it.
            if (shape.Visible == MsoTriState.msoFalse)
                return null;

            InkEllipseObject ellipse = new InkEllipseObject();
            ellipse.PageNumber = pageNumber;
            ellipse.ShapeName = shape.Name;
            ellipse.Top = shape.Top;
            ellipse.Left = shape.Left;
            ellipse.Width = shape.Width;
            ellipse.Height = shape.Height;
            ellipse.Theta = shape.Rotation;
            ellipse.Weight = shape.Line.Weight;

            // Office stores red in the low byte and blue in the third, the reverse of ARGB order,
            // so the bytes are split out and reassembled by Color.FromArgb.
            Int32 lineColor = shape.Line.ForeColor.RGB;
            byte lineR = (byte)(lineColor & 0xFF);
            byte lineG = (byte)((lineColor & 0xFF00) >> 8);
            byte lineB = (byte)((lineColor & 0xFF0000) >> 16);
            // Alpha is opacity scaled to 255: a transparency of 0.25 gives 0.75 × 255 = 191.25,
            // which the cast truncates to 191.
            Color colorLine = Color.FromArgb((byte)((1f - shape.Line.Transparency) * 255f), lineR, lineG, lineB); //Values into colors
 
            if (shape.Line.Visible == MsoTriState.msoFalse)
            {
                // An invisible outline is written as 0, which in ARGB is fully transparent black.
                ellipse.RGB = 0;
            }
            else
            {
                ellipse.RGB = colorLine.ToArgb();
            }

            Int32 fillColor = shape.Fill.ForeColor.RGB;
            lineR = (byte)(fillColor & 0xFF);
            lineG = (byte)((fillColor & 0xFF00) >> 8);
            lineB = (byte)((fillColor & 0xFF0000) >> 16);
            Color colorFill = Color.FromArgb((byte)((1f - shape.Fill.Transparency) * 255f), lineR, lineG, lineB); //Values into colors

            // The fill follows the same rule: a hidden fill becomes 0 instead of its computed
            // colour.
            if (shape.Fill.Visible == MsoTriState.msoFalse)
            {
                ellipse.Fill = 0;
            }
            else
            {
                ellipse.Fill = colorFill.ToArgb();
            }

            // Solid maps to 0 and the three dot styles to 2; any other style whose enum value is
            // at or above msoLineDash maps to 1, and a style matching no branch keeps the default
            // 0.
            if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSolid)
            {
                ellipse.LineStyle = 0; //Solid Line
            }
            else if ((shape.Line.DashStyle == MsoLineDashStyle.msoLineSquareDot) || (shape.Line.DashStyle == MsoLineDashStyle.msoLineRoundDot) || (shape.Line.DashStyle == MsoLineDashStyle.msoLineSysDot))
            {
                ellipse.LineStyle = 2; //dash
            }
            else if (shape.Line.DashStyle >= MsoLineDashStyle.msoLineDash)
            {
                ellipse.LineStyle = 1;
            }

            ellipse.ExportShapeToImageFile(shape, tempFolderPath, false);

            ellipse.AttachActions(shape.ActionSettings);

            return ellipse;
        }
    }
}
