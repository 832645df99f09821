/*
 * Builds a page node from a slide and writes it as a PAGE element. The node is sized to the slide
 * master, placed at the origin and given a fill of zero. When writing, an optional background
 * image is copied into the writer's output folder, and child nodes are nested inside the element.
 */
namespace PowerPointReaderLibrary.InkObjects
{
  using System;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using Microsoft.Office.Interop.PowerPoint;
  using System.IO;
  using PowerPointReaderLibrary.XMLSerialization;

  public class InkPage : InkObject
  {
    public static InkPage MakeInkObjectFromPowerPointObject(int pageNumber, Slide slide)
    {
      InkPage page = new InkPage
      {
        PageNumber = pageNumber,
        Top = 0,
        Left = 0,
        Width = slide.Master.Width,
        Height = slide.Master.Height,
        Fill = 0
      };

      return page;
    }

    public override void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("PAGE");
      // Fill is written as hex with a 0x prefix, so a fill of 255 becomes "0xFF". Height and width
      // use the current culture's number format.
      writer.WriteAttributeString("FILL", @"0x"+this.Fill.ToString("X"));
      writer.WriteAttributeString("HEIGHT", this.Height.ToString());
      writer.WriteAttributeString("WIDTH", this.Width.ToString());

      // Background is a source file path. The cast below requires the writer to be an
      // InkXMLWriter, and the copy is always named background_<page number>.png.
      if (this.Background != null && this.Background != string.Empty)
      {
        var inkWriter = (InkXMLWriter)writer;
        string newFilename = "background_" + this.PageNumber.ToString();
        string ext = ".png";
        string dest = Path.Combine(inkWriter.DirInfo.FullName, newFilename);
        dest += ext;

        // A failed copy is ignored, and the BACKGROUND attribute is still written with the short
        // name.
        try
        {
          File.Copy(this.Background, dest, true);
        }
        catch (Exception)
        {
        }

        string shortName = newFilename + ext;
        writer.WriteAttributeString("BACKGROUND", shortName);
      }
      
      // Children are written before the end tag, so they become nested elements of PAGE.
      foreach (InkObjectBase node in this.Children)
      {
        node.WriteXml(writer);
      }

      writer.WriteEndElement();
    }

    public int Fill { get; set; }
    public string Background { get; set; }
  }
}
