/*
 * Holds one action on a shape: the event that fires it, whether it is a hyperlink or audio, its
 * target text, and a sound source path.
 */
namespace PowerPointReaderLibrary.InkObjects
{
  using System;
  using System.Drawing.Imaging;
  using System.Xml.Serialization;
  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.PowerPoint;

  public class InkAction
  {
    public ActionVerb Action { get; set; }
    public ActionType Type { get; set; }
    public string HyperlinkText { get; set; }
    public string MediaSourcePath { get; set; }
  }
}
