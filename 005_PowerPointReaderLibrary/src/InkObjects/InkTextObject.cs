/*
 * Turns a PowerPoint text shape into an ink text object and later writes it out as a TEXT XML
 * element plus a separate RTF file. MakeInkObjectFromPowerPointObject reads geometry, fill and
 * line colors, alignment and per-run font data from the COM shape. It collects the runs in
 * TextRuns and has the supplied RTFConverter render them into RTFData. WriteXml then saves RTFData
 * to a numbered file in the writer's directory and emits attributes for size, colors, line style,
 * position and rotation, followed by actions and child objects. File numbers come from one static
 * counter shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PowerPointReaderLibrary.XMLSerialization;
using Microsoft.Office.Interop.PowerPoint;
using System.Xml;
using System.Text;
using Microsoft.Office.Core;
using Font = System.Drawing.Font;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointReaderLibrary.InkObjects
{
    public class InkTextObject : InkObject
    {
        #region Public Static Methods And Properties

        /// <summary>
        /// The lock and counter are static, so numbering is shared across all instances and
        /// threads. The counter starts at 1 and is never reset, so each call in the process returns
        /// a distinct, increasing number: 1, then 2, and so on.
        /// </summary>
        static object barrier = new object();
        static int FileNumber = 1;
        public static int GetNextFileNumber()
        {
            lock (barrier)
            {
                return FileNumber++;
            }
        }

        /// <summary>
        /// Line color as a packed ARGB int; 0 when the shape's line is not visible.
        /// </summary>
        public int RGB { get; set; }

        /// <summary>
        /// Fill color as a packed ARGB int; it stays 0 when the fill is not visible.
        /// </summary>
        public int Fill { get; set; }

        public int DashStyle { get; set; }

        public float Weight { get; set; }

        public static InkTextObject MakeInkObjectFromPowerPointObject(int pageNumber, PowerPoint.Shape shape, RTFConverter rtfConverter)
        {
            // Shapes without text yield null, so callers must handle a null result.
            if (shape.TextFrame.HasText != MsoTriState.msoTrue)
                return null;

            InkTextObject inkTextObject = new InkTextObject();
            inkTextObject.PageNumber = pageNumber;

            inkTextObject.ShapeName = shape.Name;
            inkTextObject.Top = shape.Top;
            inkTextObject.Left = shape.Left;
            inkTextObject.Width = shape.Width;
            inkTextObject.Height = shape.Height;

            inkTextObject.Theta = shape.Rotation;
            // Supports transparency in text shape fill and lines
            if (shape.Fill.Visible == MsoTriState.msoTrue)
            {
                // OLE colors keep red in the low byte, so 0x00336699 gives red 0x99, green 0x66
                // and blue 0x33. Alpha is opacity scaled to 0–255: a transparency of 0.25 gives (1
                // - 0.25) * 255 = 191.25, truncated to 191.
                int ole_color = shape.Fill.ForeColor.RGB;
                byte red = (byte)(ole_color & 0x000000FF);
                byte green = (byte)((ole_color & 0x0000FF00) >> 8);
                byte blue = (byte)((ole_color & 0x00FF0000) >> 16);
                Color mycolor = Color.FromArgb((byte)((1 - shape.Fill.Transparency) * 255), red, green, blue);
                inkTextObject.Fill = mycolor.ToArgb();
            }


            if (shape.Line.Visible == MsoTriState.msoTrue)
            {

                int ole_color = shape.Line.ForeColor.RGB;
                byte red = (byte)(ole_color & 0x000000FF);
                byte green = (byte)((ole_color & 0x0000FF00) >> 8);
                byte blue = (byte)((ole_color & 0x00FF0000) >> 16);
                Color mycolor = Color.FromArgb((byte)((1 - shape.Line.Transparency) * 255), red, green, blue);

                inkTextObject.RGB = mycolor.ToArgb();

                inkTextObject.Weight = shape.Line.Weight;

                // Solid maps to 0 and the three dot styles to 2. Every other style ordered at or
                // after msoLineDash maps to 1, and a style matching none of these keeps the
                // default 0. The >= test depends on the numeric order of MsoLineDashStyle.
                if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSolid)
                    inkTextObject.DashStyle = 0;
                else if (shape.Line.DashStyle == MsoLineDashStyle.msoLineSquareDot || shape.Line.DashStyle == MsoLineDashStyle.msoLineRoundDot || shape.Line.DashStyle == MsoLineDashStyle.msoLineSysDot)
                    inkTextObject.DashStyle = 2;
                else if (shape.Line.DashStyle >= MsoLineDashStyle.msoLineDash)
                    inkTextObject.DashStyle = 1;
            }
            else
            {
                inkTextObject.RGB = 0;
                inkTextObject.Weight = 0;
                inkTextObject.DashStyle = 0;
            }

            // Alignment codes are 1 for left, mixed and the justify modes, 2 for centered and 4
            // for right. The same value is stamped on every run of the shape.
            ulong alignment = 1;
            if (shape.TextEffect.Alignment == MsoTextEffectAlignment.msoTextEffectAlignmentCentered)
                alignment = 2;
            else if (shape.TextEffect.Alignment == MsoTextEffectAlignment.msoTextEffectAlignmentRight)
                alignment = 4;

            //create the font runs

            foreach (PowerPoint.TextRange range in shape.TextFrame.TextRange)
            {
                // The -1 arguments are the interop defaults for start and length.
                foreach (var run in range.Runs(-1, -1))
                {
                    PowerPoint.TextRange runRange = run as PowerPoint.TextRange;

                    if (runRange != null)
                    {
                        InkTextRun inkTextRun = new InkTextRun
                        {
                            Alignment = alignment,
                            Font = runRange.Font.Name
                        };


                        if (runRange.ParagraphFormat.Bullet.Type != PowerPoint.PpBulletType.ppBulletNone)
                        {
                            inkTextRun.IsBulletList = true;
                        }

                        // Face is a bit set: bold 1, italic 2, underline 4, superscript 8,
                        // subscript 16, shadow 32, emboss 64. Bold italic text gives 3.
                        if (runRange.Font.Bold == MsoTriState.msoTrue) inkTextRun.Face |= 0x1;
                        if (runRange.Font.Italic == MsoTriState.msoTrue) inkTextRun.Face |= 0x2;
                        if (runRange.Font.Underline == MsoTriState.msoTrue) inkTextRun.Face |= 0x4;
                        if (runRange.Font.Superscript == MsoTriState.msoTrue) inkTextRun.Face |= 0x8;
                        if (runRange.Font.Subscript == MsoTriState.msoTrue) inkTextRun.Face |= 0x10;
                        if (runRange.Font.Shadow == MsoTriState.msoTrue) inkTextRun.Face |= 0x20;
                        if (runRange.Font.Emboss == MsoTriState.msoTrue) inkTextRun.Face |= 0x40;

                        // Vertical-tab characters are stripped from the run text.
                        inkTextRun.Text = runRange.Text.Replace("\u000B", "");
                        inkTextRun.Size = runRange.Font.Size;

                        inkTextRun.IndentLevel = runRange.IndentLevel;
                        inkTextRun.Color = runRange.Font.Color;
                        inkTextObject.TextRuns.Add(inkTextRun);
                    }
                }

                // The converter receives the whole accumulated TextRuns list. After each outer
                // range the RTF therefore covers all runs so far, and the last conversion is the
                // one kept.
                string rtf = string.Empty;
                rtfConverter.ConvertToRTF(inkTextObject.TextRuns, out rtf);

                inkTextObject.RTFData = rtf;

            }

            // Shape-level action settings are attached only when AttachActions on the text range's
            // settings returns true.
            if (inkTextObject.AttachActions(shape.TextFrame.TextRange.ActionSettings))
            {
                inkTextObject.AttachActions(shape.ActionSettings);
            }

            return inkTextObject;

        }

        #endregion

        #region Constructors



        /// <summary>
        /// Private, so instances come only from the factory; TextRuns is created here so that runs
        /// can be added at once.
        /// </summary>
        private InkTextObject()
        {
            this.TextRuns = new List<InkTextRun>();
        }
        #endregion

        #region Instance Properties

        public string RTFData { get; set; }

        public List<InkTextRun> TextRuns { get; set; }




        #endregion

        #region Instance Methods

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // The writer must be an InkXMLWriter, because its DirInfo supplies the folder for the
            // RTF file.
            InkXMLWriter inkWriter = writer as InkXMLWriter;

            writer.WriteStartElement("TEXT");
            // Insert the height and width into the XML so we can remain the right dimensions
            writer.WriteAttributeString("HEIGHT", Height.ToString());
            writer.WriteAttributeString("WIDTH", Width.ToString());

            int fNumber = InkTextObject.GetNextFileNumber();
            string extension = ".rtf";
            string file = fNumber.ToString();
            string culture = "[en_us]";

            // The file on disk is named number + "[en_us]" + ".rtf", such as 7[en_us].rtf. The
            // FILE attribute records 7.rtf.
            using (StreamWriter styleWriter = new StreamWriter(Path.Combine(inkWriter.DirInfo.FullName, file + culture + extension)))
            {
                styleWriter.Write(this.RTFData);
            }
            string filename = (file) + extension;
            writer.WriteAttributeString("FILE", filename);






            // Values are written as "0x" plus uppercase hex of the int. An ARGB with alpha 191 and
            // color 0x996633 prints as 0xBF996633.
            writer.WriteAttributeString("FILLCOLOR", "0x" + Fill.ToString("X"));
            writer.WriteAttributeString("LINECOLOR", "0x" + RGB.ToString("X"));
            writer.WriteAttributeString("LINESTYLE", "0x" + DashStyle.ToString("X"));
            writer.WriteAttributeString("LINEWIDTH", Weight.ToString("G")); // return the short string version of this
            writer.WriteAttributeString("Y", Top.ToString());
            writer.WriteAttributeString("X", Left.ToString());
            writer.WriteAttributeString("THETA", Theta.ToString());
            WriteActions(writer);
            foreach (InkObjectBase child in this.Children)
            {
                child.WriteXml(writer);
            }

            writer.WriteEndElement(); // Close TEXT
        }

        public override string ToString()
        {
            // Joins each run's ToString in order, with no separator.
            StringBuilder b = new StringBuilder();
            foreach (var run in TextRuns)
            {
                b.Append(run.ToString());
            }

            return b.ToString();

        }

        #endregion
    }

}
