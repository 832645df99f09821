/*
 * Converts a freeform PowerPoint path into an INK element whose POINTS attribute lists its node
 * coordinates as x,y pairs. MakeInkObjectFromPowerPointObject reads the box, rotation, line width
 * and colour, and takes one point per node into the flat Points list. It then maps the dash style,
 * exports an image of the shape and attaches its actions. WriteXml writes those values, with
 * colour and style in hexadecimal.
 */
using System.Collections.Generic;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Drawing;
using System.Text;

namespace PowerPointReaderLibrary.InkObjects
{
    public class InkInkObject : InkObject
    {
        /// <summary>
        /// Flat list of coordinates: even indices hold x and each following odd index holds its y.
        /// </summary>
        public List<float> Points { get; set; }
        public int RGB { get; set; }
        public int DashStyle { get; set; }
        public float Weight { get; set; }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("INK");

            writer.WriteAttributeString("HEIGHT", this.Height.ToString());
            writer.WriteAttributeString("WIDTH", this.Width.ToString());
            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("X", Left.ToString());
            writer.WriteAttributeString("THETA", this.Theta.ToString());

            StringBuilder rootStringBuilder = new StringBuilder();
            string root;

            // Output reads like "10,20 30,40 ", with a comma inside each pair and a space after
            // it. A line break follows the pairs that start at index 20, 40 and so on, that is
            // after the 11th, 21st and later pairs.
            for (int i = 0; i < Points.Count; i += 2)
            {
                //Record points required/////////////////////////
                rootStringBuilder.Append(Points[i].ToString());
                rootStringBuilder.Append(",");
                rootStringBuilder.Append(Points[i + 1].ToString());
                rootStringBuilder.Append(" ");
                if (i > 0) ////Enter if statement when 10 points have been recorded
                { if (i % 20 == 0)
                  rootStringBuilder.Append(System.Environment.NewLine);
                }
            }
            root = rootStringBuilder.ToString();
 
            writer.WriteAttributeString("POINTS", root.ToString());
            writer.WriteAttributeString("STROKESTYLE", "0x" + DashStyle.ToString("X"));
            writer.WriteAttributeString("LINECOLOR", "0x" + RGB.ToString("X"));
            writer.WriteAttributeString("LINEWIDTH", this.Weight.ToString("G"));

            WriteActions(writer);
            
            writer.WriteEndElement();
        }

        public static InkInkObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape, string tempFolderPath)
        {
            InkInkObject ink = new InkInkObject();
            ink.PageNumber = pageNumber;
            ink.ShapeName = shape.Name;
            ink.Top = shape.Top;
            ink.Left = shape.Left;
            ink.Width = shape.Width;
            ink.Height = shape.Height;
            ink.Theta = shape.Rotation;
            ink.Weight = shape.Line.Weight;

            // Office keeps red in the low byte, so the bytes are reordered into ARGB; alpha comes
            // from opacity, e.g. transparency 0 gives 255.
            int lineColor = shape.Line.ForeColor.RGB;
            byte lineR = (byte)(lineColor & 0xFF);
            byte lineG = (byte)((lineColor & 0xFF00) >> 8);
            byte lineB = (byte)((lineColor & 0xFF0000) >> 16);
            Color colorLine = Color.FromArgb((byte)((1f - shape.Line.Transparency) * 255f), lineR, lineG, lineB); //Color Values

            ink.RGB = colorLine.ToArgb();

            foreach (object node in shape.Nodes)
            {
                // Node point arrays from Office are indexed from 1, so [1,1] is x and [1,2] is y
                // of each node's first point.
                float[,] Points = ((ShapeNode)node).Points as float[,];
                float xpoints = Points[1, 1];
                float ypoints = Points[1, 2];
                ink.Points.Add(xpoints);
                ink.Points.Add(ypoints);
            }

            // Solid gives 0 and the three dot styles give 2; any other style at or above
            // msoLineDash gives 1, and the rest keep 0.
            if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSolid)
            {
                ink.DashStyle = 0; //JalmeriaStudio DashStyle 0 = solid line
            }
            else if ((shape.Line.DashStyle == MsoLineDashStyle.msoLineSquareDot) || (shape.Line.DashStyle == MsoLineDashStyle.msoLineRoundDot) || (shape.Line.DashStyle == MsoLineDashStyle.msoLineSysDot))
            {
                ink.DashStyle = 2; //JalmeriaStudio DashStyle 2 = dash
            }
            else if (shape.Line.DashStyle >= MsoLineDashStyle.msoLineDash)
            {
                ink.DashStyle = 1;
            }

            ink.ExportShapeToImageFile(shape, tempFolderPath, false);

            ink.AttachActions(shape.ActionSettings);

            return ink;
        }

        /// <summary>
        /// Starts Points empty so the factory can append to it.
        /// </summary>
        public InkInkObject()
        {
            Points = new List<float>();
        }
    }
}
