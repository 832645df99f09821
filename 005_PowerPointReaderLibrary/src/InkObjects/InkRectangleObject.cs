/*
 * Converts a visible PowerPoint shape into a rectangle node written as a RECTANGLE element. It
 * follows the polygon conversion but has no flip handling or outline points. Geometry and rotation
 * are copied, line and fill colours become ARGB integers with alpha taken from transparency, and
 * the dash style becomes 0, 1 or 2. An image is then rendered and click actions are attached.
 */
namespace PowerPointReaderLibrary.InkObjects
{
  using System.Collections.Generic;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using PowerPointReaderLibrary.XMLSerialization;
  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.PowerPoint;
  using System.Drawing;

  public class InkRectangleObject : InkObject
  {
    public List<float> Points { get; set; }
    public int RGB { get; set; }
    public int Fill { get; set; }
    public int DashStyle { get; set; }
    public float Weight { get; set; }

    /// <summary>
    /// Writes geometry, line style and colours as attributes. Colours and the dash code are hex
    /// with a 0x prefix, and actions follow as a METADATA child.
    /// </summary>
    public override void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("RECTANGLE");
      writer.WriteAttributeString("HEIGHT", this.Height.ToString());
      writer.WriteAttributeString("WIDTH", this.Width.ToString());
      writer.WriteAttributeString("Y", this.Top.ToString());
      writer.WriteAttributeString("X", this.Left.ToString());
      writer.WriteAttributeString("THETA", this.Theta.ToString());
      writer.WriteAttributeString("LINESTYLE", @"0x"+this.DashStyle.ToString("X"));
      writer.WriteAttributeString("LINECOLOR", @"0x" + this.RGB.ToString("X"));
      writer.WriteAttributeString("LINEWIDTH", this.Weight.ToString("G"));
      writer.WriteAttributeString("FILLCOLOR", @"0x" + this.Fill.ToString("X"));
      this.WriteActions(writer);
      writer.WriteEndElement();
    }

    public static InkRectangleObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape, string tempFolderPath)
    {
      // Hidden shapes give null, so callers must handle a null result.
      if (shape.Visible == MsoTriState.msoFalse)
      {
        return null;
      }

      // Unlike the polygon, a flipped shape keeps its positive width and height here.
      InkRectangleObject rect = new InkRectangleObject
      {
        PageNumber = pageNumber,
        ShapeName = shape.Name,
        Top = shape.Top,
        Left = shape.Left,
        Width = shape.Width,
        Height = shape.Height,
        Theta = shape.Rotation,
        Weight = shape.Line.Weight,
      };

      // Output the color to an RGB value
      int colorValue = shape.Line.ForeColor.RGB;

      // The red component is taken from the low byte. For example, 0x000000FF gives red 255 with
      // green and blue 0.
      byte red = (byte)(colorValue & 0xFF);
      byte green = (byte)((colorValue & 0xFF00) >> 8);
      byte blue = (byte)((colorValue & 0xFF0000) >> 16);

      // Alpha is the opacity. A transparency of 0.5 gives 0.5 * 255 = 127.5, which truncates to
      // 127.
      Color lineColor = Color.FromArgb((byte)((1f - shape.Line.Transparency) * 255), red, green, blue);

      // A hidden line is stored as 0, which is fully transparent black.
      if (shape.Line.Visible == MsoTriState.msoFalse)
      {
        rect.RGB = 0;
      }
      else
      {
        rect.RGB = lineColor.ToArgb();
      }

      colorValue = shape.Fill.ForeColor.RGB;

      red = (byte)(colorValue & 0xFF);
      green = (byte)((colorValue & 0xFF00) >> 8);
      blue = (byte)((colorValue & 0xFF0000) >> 16);
      Color fillColor = Color.FromArgb((byte)((1f - shape.Fill.Transparency) * 255), red, green, blue);

      // A hidden fill is likewise stored as 0.
      if (shape.Fill.Visible == MsoTriState.msoFalse)
      {
        rect.Fill = 0;
      }
      else
      {
        rect.Fill = fillColor.ToArgb();
      }

      // Dot styles are tested before the range check so that they map to 2. Other values below
      // msoLineDash keep the default 0.
      if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSolid)
      {
        rect.DashStyle = 0;
      }
      else if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSquareDot || shape.Line.DashStyle == MsoLineDashStyle.msoLineRoundDot || shape.Line.DashStyle == MsoLineDashStyle.msoLineSysDot)
      {
        rect.DashStyle = 2;
      }
      else if (shape.Line.DashStyle >= MsoLineDashStyle.msoLineDash)
      {
        rect.DashStyle = 1;
      }

      // This exports the shape into tempFolderPath and renders a PNG, setting ImageFilePath.
      // Failures are caught inside, so the rectangle is still returned.
      rect.ExportShapeToImageFile(shape, tempFolderPath, false);
      rect.AttachActions(shape.ActionSettings);

      return rect;
    }
  }
}
