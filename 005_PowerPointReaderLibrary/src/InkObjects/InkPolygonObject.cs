/*
 * Converts a visible PowerPoint auto shape into a polygon node and writes it as a POLYGON element.
 * The factory copies geometry and turns flips into negative sizes anchored at the far edge. It
 * packs line and fill colours, with transparency, into ARGB integers. It picks a fixed outline for
 * five shape types and maps the dash style to a small code. Last, it renders an image of the shape
 * and attaches click actions. WriteXml emits these values as attributes, with the points as
 * space-separated x,y pairs, then any actions.
 */
namespace PowerPointReaderLibrary.InkObjects
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using PowerPointReaderLibrary.XMLSerialization;
  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.PowerPoint;
  using System.Drawing;

  public class InkPolygonObject : InkObject
  {
    /// <summary>
    /// Flat list of alternating x and y values. WriteXml reads them in pairs, so the count must be
    /// even.
    /// </summary>
    public List<float> Points { get; set; }
    /// <summary>
    /// ARGB of the line colour, or 0 when the line is hidden.
    /// </summary>
    public int RGB { get; set; }
    public int Fill { get; set; }
    /// <summary>
    /// 0 for solid, 1 for dashed and 2 for dotted, as set by the factory.
    /// </summary>
    public int DashStyle { get; set; }
    public float Weight { get; set; }

    public InkPolygonObject()
    {
      this.Points = new List<float>();
    }

    public override void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("POLYGON");
      writer.WriteAttributeString("HEIGHT", this.Height.ToString());
      writer.WriteAttributeString("WIDTH", this.Width.ToString());
      writer.WriteAttributeString("Y", this.Top.ToString());
      writer.WriteAttributeString("X", this.Left.ToString());
      writer.WriteAttributeString("THETA", this.Theta.ToString());

      StringBuilder points = new StringBuilder();
      // x indexes floats, not pairs. Each pass writes Points[x] and Points[x + 1] as "x,y " in the
      // current culture's format.
      for (int x = 0; x < this.Points.Count; x += 2)
      {
        points.Append(this.Points[x].ToString());
        points.Append(@",");
        points.Append(this.Points[x + 1].ToString());
        points.Append(" ");

        // Readers don't handle really long lists of points in strings well,
        // so a line break is put in every 20 values
        if (x > 0 && x%20 == 0)
        {
          // Because x steps by 2, the first break follows the 11th pair (x = 20), and each later
          // break follows 10 more pairs.
          points.Append(Environment.NewLine);
        }
      }

      string pointstring = points.ToString();
      writer.WriteAttributeString("POINTS", pointstring.ToString());
      // Values are written as hex with a 0x prefix. An opaque red line packs to 0xFFFF0000.
      writer.WriteAttributeString("LINESTYLE", @"0x"+this.DashStyle.ToString("X"));
      writer.WriteAttributeString("LINECOLOR", @"0x" + this.RGB.ToString("X"));
      writer.WriteAttributeString("LINEWIDTH", this.Weight.ToString("G"));
      writer.WriteAttributeString("FILLCOLOR", @"0x" + this.Fill.ToString("X"));
      this.WriteActions(writer);
      writer.WriteEndElement();
    }

    public static InkPolygonObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape, string tempFolderPath)
    {
      // Hidden shapes give null, so callers must handle a null result.
      if (shape.Visible == MsoTriState.msoFalse)
      {
        return null;
      }

      InkPolygonObject polygon = new InkPolygonObject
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

      if (shape.HorizontalFlip == MsoTriState.msoTrue)
      {
        // With Left 100 and Width 50, a horizontally flipped shape is written with X 150 and WIDTH
        // -50.
        polygon.Left = polygon.Left + polygon.Width;

        // -- PowerPoint normally writes the shape from the upper left corner to the 
        //    bottom right.  We need to flip this to make it draw correctly in our
        //    app, but if we do this, losing the rotate property from the polygon
        //    makes the rectangle render them incorrectly.
        polygon.Width = -polygon.Width;
      }

      if (shape.VerticalFlip == MsoTriState.msoTrue)
      {
        // The vertical flip works the same way: Top moves to the bottom edge and HEIGHT turns
        // negative.
        polygon.Top = polygon.Top + polygon.Height;

        polygon.Height = -polygon.Height;
      }

      // Output the color to an RGB value
      int colorValue = shape.Line.ForeColor.RGB;

      // The red component is taken from the low byte. For example, 0x00FF8000 gives red 0x00,
      // green 0x80 and blue 0xFF.
      byte red = (byte)(colorValue & 0xFF);
      byte green = (byte)((colorValue & 0xFF00) >> 8);
      byte blue = (byte)((colorValue & 0xFF0000) >> 16);

      // Alpha is the opacity. A transparency of 0.25 gives (1 - 0.25) * 255 = 191.25, which
      // truncates to 191.
      Color lineColor = Color.FromArgb((byte)((1f - shape.Line.Transparency) * 255), red, green, blue);

      // A hidden line is stored as 0, which is fully transparent black.
      if (shape.Line.Visible == MsoTriState.msoFalse)
      {
        polygon.RGB = 0;
      }
      else
      {
        polygon.RGB = lineColor.ToArgb();
      }

      colorValue = shape.Fill.ForeColor.RGB;

      red = (byte)(colorValue & 0xFF);
      green = (byte)((colorValue & 0xFF00) >> 8);
      blue = (byte)((colorValue & 0xFF0000) >> 16);
      Color fillColor = Color.FromArgb((byte)((1f - shape.Fill.Transparency) * 255), red, green, blue);

      // A hidden fill is likewise stored as 0.
      if (shape.Fill.Visible == MsoTriState.msoFalse)
      {
        polygon.Fill = 0;
      }
      else
      {
        polygon.Fill = fillColor.ToArgb();
      }

      // Only these five auto shape types get a fixed outline on a small local grid; for example,
      // the triangle has its apex at (5,0) on a 10 by 10 box. Any other type leaves Points empty,
      // so POINTS is written as an empty string.
      if (shape.AutoShapeType == MsoAutoShapeType.msoShapeIsoscelesTriangle)
      {
        polygon.Points.Add(5.0f);
        polygon.Points.Add(0);
        polygon.Points.Add(0);
        polygon.Points.Add(10.0f);
        polygon.Points.Add(10.0f);
        polygon.Points.Add(10.0f);
      }
      else if (shape.AutoShapeType == MsoAutoShapeType.msoShapeRightTriangle)
      {
        polygon.Points.Add(0);
        polygon.Points.Add(0);
        polygon.Points.Add(0);
        polygon.Points.Add(10.0f);
        polygon.Points.Add(10.0f);
        polygon.Points.Add(10.0f);
      }
      else if (shape.AutoShapeType == MsoAutoShapeType.msoShape5pointStar)
      {
        polygon.Points.AddRange(new List<float>
        {
          6.5f, 00.00f,
          5.0f, 4.66f,
          00.0f, 4.66f,
          4.0f, 7.66f,
          2.5f, 12.33f,
          6.5f, 9.50f,
          10.4f, 12.33f,
          9f, 7.66f,
          13.0f, 4.66f,
          8f, 4.66f
        });
      }
      else if (shape.AutoShapeType == MsoAutoShapeType.msoShapeRegularPentagon)
      {
        polygon.Points.AddRange(new List<float>
        {
          4.5f, 0,
          0, 3.33f,
          1.66f, 8.66f,
          7.33f, 8.66f,
          9f, 3.33f
        });
      }
      else if (shape.AutoShapeType == MsoAutoShapeType.msoShapeHexagon)
      {
        polygon.Points.AddRange(new List<float>
        {
          1.66f, 00f,
          0, 3.00f,
          1.66f, 6.00f,
          5.33f, 6.00f,
          7f, 3.00f,
          5.33f, 0f
        });
      }

      // Dot styles are tested before the range check so that they map to 2. Values below
      // msoLineDash that are neither solid nor a dot style keep the default 0.
      if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSolid)
      {
        polygon.DashStyle = 0;
      }
      else if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSquareDot || shape.Line.DashStyle == MsoLineDashStyle.msoLineRoundDot || shape.Line.DashStyle == MsoLineDashStyle.msoLineSysDot)
      {
        polygon.DashStyle = 2;
      }
      else if (shape.Line.DashStyle >= MsoLineDashStyle.msoLineDash)
      {
        polygon.DashStyle = 1;
      }

      // This exports the shape into tempFolderPath and renders a PNG from it, setting
      // ImageFilePath. Failures are caught inside, so the polygon is still returned.
      polygon.ExportShapeToImageFile(shape, tempFolderPath, false);
      polygon.AttachActions(shape.ActionSettings);

      return polygon;
    }
  }
}
