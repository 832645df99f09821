/*
 * Represents a picture shape. The factory copies the shape's position, size and rotation, then
 * attaches its click actions. WriteXml copies the image file at ImageFilePath into the writer's
 * output folder. It then writes an IMAGE element that names the copy and lists the geometry,
 * followed by actions and child elements.
 */
namespace PowerPointReaderLibrary.InkObjects
{
  using System;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using Microsoft.Office.Interop.PowerPoint;
  using Microsoft.Office.Core;
  using System.IO;
  using PowerPointReaderLibrary.XMLSerialization;

  public class InkPictureObject : InkObject
  {
    public static InkPictureObject MakeInkObjectFromPowerPointObject(int pageNumber, Shape shape)
    {
      InkPictureObject o = new InkPictureObject()
      {
        PageNumber = pageNumber,
        Top = shape.Top,
        Left = shape.Left,
        Width = shape.Width,
        Height = shape.Height,
        Theta = shape.Rotation
      };

      // The return value of AttachActions is ignored, so a shape with no usable action still
      // yields an object.
      o.AttachActions(shape.ActionSettings);

      return o;
    }

    public override void WriteXml(XmlWriter writer)
    {
      // The constructor leaves ImageFilePath empty and the factory does not set it, so a picture
      // whose path was never filled in produces no element at all.
      if (this.ImageFilePath == String.Empty)
      {
        return;
      }
      var inkWriter = (InkXMLWriter)writer;
      writer.WriteStartElement("IMAGE");
      string extension = Path.GetExtension(this.ImageFilePath);
      // A jpeg extension in any case is shortened. For example, photo.JPEG is copied and named
      // photo.jpg.
      if (extension.ToLower().EndsWith("jpeg"))
      {
        extension = ".jpg";
      }
      string filename = Path.GetFileNameWithoutExtension(this.ImageFilePath) + extension;
      string dest = Path.Combine(inkWriter.DirInfo.FullName, filename);
      // A same-named file in the output folder is overwritten. Copy failures are swallowed, and
      // FILE is written either way.
      try
      {
        File.Copy(this.ImageFilePath, dest, true);
      }
      catch (Exception)
      {
      }
      
      writer.WriteAttributeString("FILE", filename);
      writer.WriteAttributeString("X", this.Left.ToString());
      writer.WriteAttributeString("Y", this.Top.ToString());
      writer.WriteAttributeString("HEIGHT", this.Height.ToString());
      writer.WriteAttributeString("WIDTH", this.Width.ToString());
      writer.WriteAttributeString("THETA", this.Theta.ToString());
      // Actions go into a METADATA child before any child nodes, all ahead of the closing IMAGE
      // tag.
      this.WriteActions(writer);

      foreach (InkObjectBase node in this.Children)
      {
        node.WriteXml(writer);
      }

      writer.WriteEndElement();
    }
  }
}
