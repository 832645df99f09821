/*
 * Converts a presentation file into a tree of ink objects and saves that tree as a zipped XML
 * file. ConvertPresentation needs a PowerPoint application, from InitializePointPowerApp or from
 * the constructor that takes one. It turns a .ppt into a .pptx copy, extracts the package into a
 * folder under the shared temp folder, and hands both to ReadFile. ReadFile first reads
 * presentation.xml, the slide XML and the slide relationship files into dictionaries that tie each
 * slide's media relationships to files and shape ids. It then opens the presentation in
 * PowerPoint, exports each slide's background and passes each shape to AddShapeToDocument to
 * become an ink object. SaveInkFile serializes the resulting InkObjectTree and zips it, and
 * ExitCleanup removes the temp folder that all of these steps write into.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using Ionic.Zip;

using System.Reflection.Emit;
using System.Linq;
using System.Xml.Linq;
using System.Text;

using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

using PowerPointReaderLibrary.InkObjects;
using PowerPointReaderLibrary.XMLSerialization;


using Application = Microsoft.Office.Interop.PowerPoint.Application;
namespace PowerPointReaderLibrary
{
    /// <summary>
    /// Keeps the state of one conversion in its properties, so the XML dictionaries and the ink
    /// tree describe the most recent ReadFile run.
    /// </summary>
    public class PPReader
    {
        /// <summary>
        /// COM application used to open, render and close presentations. It is null until
        /// InitializePointPowerApp succeeds or the constructor taking an application is used, and
        /// ReadFile needs it for every input.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Application PowerPointApp;
        
        /// <summary>
        /// The outer key is the lowercased slide part name, such as "slide1.xml" taken from
        /// "slide1.xml.rels". The inner key is a relationship Id such as "rId2", whose entry holds
        /// the relationship Target and, once a slide element refers to it, that element's cNvPr id
        /// and media kind.
        /// </summary>
        private Dictionary<string,Dictionary<string,MediaAudioVideoRelationship>> MediaAudioVideoRelationships{get;set;} 
        /// <summary>
        /// Relationships from presentation.xml.rels that have an attribute value ending in "slide";
        /// the query is deferred, so it is evaluated each time it is enumerated.
        /// </summary>
        private IEnumerable<XElement> PresentationSlideRelationships { get; set; }
        /// <summary>
        /// Root element of each slide part, keyed by the file name as it appears on disk, such as
        /// "slide1.xml".
        /// </summary>
        private Dictionary<String, XElement> SlidesXML { get; set; }
        /// <summary>
        /// Relationship elements of each slide's .rels file whose attribute value ends in "video",
        /// "audio" or "image", keyed by the lowercased .rels file name; each value is a deferred
        /// query over the loaded XML.
        /// </summary>
        private Dictionary<string, IEnumerable<XElement>> SlidesVideoRelationshipsXML { get; set; }
        /// <summary>
        /// All pic elements followed by all sp elements of each slide part, keyed by slide file
        /// name; ReadLocalAudioVideoURLForMedia searches these for media references.
        /// </summary>
        private Dictionary<String, List<XElement>> SlidesVideoRelationships { get; set; }
        /// <summary>
        /// sldId elements from the sldIdLst of presentation.xml, in document order.
        /// </summary>
        private List<XElement> SlideIdList { get; set; }
        

        /// <summary>
        /// Deferred enumeration of every directory below the extraction folder; each Get...Path
        /// call walks the disk again, so the folder must still exist when those calls run.
        /// </summary>
        private IEnumerable<string> UnzippedPaths { get; set; }
        
        
        /// <summary>
        /// Metafile onto which MetafileCallback replays each enumerated record; it must be set
        /// before an enumeration that uses MetafileDelegate.
        /// </summary>
        private Metafile CurrentMetafile{get;set;}
        /// <summary>
        /// Callback bound to MetafileCallback, created once in the constructor.
        /// </summary>
        private Graphics.EnumerateMetafileProc MetafileDelegate { get; set; }
        private Graphics OurGraphics { get; set; }
       
        /// <summary>
        /// One text line per record seen by MetafileCallback, in enumeration order; entries
        /// accumulate across enumerations.
        /// </summary>
        public List<string> MetaFileCommands { get; set; }
        /// <summary>
        /// ReadFile adds a "presentation.Slides" node with one child per slide on every call, and
        /// nothing clears this tree between conversions.
        /// </summary>
        public Tree<PPOpenXMLNode> ObjectTree { get; set; }
        /// <summary>
        /// Ink output: the root holds an InkJalmeria, which holds one InkPage per slide, each with
        /// an InkLayer holding the background and the shapes. ConvertPresentation replaces the tree
        /// before each conversion.
        /// </summary>
        public Tree<InkObjectBase> InkObjectTree { get; set; }
        
        /// <summary>
        /// One converter shared by every text shape that AddShapeToDocument turns into an
        /// InkTextObject.
        /// </summary>
        private RTFConverter RtfConverter { get; set; }
        /// <summary>
        /// Count of slides started so far; ReadFile resets it to zero and increments it as each
        /// slide starts, so it reaches ProgressMax on the last slide.
        /// </summary>
        public int ProgressValue { get; set; }
        /// <summary>
        /// Number of slides in the presentation that ReadFile opened.
        /// </summary>
        public int ProgressMax { get; set; }

        /// <summary>
        /// Raised synchronously on the converting thread, once before the first slide and once as
        /// each slide starts.
        /// </summary>
        public event EventHandler ProgressChanged;

      

       /// <summary>
       /// Raises ProgressChanged with empty arguments; nothing happens when no handler is attached.
       /// </summary>
       private void UpdateProgress()
        {
            if (ProgressChanged != null)
                ProgressChanged(this, new EventArgs());
        }


      

        /// <summary>
        /// Returns the same folder below the system temp path on every call, so every instance and
        /// every process running this code share it. Extraction folders, background PNGs, the slide
        /// list file and save folders all go here.
        /// </summary>
        public String GetTempFolder()
        {
            return System.IO.Path.Combine(
                System.IO.Path.GetTempPath(), "JalmeriaPPTXReader");
        }
        /// <summary>
        /// Reports whether every byte of the bitmap's pixel buffer equals the first byte. The test
        /// is by raw byte, not by pixel, so the result depends on the pixel format and also covers
        /// any padding bytes at the end of each row.
        /// </summary>
        public bool IsSolidColor(Bitmap bitmap)
        {
            var rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Locks the whole image in its own pixel format, so the bytes are read without
            // conversion.
            var bitmapData = bitmap.LockBits(
                rectangle, System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);

            var intPtr = bitmapData.Scan0;
            // Stride covers a whole row including padding; for example, a 3-pixel-wide 24-bit
            // image has 9 data bytes and a stride of 12 per row, so 2 rows copy 24 bytes.
            var bytes = bitmapData.Stride * bitmap.Height;
            var pixels = new byte[bytes];
            Marshal.Copy(intPtr, pixels, 0, bytes);

            // Every later byte is compared with this one value.
            var firstColor = pixels[0];

            var isSolidColor = true;

            for (var i = 1; i < pixels.Length; i++)
            {
                if (pixels[i] != firstColor)
                {
                    isSolidColor = false;
                    break;
                }
            }

            // Unlocks before returning; the early break above still reaches this line.
            bitmap.UnlockBits(bitmapData);

            return isSolidColor;
        }

        /// <summary>
        /// Sets up the empty trees, the command list and the metafile callback. It does not start
        /// PowerPoint, so InitializePointPowerApp must succeed before ConvertPresentation runs.
        /// </summary>
        public PPReader()
        {

            MetafileDelegate = new Graphics.EnumerateMetafileProc(MetafileCallback);

            MetaFileCommands = new List<string>();
            ObjectTree = new Tree<PPOpenXMLNode>();
            ObjectTree.Name = "Root";
            InkObjectTree = new Tree<InkObjectBase>();
            InkObjectTree.Name = "InkRoot";
            RtfConverter = new RTFConverter();

           
        }

        /// <summary>
        /// Takes the given application as the host instead of starting PowerPoint through COM.
        /// </summary>
        public PPReader(Application powerPointApp) : this()
        {
            PowerPointApp = powerPointApp;
        }
        /// <summary>
        /// Creates the COM server registered under the given CLSID through late binding and keeps
        /// it as the application. Any failure, such as an unregistered class or a failed cast,
        /// returns false and leaves PowerPointApp as it was.
        /// </summary>
        public bool InitializePointPowerApp()
        {
            try
            {
                Type PowerPointType = Type.GetTypeFromCLSID(new Guid("91493441-5A91-11CF-8700-00AA0060263B"));
                PowerPointApp = (Microsoft.Office.Interop.PowerPoint.Application)Activator.CreateInstance(PowerPointType);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Deletes the shared temp folder and everything below it; any failure, including a missing
        /// folder or a file still in use, is swallowed.
        /// </summary>
        public void ExitCleanup()
        {
            try{
                System.IO.Directory.Delete(GetTempFolder(), true);
            
            }catch{
            
            }
        }
        #region XML Reader

        /// <summary>
        /// The first enumerated directory whose path ends with "slides", a separator and "_rels" wins. An
        /// empty string is returned when UnzippedPaths has not been set yet.
        /// </summary>
        private string GetSlideRelsPath()
        {
            if (UnzippedPaths != null)
            {
                string relativePath = Path.Combine("slides", "_rels");

                foreach (var path in UnzippedPaths)
                {
                    if (path.EndsWith(relativePath))
                    {
                        return path;
                    }
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Returns the first enumerated directory whose path ends with "slides", or an empty string
        /// when none matches or UnzippedPaths is unset. The suffix test is case-sensitive, so
        /// "ppt/slides" qualifies and "ppt/slides/_rels" does not.
        /// </summary>
        private string GetSlidesPath()
        {
            if (UnzippedPaths != null)
            {
                string relativePath = "slides";

                foreach (var path in UnzippedPaths)
                {
                    if (path.EndsWith(relativePath) && Directory.Exists(path))
                    {
                        return path;
                    }
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Same search for a directory ending in "media". When it returns the empty string,
        /// Path.Combine in the Find...URL methods yields a bare file name.
        /// </summary>
        private string GetMediaPath()
        {
            if (UnzippedPaths != null)
            {
                string relativePath = "media";

                foreach (var path in UnzippedPaths)
                {
                    if (path.EndsWith(relativePath) && Directory.Exists(path))
                    {
                        return path;
                    }
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Same search for a directory ending in "ppt", the package folder that holds
        /// presentation.xml and its _rels folder.
        /// </summary>
        private string GetPresentationPath()
        {
            if (UnzippedPaths != null)
            {
                string relativePath = "ppt";

                foreach (var path in UnzippedPaths)
                {
                    if (path.EndsWith(relativePath) && Directory.Exists(path))
                    {
                        return path;
                    }
                }
            }
            return String.Empty;
        }

      
        #endregion

        #region Metafile Commands
        /// <summary>
        /// Handles one record during a metafile enumeration. It copies the native record data into
        /// a managed array, replays the record onto CurrentMetafile and appends a text form of it
        /// to MetaFileCommands. Returning true lets the enumeration go on to the next record.
        /// </summary>
        private bool MetafileCallback(EmfPlusRecordType recordType, int flags,
                                      int dataSize, IntPtr data, PlayRecordCallback callbackData)
        {
            byte[] dataArray = null;
            // Records with no data arrive with a zero pointer; dataArray then stays null, and the
            // record is replayed and logged with only its type name.
            if (data != IntPtr.Zero)
            {
                dataArray = new byte[dataSize];
                Marshal.Copy(data, dataArray, 0, dataSize);
            }
            CurrentMetafile.PlayRecord(recordType, flags, dataSize, dataArray);

            // Each line starts with the record type name and a space, followed by whatever the
            // switch below appends.
            StringBuilder command = new StringBuilder(recordType.ToString());
            command.Append(" ");

            if (dataArray != null)
            {
                switch (recordType)
                {
                    // These text-state records are logged by type name only; their data is not
                    // appended.
                    case EmfPlusRecordType.EmfSetTextAlign:
                    case EmfPlusRecordType.EmfSetTextColor:
                    case EmfPlusRecordType.EmfSetTextJustification:
                        break;
                    // Object and select records pass the flags along with the data to the parser.
                    case EmfPlusRecordType.Object:
                        string objectStr = EnhancedMetafileParser.GetObject(dataArray, flags);
                        command.Append(objectStr);
                        
                        break;
                    // Wide-character text output is decoded separately from the single-byte forms
                    // below.
                    case EmfPlusRecordType.EmfExtTextOutW:
                        EMREXTTEXTOUTW exttextOutStruc;
                        string wtext = EnhancedMetafileParser.GetWText(dataArray, out exttextOutStruc);
                        command.Append(wtext);
                        break;
                    case EmfPlusRecordType.EmfSelectObject:
                        string selectObjStr = EnhancedMetafileParser.SelectObject(dataArray, flags);
                        command.Append(selectObjStr);
                        break;
                    // The ANSI EMF and the WMF text-output records share one decoder.
                    case EmfPlusRecordType.EmfExtTextOutA:
                    case EmfPlusRecordType.WmfExtTextOut:
                        string text = EnhancedMetafileParser.GetText(dataArray);
                        command.Append(text);
                        
                        
                        break;
                    // Any other record is logged as the decimal value of each data byte with no
                    // separator, so the bytes {1, 23, 4} append "1234".
                    default:
                        foreach (byte bite in dataArray)
                        {
                            command.Append(bite.ToString());
                        }
                        break;
                }
            }

            

            MetaFileCommands.Add(command.ToString());
            return true;
        }  
        #endregion

        

          
        #region PowerPoint Converter 
       
        /// <summary>
        /// Finds an interop interface type for a COM object by calling QueryInterface on it for
        /// each interface declared in the PowerPoint interop assembly. Interfaces are tried in the
        /// order GetTypes returns them, and the first one the object supports is returned; null
        /// means none matched.
        /// </summary>
        private Type GetTypeFromComObject(object comObject)
        {
            IntPtr iUnknownForObject = Marshal.GetIUnknownForObject(comObject);

            object uniqueObjectForIUnknown = Marshal.GetUniqueObjectForIUnknown(iUnknownForObject);

            // Search for a type that meets this criteria
            foreach (Type t in Assembly.GetAssembly(typeof(Microsoft.Office.Interop.PowerPoint.Application)).GetTypes())
            {                
                    // Classes and interfaces without a GUID cannot be queried, so they are
                    // skipped.
                    if (!(t.IsInterface && t.GUID != Guid.Empty))
                        continue;

                    IntPtr pipi = IntPtr.Zero;

                    Guid guid = t.GUID;

                    // QueryInterface leaves pipi zero when the object does not support the
                    // interface; a non-zero pointer means it does.
                    Marshal.QueryInterface(iUnknownForObject, ref guid, out pipi);

                    if (pipi != IntPtr.Zero)
                    {
                        return t;
                    }
                    else
                    {
                        continue;
                    }

                
            }
            // Not found!
            return null;
        }

        /// <summary>
        /// Runs one conversion and returns true on success. Any exception from conversion,
        /// extraction or reading ends in false, and whatever the earlier steps wrote to disk and to
        /// the trees stays in place.
        /// </summary>
        public bool ConvertPresentation(string powerPointFileName)
        {
            try
            {
                if (!Directory.Exists(GetTempFolder()))
                {
                    Directory.CreateDirectory(GetTempFolder());
                }

                // A fresh ink tree per call, so SaveInkFile sees only the latest conversion;
                // ObjectTree is not reset.
                InkObjectTree = new Tree<InkObjectBase>();

                 // The extension test is case-sensitive: "deck.ppt" is converted first, while
                 // "deck.PPT" goes straight to the zip reader.
                 if (System.IO.Path.GetExtension(powerPointFileName) == ".ppt")
                {
                    // Opens the .ppt with all three flags off and saves a .pptx copy with the same
                    // base name into the temp folder. From here on powerPointFileName names that
                    // copy, so "talk.ppt" becomes "talk.pptx" in the temp folder.
                    Presentation presentation = PowerPointApp.Presentations.Open(powerPointFileName,Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse,Microsoft.Office.Core.MsoTriState.msoFalse);
                    powerPointFileName = Path.Combine(GetTempFolder(), System.IO.Path.GetFileNameWithoutExtension(powerPointFileName) + ".pptx");
                    presentation.SaveCopyAs(powerPointFileName, PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTriStateMixed);
                    presentation.Close();
                     if (Marshal.IsComObject(presentation)) Marshal.ReleaseComObject(presentation);
                    
                }

                // Status messages from the zip reader go to the console.
                ReadOptions options = new ReadOptions();
                options.StatusMessageWriter = System.Console.Out;
                string directoryName = string.Empty;
                using (ZipFile zip = ZipFile.Read(powerPointFileName,options))
                {
                    
                    StringBuilder path = new StringBuilder(GetTempFolder());
                    FileInfo localFile = new FileInfo(powerPointFileName);
                    do{
                    // Names the extraction folder after the file plus the current millisecond and
                    // retries while that folder exists; for "talk.pptx" at 437 ms the folder is
                    // "talk.pptx437" inside the temp folder.
                    directoryName = Path.Combine(path.ToString(), localFile.Name + DateTime.Now.Millisecond.ToString());}while(Directory.Exists(directoryName));
                    string extractRoot = System.IO.Path.GetFullPath(directoryName);
                    // The trailing separator makes the prefix test below exact: with a root ending
                    // in "talk.pptx437\", a sibling path under "talk.pptx4370\" does not pass.
                    if (!extractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        extractRoot += System.IO.Path.DirectorySeparatorChar;
                    }
                    foreach (ZipEntry entry in zip)
                    {
                        // Resolves each entry name against the root. Names that climb out with
                        // ".." segments, or are rooted elsewhere, resolve outside it and are
                        // skipped without being extracted.
                        string entryPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(extractRoot, entry.FileName));
                        if (!entryPath.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // Extract writes below directoryName using the entry's own relative path,
                        // which recreates package folders such as ppt/slides.
                        entry.Extract(directoryName);
                    }


                }
               
                 // PowerPoint later opens the .pptx path, not the extracted folder; the folder
                 // supplies only the XML and media lookups.
                 ReadFile(powerPointFileName,  directoryName);
                

                return true;
            }
            catch (Exception)
            {
                return false;
            }


        }
        
        /// <summary>
        /// Fills the XML-derived dictionaries before walking the slides, because
        /// AddShapeToDocument's media lookups read MediaAudioVideoRelationships. The calls must run
        /// in the order below: ReadSlidesXML needs SlidesVideoRelationships created,
        /// ReadSlidesRelXML needs SlidesVideoRelationshipsXML created, and
        /// ReadLocalAudioVideoURLForMedia needs both filled.
        /// </summary>
        private void ReadFile(String path, String pathToUnzippedXML)
        {
            //read the presentation.xml file to obtain the list of slides.
            UnzippedPaths = Directory.EnumerateDirectories(pathToUnzippedXML, "*", SearchOption.AllDirectories);
            ReadPresentationXML();
            ReadPresentationRelXML();
            this.SlidesVideoRelationships = new Dictionary<string, List<XElement>>();
            ReadSlidesXML(GetSlidesPath());
            
            this.SlidesVideoRelationshipsXML = new Dictionary<string, IEnumerable<XElement>>();
            ReadSlidesRelXML(GetSlideRelsPath());
            ReadLocalAudioVideoURLForMedia();

            Presentation presentation = PowerPointApp.Presentations.Open(path,Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse,Microsoft.Office.Core.MsoTriState.msoFalse);
            
            // Grouping node under ObjectTree's root; its value is the string type and its object
            // is the text "presentation.Slides".
            PPOpenXMLNode preTreeNode = new PPOpenXMLNode(); preTreeNode.Value = typeof(string); preTreeNode.Obj = "presentation.Slides";


            ObjectTree.Root.AddChild(preTreeNode);
            // Single InkJalmeria under the ink root; WriteFile later serializes Children[0] of
            // that root, which is this object.
            InkJalmeria jalmeria = new InkJalmeria();
            this.InkObjectTree.Root.AddChild(jalmeria);
            ProgressMax = presentation.Slides.Count;
            ProgressValue = 0;
            UpdateProgress();
            foreach (Slide slide in presentation.Slides)
            {
                ++ProgressValue;
                UpdateProgress();
                int currentPage = slide.SlideIndex;
                // A null page skips the slide entirely: it gets no background, shapes or tree
                // node, and it is neither duplicated nor deleted.
                InkPage page = InkPage.MakeInkObjectFromPowerPointObject(currentPage, slide);
                if (page == null)
                    continue;
                jalmeria.AddChild(page);
                
                // For a COM object GetType yields only the generic wrapper type, so the interface
                // type is found by QueryInterface instead; a null result leaves the node's Value
                // null.
                Type type = Marshal.IsComObject(slide) ? GetTypeFromComObject(slide ) : slide.GetType();
                PPOpenXMLNode node = new PPOpenXMLNode();
                node.Value = type; node.Obj = slide;
                preTreeNode.AddChild( node );

                
                
                
                // Each page gets one layer that holds the background and every top-level shape.
                InkLayer layer = new InkLayer();
                page.AddChild(layer);
                //get the duplicated slide before we delete all of the shapes.  This will contain the original shapes.

                SlideRange duplicateSlide = slide.Duplicate();

                //delete shapes from slide:
                for (int i = slide.Shapes.Count; i > 0; i--)
                {
                    // Deleting from the last index down keeps the remaining indexes valid; the
                    // collection is 1-based, so a slide with 3 shapes deletes 3, 2 and then 1.
                    slide.Shapes[i].Delete();
                }
                // With all of its own shapes removed, the slide exports as a PNG of only what lies
                // behind them.
                String fileName = GetUniqueBackgroundImageFileName( currentPage);
                slide.Export(fileName, "PNG",0,0);

                //check fill in case entire image is one color.
                Bitmap image = null;
                try
                {
                   image = (Bitmap)Bitmap.FromFile(fileName);
                   // A one-color export is replaced by a fill value: the top-left pixel's ARGB
                   // goes to page.Fill, the PNG is deleted, and fileName is emptied so no
                   // InkBackground is added.
                   if (IsSolidColor(image))
                   {
                       Color shapeColor = image.GetPixel(0, 0);
                       // A failed dispose or delete is only traced. The fill is still set, but
                       // fileName may then keep its path, and the background is added as well.
                       try
                       {
                           image.Dispose();
                           image = null;
                           System.IO.File.Delete(fileName);
                           fileName = String.Empty;
                          
                       }
                       catch (Exception ex)
                       {
                           Trace.WriteLine(ex.Message);
                       }

                       page.Fill = shapeColor.ToArgb();
                       
                   }else{  
                       // Otherwise the loaded bitmap is saved again under a second unique name,
                       // and that second file becomes the background image.
                       fileName = GetUniqueBackgroundImageFileName(currentPage);
                       image.Save(fileName, ImageFormat.Png);
                       image.Dispose();
                       image = null;
                   }
                   
                
                }
                catch (Exception)
                {
                    // Any failure while loading, testing or saving disposes the bitmap and carries
                    // on with fileName as it was at the failure, so a background may still be
                    // added.
                    if (image != null)
                    {
                        image.Dispose();
                        image = null;
                       
                    }
                    
                }
                if (fileName != String.Empty){
                    // Page size comes from the slide master and is truncated to whole points, for
                    // example 720.5 becomes 720.
                    int pageWidth = (int)slide.Master.Width;
                    int pageHeight = (int)slide.Master.Height;
                    InkBackground bkInkObject = InkBackground.MakeInkObjectFromImageFile(page.PageNumber,fileName, pageWidth, pageHeight);

                    layer.AddChild(bkInkObject);
                }
                // The stripped original is removed; the duplicate, which still holds the original
                // shapes, is what the shape loop reads.
                slide.Delete();
                String mediaPath = GetMediaPath();
                foreach (Shape shape in duplicateSlide.Shapes)
                {
                         // "slide" + index + ".xml" matches the part name only when slide order matches
                         // part numbering. For example, index 3 looks up keys containing "slide3.xml".
                         String slideName = "slide" + currentPage.ToString() + ".xml";
                   
                    // Each top-level shape of the duplicate goes to AddShapeToDocument with the
                    // page layer as parent; group members are handled there by recursion.
                    AddShapeToDocument(slideName, shape,page,layer,RtfConverter );

                }
               }
            // No save is called in this method, so the duplicated and deleted slides are not
            // written back by it.
            presentation.Close();
            if (Marshal.IsComObject(presentation)) Marshal.ReleaseComObject(presentation);
          
        }

        /// <summary>
        /// Builds "background_&lt;page&gt;_&lt;millisecond&gt;.png" in the temp folder and retries
        /// while a file of that name exists; for example, page 2 at 58 ms gives
        /// "background_2_58.png".
        /// </summary>
        private string GetUniqueBackgroundImageFileName( int currentPage)
        {
            StringBuilder noBracketPath = new StringBuilder(GetTempFolder());
            string fileName = noBracketPath.ToString();
            do
            {
                fileName = Path.Combine(noBracketPath.ToString(), "background_" + currentPage.ToString() + "_" + DateTime.Now.Millisecond.ToString() + ".png");
            }while(File.Exists(fileName));
            return fileName;
            
        }

        /// <summary>
        /// Builds MediaAudioVideoRelationships in two passes. The first pass turns each video,
        /// audio or image relationship of each slide into an entry keyed by its relationship Id
        /// that holds its Target path. The second pass walks the slide's pic and sp elements and
        /// stamps each referenced entry with the referring cNvPr id and a media kind, which the
        /// Find...URL methods then match against shape ids.
        /// </summary>
        private void ReadLocalAudioVideoURLForMedia()
        {
            MediaAudioVideoRelationships = new Dictionary<string, Dictionary<string, MediaAudioVideoRelationship>>();
            
            foreach (var slideRelXML in SlidesVideoRelationshipsXML)
            {
                // Lowercases the name and strips ".rels", so "slide1.xml.rels" becomes
                // "slide1.xml", the same form the second pass gets from slide file names.
                String slideName = slideRelXML.Key.ToLower();
                if (slideName.EndsWith(".rels"))
                {
                    slideName = slideName.Substring(0, slideName.Length - 5);
                }
                var media = slideRelXML.Value;
                // Any earlier dictionary for this slide is replaced.
                MediaAudioVideoRelationships[slideName] = new Dictionary<String, MediaAudioVideoRelationship>();
                
                foreach (var item in media)
                {
                    // Keeps only the Id and Target values, in attribute order; index 0 is used as
                    // the Id and index 1 as the Target, so each relationship must carry both, with
                    // Id first. For Id="rId2" and Target="../media/media1.mp4", entry "rId2" gets
                    // LocalPath "../media/media1.mp4".
                    List<String> attributeValues = item.Attributes().Where(a=>a.Name.LocalName.ToLower() == "id" || a.Name.LocalName.ToLower()=="target").Select(a => a.Value.ToString()).ToList();
                    MediaAudioVideoRelationship audioVideoRelationship = new MediaAudioVideoRelationship();
                    audioVideoRelationship.LocalPath = attributeValues[1];
                    MediaAudioVideoRelationships[slideName][attributeValues[0]] = audioVideoRelationship;
                }
            }
            foreach (var slideNameKVP in SlidesVideoRelationships)
            {
                String slideNameKey = slideNameKVP.Key.ToLower();
                // Slides with no matching .rels entries still get an empty dictionary, so the
                // indexers below find the slide key.
                if (!MediaAudioVideoRelationships.ContainsKey(slideNameKey))
                {
                    MediaAudioVideoRelationships[slideNameKey] = new Dictionary<string, MediaAudioVideoRelationship>();
                }

                foreach (var item in slideNameKVP.Value)
                {
                    List<XElement> picElements = new List<XElement>();
                    // Collects pic elements anywhere inside the item, including the item itself
                    // when it is a pic.
                    ReadElementsWithName(item, "pic", picElements);

                    foreach (var el in picElements)
                    {
                        List<XElement> cNvPrElements = new List<XElement>();
                        // First throws when the item contains no cNvPr element.
                        ReadElementsWithName(item, "cNvPr", cNvPrElements);
                        XElement cvnPrElement = cNvPrElements.First();


                        XAttribute id = null;
                        ReadAttributeWithName(cvnPrElement.Attributes(), "id", out id);

                        if (id != null)
                        {
                            //it is a media element
                            List<XElement> videoFile = new List<XElement>();
                            ReadElementsWithName(item, "videoFile", videoFile);
                            // The videoFile link names a relationship Id, and that entry is marked
                            // as video with the shape id; it must exist from the first pass, or
                            // the indexer throws. For example, cNvPr id "4" with link "rId2" makes
                            // entry "rId2" carry MediaID "4".
                            if (videoFile.Count > 0)
                            {
                                XElement vidFile = videoFile.First();
                                XAttribute linkId = null;
                                ReadAttributeWithName(vidFile.Attributes(), "link", out linkId);
                                if (linkId != null)
                                {
                                    String localMediaFileID = linkId.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaID = id.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaType = MediaAudioVideoRelationship.TypeofMedia.Video;
                                }
                            }
                            // Same stamping for an audioFile link, marking the entry as audio.
                            List<XElement> audioFile = new List<XElement>();
                            ReadElementsWithName(item, "audioFile", audioFile);
                            if (audioFile.Count > 0)
                            {
                                XElement audFile = audioFile.First();
                                XAttribute linkId = null;
                                ReadAttributeWithName(audFile.Attributes(), "link", out linkId);
                                if (linkId != null)
                                {
                                    String localMediaFileID = linkId.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaID = id.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaType = MediaAudioVideoRelationship.TypeofMedia.Audio;
                                }
                            }

                            List<XElement> imageFile = new List<XElement>();
                            // A blip's embed attribute names a picture relationship, which is
                            // marked as an image. An item with both a videoFile and a blip stamps
                            // two different entries with the same shape id, and each Find method
                            // filters by its own kind.
                            ReadElementsWithName(item, "blip", imageFile);
                            if (imageFile.Count > 0)
                            {
                                XAttribute linkId = null;
                                XElement imgFile = imageFile.First();
                                ReadAttributeWithName(imgFile.Attributes(), "embed", out linkId);
                                if (linkId != null)
                                {
                                    String localMediaFileID = linkId.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaID = id.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaType = MediaAudioVideoRelationship.TypeofMedia.Image;
                                }
                            }

                        }
                    }

                    // sp elements are searched for snd references, which mark sound relationships
                    // as audio.
                    List<XElement> spElements = new List<XElement>();
                    ReadElementsWithName(item, "sp", spElements);
                    foreach (var el in spElements)
                    {
                        List<XElement> cNvPrElements = new List<XElement>();
                        ReadElementsWithName(item, "cNvPr", cNvPrElements);
                        XElement cvnPrElement = cNvPrElements.First();


                        XAttribute id = null;
                        ReadAttributeWithName(cvnPrElement.Attributes(), "id", out id);

                        if (id != null)
                        {
                            //it is an audio element
                            List<XElement> sndElements = new List<XElement>();
                            // The snd element's embed attribute names the sound relationship.
                            ReadElementsWithName(item, "snd", sndElements);
                            if (sndElements.Count > 0)
                            {
                                XElement sndFile = sndElements.First();
                                XAttribute linkId = null;
                                ReadAttributeWithName(sndFile.Attributes(), "embed", out linkId);
                                if (linkId != null)
                                {
                                    String localMediaFileID = linkId.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaID = id.Value.ToString();
                                    MediaAudioVideoRelationships[slideNameKey][localMediaFileID].MediaType = MediaAudioVideoRelationship.TypeofMedia.Audio;
                                }
                            }


                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Looks in the first slide dictionary whose key contains the lowercased slide name for a
        /// video entry whose MediaID equals id, and returns its file in the media folder; it
        /// returns an empty string when no key or entry matches. Only the Target's file name is
        /// kept, so "../media/media1.mp4" becomes media1.mp4 inside the extracted media folder.
        /// </summary>
        private String FindLocalVideoURLforMediaID(String slideName, String id)
        {
            String mediaPath = GetMediaPath();
            
            String slideLookup = slideName.ToLower();

            Dictionary<String, MediaAudioVideoRelationship> relationship = null;
            
            foreach (var dict in MediaAudioVideoRelationships)
            {
                String key = dict.Key;
                // Substring match on the key, which the ".xml" ending of slideName keeps to one
                // slide part.
                if (key.Contains(slideLookup))
                {
                    relationship = dict.Value;
                    break;
                }
            }

            if (relationship == null)
                return String.Empty;
            
            foreach (var mediaRelationship in relationship)
            {
                MediaAudioVideoRelationship audioVideo = mediaRelationship.Value;
                // Dictionary order decides which entry wins when several share the same id and
                // kind.
                if (audioVideo.MediaType == MediaAudioVideoRelationship.TypeofMedia.Video && audioVideo.MediaID == id)
                {
                    return Path.Combine(mediaPath, System.IO.Path.GetFileName(audioVideo.LocalPath));
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Same lookup as FindLocalVideoURLforMediaID, filtered to image entries;
        /// AddShapeToDocument uses it for picture shapes.
        /// </summary>
        private String FindLocalPictureURLforMediaID(String slideName, String id)
        {
            String mediaPath = GetMediaPath();

            String slideLookup = slideName.ToLower();

            Dictionary<String, MediaAudioVideoRelationship> relationship = null;

            foreach (var dict in MediaAudioVideoRelationships)
            {
                String key = dict.Key;
                if (key.Contains(slideLookup))
                {
                    relationship = dict.Value;
                    break;
                }
            }

            if (relationship == null)
                return String.Empty;

            foreach (var mediaRelationship in relationship)
            {
                MediaAudioVideoRelationship image = mediaRelationship.Value;
                if (image.MediaType == MediaAudioVideoRelationship.TypeofMedia.Image && image.MediaID == id)
                {
                    return Path.Combine(mediaPath, System.IO.Path.GetFileName(image.LocalPath));
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Same lookup filtered to audio entries; used for sound media shapes and for on-click
        /// audio actions.
        /// </summary>
        private String FindLocalSoundURLforMediaID(String slideName, String id)
        {
            String mediaPath = GetMediaPath();

            String slideLookup = slideName.ToLower();

            Dictionary<String, MediaAudioVideoRelationship> relationship = null;

            foreach (var dict in MediaAudioVideoRelationships)
            {
                String key = dict.Key;
                if (key.Contains(slideLookup))
                {
                    relationship = dict.Value;
                    break;
                }
            }

            if (relationship == null)
                return String.Empty;

            foreach (var mediaRelationship in relationship)
            {
                MediaAudioVideoRelationship audioVideo = mediaRelationship.Value;
                if (audioVideo.MediaType == MediaAudioVideoRelationship.TypeofMedia.Audio && audioVideo.MediaID == id)
                {
                    return Path.Combine(mediaPath, System.IO.Path.GetFileName(audioVideo.LocalPath));
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Filters audio entries exactly as FindLocalSoundURLforMediaID does.
        /// </summary>
        private String FindLocalAudioURLforMediaID(String slideName, String id)
        {
            String mediaPath = GetMediaPath();

            String slideLookup = slideName.ToLower();

            Dictionary<String, MediaAudioVideoRelationship> relationship = null;

            foreach (var dict in MediaAudioVideoRelationships)
            {
                String key = dict.Key;
                if (key.Contains(slideLookup))
                {
                    relationship = dict.Value;
                    break;
                }
            }

            if (relationship == null)
                return String.Empty;

            foreach (var mediaRelationship in relationship)
            {
                MediaAudioVideoRelationship audioVideo = mediaRelationship.Value;
                if (audioVideo.MediaType == MediaAudioVideoRelationship.TypeofMedia.Audio && audioVideo.MediaID == id)
                {
                    return Path.Combine(mediaPath, System.IO.Path.GetFileName(audioVideo.LocalPath));
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Sets result to the attribute whose local name equals nameMatch, ignoring case and
        /// namespace prefix, or to null when none does; when several match, the last one wins. So
        /// "link" finds r:link and "embed" finds r:embed.
        /// </summary>
        private void ReadAttributeWithName(IEnumerable<XAttribute> attributes, String nameMatch, out XAttribute result)
        {
            result = null;
            foreach (XAttribute attribute in attributes)
            {
                if (attribute.Name.LocalName.ToLower() == nameMatch.ToLower())
                {
                    result = attribute;
                }
            }
        }
        /// <summary>
        /// Appends ele and every descendant whose local name equals nameMatch exactly, in
        /// depth-first document order, without clearing result. Namespaces are ignored, so "pic"
        /// finds p:pic, and a pic nested inside another pic is found too.
        /// </summary>
        private void ReadElementsWithName(XElement ele, String nameMatch, List<XElement> result)
        {
            if (ele.Name.LocalName == nameMatch)
            {
                result.Add(ele);
                
            }
            if (ele.HasElements)
            {
                foreach (XElement innerEle in ele.Elements())
                {
                    ReadElementsWithName(innerEle, nameMatch, result);
                }
            }
        }
        /// <summary>
        /// Loads rootPath/_rels/fileName and returns every Relationship element in it; a missing
        /// file makes XElement.Load throw.
        /// </summary>
        private void ReadRelationships(String rootPath, String fileName, out List<XElement> relationships)
        {
            XElement element = XElement.Load(Path.Combine(rootPath, "_rels", fileName));
            relationships = new List<XElement>();
            ReadElementsWithName(element, "Relationship", relationships);
        }
        /// <summary>
        /// Reads the sldId elements of presentation.xml in the ppt folder into SlideIdList and
        /// writes each one's XML on its own line to presentationSlideList.txt in the temp folder,
        /// overwriting any earlier copy. First throws when there is no sldIdLst.
        /// </summary>
        private void ReadPresentationXML()
        {
            XElement xmlSlidesPath = XElement.Load(Path.Combine(GetPresentationPath(), "presentation.xml"));
            List<XElement> sldIdList = new List<XElement>();
            ReadElementsWithName(xmlSlidesPath, "sldIdLst", sldIdList);

            this.SlideIdList = new List<XElement>();
            XElement sldIdXElement = sldIdList.First();
            ReadElementsWithName(sldIdXElement, "sldId", this.SlideIdList);
            using (StreamWriter writer = new StreamWriter(Path.Combine(GetTempFolder(), "presentationSlideList.txt")))
            {
                for (int i = 0; i < SlideIdList.Count; ++i)
                {
                    writer.WriteLine(SlideIdList[i].ToString());
                }
            }
        }
        /// <summary>
        /// Keeps relationships that have any attribute value ending in "slide", so a Type ending in
        /// "/slide" is kept while types ending in "slideMaster" or "slideLayout" are not.
        /// </summary>
        private void ReadPresentationRelXML()
        {
            string path = GetPresentationPath();
            List<XElement> relationships = null;
            ReadRelationships(path, "presentation.xml.rels", out relationships);
            
            this.PresentationSlideRelationships =
                relationships.SelectMany(el => el.Attributes(),(el, a) => new { el, a }).Where(a => a.a.Value.ToString().EndsWith("slide")).Select(a => a.el);
        }
        
        /// <summary>
        /// Writes e and then each descendant recursively, each line prefixed with fileName; because
        /// ToString includes children, nested content appears both in its ancestor's line and on a
        /// line of its own.
        /// </summary>
        private void WriteElements(StreamWriter writer, String fileName, XElement e)
        {
            writer.WriteLine(fileName + " " + e.ToString());
            if(e.HasElements){
                foreach(var item in e.Elements())
                {
                    WriteElements(writer, fileName,item);
                }
            }
            
        }
        private void ReadMediaInfoFromElements(List<XElement> elements)
        {
            foreach (var element in elements)
            {
                List<XElement> foundElements = new List<XElement>();
                ReadElementsWithName(element, "cNvPr", foundElements);
                ReadElementsWithName(element, "videoFile", foundElements);
                foreach (var foundElement in foundElements)
                {
                    if (foundElement.HasAttributes)
                    {
                        foreach (var item in foundElement.Attributes())
                        {

                        }
                    }
                }
            }

        }
        /// <summary>
        /// Loads each file in the slides folder whose name ends with "xml"; subfolders such as
        /// _rels are not listed. Each root goes into SlidesXML, and its pic elements followed by
        /// its sp elements go into SlidesVideoRelationships under the file name.
        /// </summary>
        private void ReadSlidesXML(String slidesPath)
        {
            IEnumerable<String> slidesPATH = Directory.EnumerateFiles(slidesPath);
            this.SlidesXML = new Dictionary<string, XElement>();
            foreach (String slideFile in slidesPATH)
            {
                String fileName = Path.GetFileName(slideFile);
                if (fileName.EndsWith("xml"))
                {
                    XElement element = XElement.Load(slideFile);
                    List<XElement> videoElements = new List<XElement>();
                    ReadElementsWithName(element, "pic", videoElements);
                    ReadMediaInfoFromElements(videoElements);

                    
                    // sp elements are appended to the same list, after the pic elements.
                    ReadElementsWithName(element, "sp", videoElements);
                    ReadMediaInfoFromElements(videoElements);
                        

                    this.SlidesVideoRelationships[fileName] = videoElements;
                    this.SlidesXML[fileName]= element;
                }
            }
        }
        /// <summary>
        /// Loads each file ending in "rels" in the slides _rels folder and keeps, as a deferred
        /// query, its direct children that have an attribute value ending in "video", "audio" or
        /// "image", such as a Type ending in "/image". Results are keyed by the lowercased file
        /// name.
        /// </summary>
        private void ReadSlidesRelXML(String slidesRelsPath)
        {
            IEnumerable<String> slidesRelsXMLPath = Directory.EnumerateFiles(slidesRelsPath);
            Dictionary<String, XElement> slidesRelsXML = new Dictionary<string, XElement>();
            foreach (String slideFile in slidesRelsXMLPath)
            {
                String fileName = Path.GetFileName(slideFile);
                if (fileName.EndsWith("rels"))
                {
                    XElement element = XElement.Load(slideFile);
                    IEnumerable<XElement> extension = element.Elements().SelectMany(el => el.Attributes(), (el, a) => new { el, a }).Where(a => a.a.Value.ToString().EndsWith("video") || a.a.Value.ToString().EndsWith("audio") || a.a.Value.ToString().EndsWith("image")).Select(a => a.el);
                    this.SlidesVideoRelationshipsXML[fileName.ToLower()] = extension;
                    
                }
            }
        }
        /// <summary>
        /// Treats a shape as an equation when any text run has a null font name or a font name
        /// containing "Math", for example "Cambria Math". The break leaves only the run loop, but
        /// once set, the result stays true.
        /// </summary>
        private bool CheckForEquation(Shape shape)
        {

            bool checkForEquation = false;
            if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                foreach (var input in shape.TextFrame.TextRange)
                {
                    IEnumerator runs = ((TextRange)input).Runs(-1, -1).GetEnumerator() as IEnumerator;
                    while (runs.MoveNext())
                    {
                        TextRange inputOrRun = runs.Current as TextRange;
                        if (inputOrRun != null)
                        {

                            if (inputOrRun.Font.Name == null || inputOrRun.Font.Name.Contains("Math"))
                            {
                                checkForEquation = true;
                                break;
                            }
                        }
                    }
                }
            }
            return checkForEquation;
        }
        /// <summary>
        /// Chooses an ink object type for one shape and adds it under parent; the branches are
        /// tried in order and the first match wins. Callouts, charts, tables, diagrams, SmartArt,
        /// equations, complex autoshapes and unhandled types are rendered into image files. Every
        /// branch except media and groups also fills the on-click audio path, and a null from any
        /// factory drops the shape.
        /// </summary>
        private void AddShapeToDocument(String slideName, Shape shape, InkPage page,InkObject parent, RTFConverter rtfConverter)
        {
            if (shape == null)
                return;
            string folder =  GetTempFolder();

            // Computed once, because it decides the first branch and is passed to every
            // InkImageFile call.
            bool checkForEquation = CheckForEquation(shape);

            // The single | evaluates every comparison. Equation text is caught here before the
            // text branches, so it becomes an image.
            if ((shape.Type == MsoShapeType.msoCallout | shape.Type == MsoShapeType.msoChart | shape.Type == MsoShapeType.msoTable |
                shape.Type == MsoShapeType.msoDiagram | shape.Type == MsoShapeType.msoSmartArt |  checkForEquation ) )
            {
                InkImageFile inkImageFile = InkImageFile.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder, checkForEquation);
                if (inkImageFile == null)
                    return;
                AddSoundActionFilePath(inkImageFile, slideName, shape.Id.ToString());
                parent.AddChild(inkImageFile);
            }
            else if (shape.Type == MsoShapeType.msoLine || (shape.Type == MsoShapeType.msoAutoShape && shape.Line != null && shape.Name.StartsWith("Straight Arrow")))
            {
                // Line shapes, and autoshapes whose name starts with "Straight Arrow", become line
                // objects; because the test uses the name, a renamed straight arrow falls through
                // to the autoshape branch.
                InkLineObject inkLine =
                    InkLineObject.MakeInkObjectFromPowerPointObject(page.PageNumber,shape, folder);
                if (inkLine == null)
                    return;
                AddSoundActionFilePath(inkLine, slideName, shape.Id.ToString());
                parent.AddChild(inkLine);
            }
            else if (shape.Type != MsoShapeType.msoAutoShape && shape.Type != MsoShapeType.msoFreeform && shape.HasTextFrame == MsoTriState.msoTrue)
            {
                // Any shape with a text frame that is neither an autoshape nor a freeform becomes
                // text, for example text boxes and placeholders.
                InkTextObject ink2 =
                InkTextObject.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, rtfConverter);
                if ( ink2 == null)
                    return;
                AddSoundActionFilePath(ink2, slideName, shape.Id.ToString());
                parent.AddChild(ink2);
            }
            else if (shape.Type == MsoShapeType.msoAutoShape && shape.Fill.Visible == MsoTriState.msoFalse &&
                shape.Line.Visible == MsoTriState.msoFalse && shape.HasTextFrame == MsoTriState.msoTrue && shape.Shadow.Visible == MsoTriState.msoFalse)
            {
                // An autoshape with no fill, no outline and no shadow but with a text frame is
                // treated as plain text.
                InkTextObject ink2 =
                    InkTextObject.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, rtfConverter);
                if (ink2 == null)
                    return;
                AddSoundActionFilePath(ink2, slideName, shape.Id.ToString());
                parent.AddChild(ink2);
            }
            else if (shape.Type == MsoShapeType.msoAutoShape || shape.Type == MsoShapeType.msoFreeform)//in it's primitive geometric form.
            {
                // For a freeform, the first node that is either a curve or has a two-dimensional
                // point array decides: a curve keeps it a shape, and points make it an ink stroke.
                // A visible fill overrides this to a shape, and autoshapes never take the ink
                // path.
                bool isLine = false;
                if (shape.Type == MsoShapeType.msoFreeform)
                {
                    foreach (ShapeNode node in shape.Nodes)
                    {
                        if (node.SegmentType == MsoSegmentType.msoSegmentCurve)
                        {
                            isLine = false;
                            break;
                        }
                        float[,] points = (node.Points as float[,]);
                         
                        if (points != null && points.Rank == 2)
                        {
                            isLine = true;
                            break;
                        }
                    }
                    if (shape.Fill.Visible == MsoTriState.msoTrue)
                    {
                        isLine = false;
                    }
                }

                
                if ( isLine)
                {
                    InkInkObject inkInk =
                        InkInkObject.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder);
                    if (inkInk == null)
                        return;
                    AddSoundActionFilePath(inkInk, slideName, shape.Id.ToString());
                    parent.AddChild(inkInk);

                }else{
                    bool fillorshadowvisible = false;
                    // Fill types whose enum value is above msoFillSolid, such as gradient, pattern
                    // or picture, as well as a visible shadow or any text, send the shape to the
                    // image branch instead of a native outline shape.
                    if ((shape.Fill.Type > MsoFillType.msoFillSolid || shape.Shadow.Visible == MsoTriState.msoTrue) || shape.TextFrame.HasText == MsoTriState.msoTrue ) {
                    fillorshadowvisible = true;}

                    // Only plain ovals, rectangles and the five listed polygon kinds are drawn
                    // natively; any other autoshape, or one of these with the extras above,
                    // becomes an image.
                    if (shape.AutoShapeType == MsoAutoShapeType.msoShapeOval && !fillorshadowvisible)
                    {
                        InkEllipseObject ellipse =
                            InkEllipseObject.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder);
                        if (ellipse == null)
                            return;
                        AddSoundActionFilePath(ellipse, slideName, shape.Id.ToString());
                        parent.AddChild(ellipse);
                    }
                    else if (shape.AutoShapeType == MsoAutoShapeType.msoShapeRectangle && !fillorshadowvisible)
                    {
                        InkRectangleObject rectangle =
                            InkRectangleObject.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder);
                        if (rectangle == null)
                            return;
                        AddSoundActionFilePath(rectangle, slideName, shape.Id.ToString());
                        parent.AddChild(rectangle);
                    }
                    else if ((shape.AutoShapeType == MsoAutoShapeType.msoShapeIsoscelesTriangle ||
                        shape.AutoShapeType == MsoAutoShapeType.msoShapeRightTriangle || shape.AutoShapeType == MsoAutoShapeType.msoShape5pointStar || 
                        shape.AutoShapeType == MsoAutoShapeType.msoShapeRegularPentagon || shape.AutoShapeType == MsoAutoShapeType.msoShapeHexagon) && !fillorshadowvisible)
                    {
                        InkPolygonObject polygon = 
                            InkPolygonObject.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder);
                        if (polygon == null)
                            return;
                        AddSoundActionFilePath(polygon, slideName, shape.Id.ToString());
                        parent.AddChild(polygon);
                    }else
                    {
                        InkImageFile inkImageFile = InkImageFile.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder, checkForEquation);
                        if (inkImageFile == null)
                            return;
                        AddSoundActionFilePath(inkImageFile, slideName, shape.Id.ToString());
                        parent.AddChild(inkImageFile);
                    }
                }
                
            }
            
            else if (shape.Type == MsoShapeType.msoMedia)
            {
                // Media shapes get a file path instead of an on-click action: movies look up video
                // entries and sounds look up audio entries by shape id, and other media types keep
                // whatever the factory set.
                InkMediaObject inkMedia =
                    InkMediaObject.MakeInkObjectFromPowerPointObject(page.PageNumber,shape);
                if (inkMedia == null)
                    return;
                if (shape.MediaType == PpMediaType.ppMediaTypeMovie)
                {
                    inkMedia.ImageFilePath = FindLocalVideoURLforMediaID(slideName, shape.Id.ToString());
                }
                else if (shape.MediaType == PpMediaType.ppMediaTypeSound)
                {
                    inkMedia.ImageFilePath = FindLocalSoundURLforMediaID(slideName, shape.Id.ToString());
                }
                parent.AddChild(inkMedia);
            }
            else if (shape.Type == MsoShapeType.msoPicture &&  shape.AutoShapeType < 0)
            {
                // Pictures whose AutoShapeType is negative, as msoShapeMixed is, take their file
                // from the slide's image relationships; any other picture falls through to the
                // final image branch.
                InkPictureObject inkPicture =
                    InkPictureObject.MakeInkObjectFromPowerPointObject(page.PageNumber,shape);
                if (inkPicture == null)
                    return;
                inkPicture.ImageFilePath = FindLocalPictureURLforMediaID(slideName, shape.Id.ToString());
                AddSoundActionFilePath(inkPicture, slideName, shape.Id.ToString());
                parent.AddChild(inkPicture);
            }
            else if (shape.Type == MsoShapeType.msoGroup)
            {
                // The group object is added first and becomes the parent of its members, which are
                // dispatched recursively with the same slide name and page; an item that is not a
                // Shape arrives as null and is ignored by the check at the top.
                InkGroup inkGroup =
                InkGroup.MakeInkObjectFromPowerPointObject(page.PageNumber, shape);
                if (inkGroup == null)
                    return;
                parent.AddChild(inkGroup);
                IEnumerator enumerator = shape.GroupItems.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Shape sh = enumerator.Current as Shape;
                    AddShapeToDocument(slideName, sh, page, inkGroup, rtfConverter);
                }

            }else{
                    // Any other shape type is rendered to an image file.
                    InkImageFile inkImageFile = InkImageFile.MakeInkObjectFromPowerPointObject(page.PageNumber, shape, folder, checkForEquation);
                    if (inkImageFile == null)
                        return;
                    AddSoundActionFilePath(inkImageFile, slideName, shape.Id.ToString());
                    parent.AddChild(inkImageFile);
            }
            
            
        }

        /// <summary>
        /// Fills the on-click audio action's source with the slide's audio file for this shape id.
        /// Objects with no actions, or whose on-click action is not audio, are left alone, and an
        /// unmatched id stores an empty string.
        /// </summary>
        private void AddSoundActionFilePath(InkObject inkObject, String slideName, String shapeId)
        {
            if (inkObject != null)
            {
                if (inkObject.Actions.Count > 0)
                {
                    if (inkObject.Actions[ActionVerb.OnClick].Type == ActionType.Audio)
                    {
                        var existingAudio = FindLocalSoundURLforMediaID(slideName, shapeId);
                        inkObject.Actions[ActionVerb.OnClick].MediaSourcePath = existingAudio;
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the current ink tree to objects.xml in a new random folder under the temp
        /// folder, then zips that folder's files into inkFileName, replacing any existing file.
        /// Returns false without writing anything when no conversion has added to the tree.
        /// </summary>
        public  bool SaveInkFile(String inkFileName)
        {
            if (InkObjectTree.Root.Children.Count == 0)
                return false;

            if (File.Exists(inkFileName))
            {
                File.Delete(inkFileName);
            }

            Type[] extraTypes = new Type[] { typeof(InkPage), typeof(InkTextObject), typeof(InkImageFile) }; 
            string folderPath = Path.Combine(GetTempFolder(),
                Path.GetRandomFileName());

            WriteFile(folderPath, InkObjectTree.Root, extraTypes);
            ReadOptions options = new ReadOptions();
            options.StatusMessageWriter = System.Console.Out;
            using (ZipFile zip = new ZipFile(inkFileName))
            {
                
                IEnumerable<String> paths = Directory.EnumerateFiles(folderPath);
                // Adds only the folder's top-level files and places them at the archive root with
                // no folder paths.
                zip.AddFiles(paths,false,String.Empty);
                zip.Save();


            }

            

            return true;
        }

        /// <summary>
        /// Creates the folder and serializes the InkJalmeria to objects.xml inside it; SaveInkFile
        /// then zips every file in that folder.
        /// </summary>
        private void WriteFile(String path, InkObjectBase rootObject, Type[] extraTypes)
        {
            
            // The first root child is the InkJalmeria that ReadFile added. A non-matching type
            // leaves jalmeriaRoot null.
            InkJalmeria jalmeriaRoot = rootObject.Children[0] as InkJalmeria;
            DirectoryInfo info = Directory.CreateDirectory(path);

            

            XMLSerializationUtilities<InkJalmeria>.WriteToPath(jalmeriaRoot, Path.Combine(path, "objects.xml"), info, extraTypes);
        }
       
        #endregion
 
    
      
        
       
    }
}
