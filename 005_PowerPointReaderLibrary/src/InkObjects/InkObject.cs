namespace PowerPointReaderLibrary.InkObjects
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Xml;
  using PowerPointReaderLibrary.XMLSerialization;
  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.PowerPoint;
  /// <summary>
  /// Shape wrapper that exports a slide shape to a metafile, replays it into a transparent PNG and
  /// records click actions for the XML output.
  /// </summary>
  public class InkObject : InkObjectBase
  {
    #region Range Metafile properties
    /// <summary>
    /// Used for playing a meatfile based on the playback device  
    /// </summary>
    private Metafile CurrentMetafile { get; set; }

    /// <summary>
    /// Used for playing a meatfile based on the playback device  
    /// </summary>
    private Graphics.EnumerateMetafileProc MetafileDelegate { get; set; }

    /// <summary>
    /// Used for playing a meatfile based on the playback device  
    /// </summary>
    private Graphics OurGraphics { get; set; }

    /// <summary>
    /// A strings representing the meta file commands 
    /// </summary>
    public List<string> MetaFileCommands { get; set; }

    /// <summary>
    /// Path to the meta file representation of the powerpoint shape
    /// </summary>
    public string EMFPath { get; set; }

    /// <summary>
    /// Path to the image file created from the meta file representation
    /// </summary>
    public string ImageFilePath { get; set; }

    /// <summary>
    /// Page number this object appears on
    /// </summary>
    public int PageNumber { get; set; }
    /// <summary>
    /// Top position of the object
    /// </summary>
    public double Top { get; set; }
    /// <summary>
    /// Left position of the object
    /// </summary>
    public double Left { get; set; }
    /// <summary>
    /// Width of the object
    /// </summary>
    public double Width { get; set; }
    /// <summary>
    /// Height of the object
    /// </summary>
    public double Height { get; set; }
    /// <summary>
    /// Rotation of the object
    /// </summary>
    public float Theta { get; set; }

    /// <summary>
    /// Name of the shape this Ink Object represents
    /// </summary>
    public string ShapeName { get; set; }
    /// <summary>
    /// Bounds of the loaded metafile, in pixels, as reported by the metafile itself.
    /// </summary>
    public RectangleF MetaBounds { get; set; }
    #endregion

    #region MetaFile Methods

    /// <summary>
    /// This method is called by the GDI metafile DLL for each of the records in
    /// a meta file we're attempting to play.  We use it for just that, to play each
    /// record based on our target device context.
    /// </summary>
    /// <param name="recordType">Type of metadata record</param>
    /// <param name="flags">Flags for the record</param>
    /// <param name="dataSize">Size of the data for the record</param>
    /// <param name="data">Pointer to an byte array containing metadata for the record</param>
    /// <param name="callbackData">From the GDI documentation, not needed in managed code</param>
    /// <returns>Returns <see langword="true"/> causing the metafile to keep getting played</returns>
    private bool MetafileCallback(EmfPlusRecordType recordType, int flags, int dataSize, IntPtr data, PlayRecordCallback callbackData)
    {
      // Stays null when GDI+ passes no record data, so PlayRecord gets a null buffer and the
      // command text gets no data part.
      byte[] metaRecordData = null;

      if (data != IntPtr.Zero)
      {
        // Copy the unmanaged record to a managed byte buffer that can be used by PlayRecord
        metaRecordData = new byte[dataSize];

        // The pointer is only valid during this callback, so the bytes are copied before
        // PlayRecord is called.
        Marshal.Copy(data, metaRecordData, 0, dataSize);
      }

      // Play the record
      this.CurrentMetafile.PlayRecord(recordType, flags, dataSize, metaRecordData);

      // Build a string describing the record type and data. 
      StringBuilder debugString = new StringBuilder(recordType.ToString());
      debugString.Append(" ");

      if (metaRecordData != null)
      {
        // Text setup records add nothing to the command text; unknown records are dumped byte by
        // byte as decimals with no separator.
        switch (recordType)
        {
          // all of the text commands
          case EmfPlusRecordType.EmfSetTextAlign:
          case EmfPlusRecordType.EmfSetTextColor:
          case EmfPlusRecordType.EmfSetTextJustification:
            break;
          case EmfPlusRecordType.Object:
            string objectType = EnhancedMetafileParser.GetObject(metaRecordData, flags);
            debugString.Append(objectType);
            break;
          case EmfPlusRecordType.EmfExtTextOutW:
            EMREXTTEXTOUTW textCommand;
            string wideTextString = EnhancedMetafileParser.GetWText(metaRecordData, out textCommand);
            debugString.Append(wideTextString);
            break;
          case EmfPlusRecordType.EmfSelectObject:
            string selectedObject = EnhancedMetafileParser.SelectObject(metaRecordData, flags);
            debugString.Append(selectedObject);
            break;
          case EmfPlusRecordType.EmfExtTextOutA:
          case EmfPlusRecordType.WmfExtTextOut:
            string narrowTextString = EnhancedMetafileParser.GetText(metaRecordData);
            debugString.Append(narrowTextString);
            break;
          default:
            // Unknown record type

            foreach (byte commandByte in metaRecordData)
            {
              debugString.Append(commandByte.ToString());
            }

            break;
        }
      }

      // One entry is appended per record, so MetaFileCommands keeps growing across calls to
      // LoadMetaFile on the same object.
      this.MetaFileCommands.Add(debugString.ToString());

      // Returning false would stop enumeration and leave the bitmap partly drawn.
      return true;
    }
    /// <summary>
    /// Loads the metafile at the given path and plays it into a new transparent bitmap
    /// whose size is derived from the shape size.
    /// </summary>
    /// <param name="shapePath">Path to the metafile to be loaded</param>
    /// <param name="shapeWidth">Width of the shape in powerpoint units</param>
    /// <param name="shapeHeight">Height of the shape in powerpoint units</param>
    /// <param name="isTextObject">True if the shape is a powerpoint "textbox" object</param>
    /// <returns>A bitmap of the enhancedMetafile, scaled up from the shape size</returns>
    public Bitmap LoadMetaFile(string shapePath, float shapeWidth, float shapeHeight, bool isTextObject)
    {
      // Open the metafile
      this.CurrentMetafile = new Metafile(shapePath);

      // GetBounds takes the unit by ref; the bounds are requested in pixels.
      GraphicsUnit pageUnit = GraphicsUnit.Pixel;
      this.MetaBounds = this.CurrentMetafile.GetBounds(ref pageUnit);

      // Text boxes take their size from the metafile bounds at half scale; shapes under 250 in
      // both sides are scaled 4x, others 2x. Example: 100x80 becomes 400x320, 300x80 becomes
      // 600x160.
      if (isTextObject)
      {
        shapeWidth = MetaBounds.Width / 2f;
        shapeHeight = MetaBounds.Height / 2f;
      }
      else if (shapeWidth < 250 && shapeHeight < 250)
      {
        shapeWidth *= 4;
        shapeHeight *= 4;
      }
      else
      {
        shapeWidth *= 2;
        shapeHeight *= 2;
      }

      RectangleF metaBounds;
      metaBounds = new RectangleF(0, 0, shapeWidth, shapeHeight);

      // Create a bitmap the same size we're converting to
      Bitmap outputBitmap = null;

      // Set the background color as transparent
      SolidBrush transparentBrush = null;
      
      try
      {
        transparentBrush = new SolidBrush(Color.Transparent);
        // The casts truncate, so a size below 1 gives a zero dimension and Bitmap throws, which
        // the catch below rethrows.
        outputBitmap = new Bitmap((int)shapeWidth, (int)shapeHeight);

        // OurGraphics must be set before EnumerateMetafile because the callback plays records
        // through the current graphics context.
        using (Graphics gfx = this.OurGraphics = Graphics.FromImage(outputBitmap))
        {
          // do a massive fill with a transparent brush since we can't access the alpha transparency
          // portion of the colors within the metafiles or enhanced metafiles
          this.OurGraphics.FillRectangle(transparentBrush, 0, 0, outputBitmap.Width, outputBitmap.Height);

          // play our enhanced metafile into the bitmap we're going to send back; where record
          // enumeration is not implemented (Mono), the metafile is drawn whole and no commands are logged
          try
          {
            this.OurGraphics.EnumerateMetafile(this.CurrentMetafile, metaBounds, this.MetafileDelegate);
          }
          catch (NotImplementedException)
          {
            this.OurGraphics.DrawImage(this.CurrentMetafile, metaBounds);
          }
        }

        // The metafile is disposed here so the file lock is released before ExportShapeToImageFile
        // deletes the EMF.
        this.CurrentMetafile.Dispose();
        transparentBrush.Dispose();
        transparentBrush = null;

        // The caller owns the returned bitmap and must dispose it.
        return (outputBitmap);
      }
      catch (Exception)
      {
        if (transparentBrush != null)
        {
          transparentBrush.Dispose();
        }

        if (outputBitmap != null)
        {
          outputBitmap.Dispose();
        }

        throw;
      }
    }


    #endregion

    /// <summary>
    /// Maps each action setting to a single OnClick entry; later settings overwrite earlier ones.
    /// Any exception is swallowed and the result so far is returned.
    /// </summary>
    public override bool AttachActions(ActionSettings actionSettings)
    {
      bool ret = false;
      try
      {
        foreach (ActionSetting setting in actionSettings)
        {
          InkAction mediaAction = new InkAction();
          mediaAction.Action = ActionVerb.OnClick;
          mediaAction.Type = ActionType.Hyperlink;

          // Check the type of the action setting
          switch (setting.Action)
          {
            // Presentation action
            case PpActionType.ppActionNone:
              // Only sound files whose name ends with one of the listed extensions become audio
              // actions; the comparison is case sensitive.
              if (setting.SoundEffect != null && setting.SoundEffect.Type == PpSoundEffectType.ppSoundFile)
              {
                // Audio file extensions that are treated as sound:
                //
                // .aac, .aif, .aiff, .au, .caf, .m4a, .mp2, .mp3, .mpa, .snd, .wav, wma
                //
                foreach (string audioExension in new string[] { @".aac", @".aif", @".aiff", @".au", @".caf", @".m4a", @".mp2", @".mp3", @".mpa", @".snd", @".wav", @".wma" })
                {
                  if (setting.SoundEffect.Name.EndsWith(audioExension))
                  {
                    mediaAction.Type = ActionType.Audio;
                    mediaAction.HyperlinkText = setting.SoundEffect.Name;
                    this.Actions[ActionVerb.OnClick] = mediaAction;
                  }
                }

                // True is returned for any sound file, even when no extension matched and no
                // action was stored.
                ret = true;
              }
              break;
            // Next Slide
            case PpActionType.ppActionNextSlide:
              mediaAction.HyperlinkText = ActionStrings[Action.PageNext];
              this.Actions[ActionVerb.OnClick] = mediaAction;
              ret = true;
              break;
            // Previous Slide
            case PpActionType.ppActionPreviousSlide:
              mediaAction.HyperlinkText = ActionStrings[Action.PagePrevious];
              this.Actions[ActionVerb.OnClick] = mediaAction;
              ret = true;
              break;
            // First Slide
            case PpActionType.ppActionFirstSlide:
              mediaAction.HyperlinkText = ActionStrings[Action.PageFirst];
              this.Actions[ActionVerb.OnClick] = mediaAction;
              ret = true;
              break;
            // Last Slide
            case PpActionType.ppActionLastSlide:
              mediaAction.HyperlinkText = ActionStrings[Action.PageLast];
              this.Actions[ActionVerb.OnClick] = mediaAction;
              ret = true;
              break;
            // Hyperlink action
            case PpActionType.ppActionHyperlink:
              Hyperlink hl = setting.Hyperlink;
              // An external address wins over a slide sub-address. When neither gives text, a
              // hyperlink action is still stored with null text.
              if (hl.Address != null)
              {
                mediaAction.HyperlinkText = hl.Address;
              }
              else if (hl.SubAddress != null)
              {
                string[] parts = hl.SubAddress.Split(new char [] { ',' });
                int pageNumber;
                if (parts.Count() >= 2 && int.TryParse(parts[1], out pageNumber))
                {
                  --pageNumber; // Convert from 1-based to 0-based
                  mediaAction.HyperlinkText = @"page://" + pageNumber.ToString();
                }
              }

              this.Actions[ActionVerb.OnClick] = mediaAction;
              ret = true;
              break;
            default:
              break;
          }
        }
      }
      catch (Exception)
      {
      }
      return ret;
    }

    public void WriteActions(XmlWriter writer)
    {
      // Nothing is written when there are no actions, so no empty METADATA element appears.
      if (Actions.Count > 0)
      {
        writer.WriteStartElement("METADATA");
        foreach (KeyValuePair<ActionVerb, InkAction> actionpair in Actions)
        {
          InkAction action = actionpair.Value;
          // Each action is written as two STRING or MULTIMEDIA entries: the target under its type
          // name, then the verb naming that type.
          if (action.Type == ActionType.Hyperlink)
          {
            writer.WriteStartElement("STRING");
            string actionTypeString = InkObjectBase.ActionTypeStrings[action.Type];
            writer.WriteAttributeString("NAME", actionTypeString);
            writer.WriteString(action.HyperlinkText);
            writer.WriteEndElement();
            writer.WriteStartElement("STRING");
            string actionVerbString = InkObjectBase.ActionVerbStrings[action.Action];
            writer.WriteAttributeString("NAME", actionVerbString);
            writer.WriteString(actionTypeString);
            writer.WriteEndElement();
          }
          else if (action.Type == ActionType.Audio)
          {
            string filename = Path.GetFileName(action.HyperlinkText);
            writer.WriteStartElement("MULTIMEDIA");
            string actionTypeString = InkObjectBase.ActionTypeStrings[action.Type];
            writer.WriteAttributeString("NAME", actionTypeString);
            writer.WriteString(filename);
            writer.WriteEndElement();
            writer.WriteStartElement("STRING");
            string actionVerbString = InkObjectBase.ActionVerbStrings[action.Action];
            writer.WriteAttributeString("NAME", actionVerbString);
            writer.WriteString(actionTypeString);
            writer.WriteEndElement();
            // The sound is copied only when its local file was found (media objects get no
            // source path); a sound used twice is copied over itself.
            if (!String.IsNullOrEmpty(action.MediaSourcePath))
            {
              // The writer must be an InkXMLWriter or this cast throws.
              string dest = Path.Combine(((InkXMLWriter)writer).DirInfo.FullName, filename);
              File.Copy(action.MediaSourcePath, dest, true);
            }
          }
        }

        writer.WriteEndElement();
      }
    }

    /// <summary>
    /// On failure the image path stays empty, which makes InkPictureObject skip writing the IMAGE
    /// element.
    /// </summary>
    public void ExportShapeToImageFile(Shape shape, string tempFolderPath, bool isTextObject)
    {
      this.ExportShape(shape, tempFolderPath);

      Bitmap imageFile = null;
      try
      {
        imageFile = this.LoadMetaFile(this.EMFPath, shape.Width, shape.Height, isTextObject);

        // The PNG path keeps the metafile name and adds ".png", giving names like
        // "..._3_12_Star.wmf.png".
        this.ImageFilePath = this.EMFPath + ".png";
        imageFile.Save(this.ImageFilePath, ImageFormat.Png);


        imageFile.Dispose();
        imageFile = null;

        // Forces release of GDI+ handles from the disposed bitmap before the next shape is
        // rendered.
        GC.Collect();

        // delete the emf file after we remake the bit map
        try
        {
          // A failed delete is only traced; EMFPath is cleared either way.
          File.Delete(this.EMFPath);
        }
        catch (Exception e)
        {
          System.Diagnostics.Trace.WriteLine(e.Message);
        }

        this.EMFPath = string.Empty;
      }
      catch (Exception )
      {
        if (imageFile != null)
        {
          imageFile.Dispose();
          imageFile = null;
        }
      }
    }

    /// <summary>
    /// The file name joins page number, shape id and the cleaned shape name, so it is unique per
    /// shape within a page. Export errors are swallowed, leaving no file for LoadMetaFile.
    /// </summary>
    public void ExportShape(Shape shape, string tempFolderPath)
    {
      //Export this shape as an EMF file:
      //Get a temporary file name:
      string strShapeName = shape.Name;
      // Characters that are invalid in file names are stripped, so names that differ only in those
      // characters map to the same base part.
      if (strShapeName.Contains(":"))
      {
        strShapeName = strShapeName.Replace(":", "");
      }
      foreach (char invalidChar in Path.GetInvalidFileNameChars())
      {
        strShapeName = strShapeName.Replace(invalidChar.ToString(), "");
      }
      this.EMFPath = Path.Combine(tempFolderPath, "PresentationSlides_" + this.PageNumber.ToString()+ "_" + shape.Id.ToString() + "_" + strShapeName + ".wmf");

      try
      {
        // Change the scale here to make the picture appear bigger or smaller
        shape.Export(this.EMFPath, PpShapeFormat.ppShapeFormatEMF, 0, 0, PpExportMode.ppRelativeToSlide);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Initializes a new instance of the InkObject class, establishing
    /// a metafile delegate to deal with the metadata passed around inside
    /// of the metafile itself
    /// </summary>
    public InkObject()
    {
      // The delegate is kept in a property so it stays alive for the whole native enumeration.
      this.MetafileDelegate = MetafileCallback;
      this.MetaFileCommands = new List<string>();
      this.ImageFilePath = string.Empty;
      this.EMFPath = string.Empty;
    }
  }
}
