// Stand-in for PowerPoint itself (a host program that can't be had here): a plain presentation model
// behind the interfaces in PowerPointInterop.cs. Presentations.Open reads the .pptx package (slide XML,
// relationships, theme colours and fonts) into slides and shapes; Slide.Export draws the slide as a PNG
// and Shape.Export writes a small enhanced metafile of the shape. Placeholders take their position from
// the slide only (not from the layout), and .ppt files are not read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ionic.Zip;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PpFont = Microsoft.Office.Interop.PowerPoint.Font;

namespace PowerPointStandIn
{
    /// <summary>
    /// The application that PPReader drives; Presentations.Open reads a .pptx file.
    /// </summary>
    public class PowerPointApplication : Application, Presentations
    {
        public Presentations Presentations { get { return this; } }

        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            // ReadOnly, Untitled and WithWindow are ignored here; PowerPoint honours them.
            return new PresentationFile(FileName);
        }
    }

    static class Ooxml
    {
        public static readonly XNamespace P = "http://schemas.openxmlformats.org/presentationml/2006/main";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public static XElement Load(ZipFile zip, string part)
        {
            using (Stream stream = zip[part].OpenReader())
            {
                return XElement.Load(stream);
            }
        }

        /// <summary>
        /// The relationships of a part, by id; none when the part has no .rels file.
        /// </summary>
        public static Dictionary<string, XElement> Relationships(ZipFile zip, string part)
        {
            int slash = part.LastIndexOf('/');
            string rels = part.Substring(0, slash) + "/_rels" + part.Substring(slash) + ".rels";
            if (zip[rels] == null)
            {
                return new Dictionary<string, XElement>();
            }
            return Load(zip, rels).Elements().ToDictionary(r => (string)r.Attribute("Id"));
        }

        /// <summary>
        /// The part a relationship of the given part points at, e.g. "ppt/media/image1.png".
        /// </summary>
        public static string Target(string part, XElement relationship)
        {
            string target = (string)relationship.Attribute("Target");
            if (target.StartsWith("/"))
            {
                return target.Substring(1);
            }
            List<string> names = part.Split('/').ToList();
            names.RemoveAt(names.Count - 1);
            foreach (string name in target.Split('/'))
            {
                if (name == "..")
                    names.RemoveAt(names.Count - 1);
                else if (name != ".")
                    names.Add(name);
            }
            return string.Join("/", names);
        }

        public static double Number(XElement element, string attribute, double fallback = 0)
        {
            XAttribute value = element == null ? null : element.Attribute(attribute);
            return value == null ? fallback : double.Parse(value.Value, CultureInfo.InvariantCulture);
        }

        public static MsoTriState Flag(XElement element, string attribute)
        {
            string value = element == null ? null : (string)element.Attribute(attribute);
            return value == "1" || value == "true" ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        }

        public static MsoTriState State(bool value)
        {
            return value ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        }
    }

    /// <summary>
    /// An open presentation: its slides in show order, its size (the slide master's) and its theme.
    /// </summary>
    class PresentationFile : Presentation, Slides, _Master
    {
        readonly string path;
        internal readonly List<SlidePart> SlideList = new List<SlidePart>();
        internal readonly List<string> SlideParts = new List<string>();
        internal readonly List<string> SlideIds = new List<string>();
        internal readonly Dictionary<string, int> ThemeColors = new Dictionary<string, int>();
        internal string MajorFont = "Calibri Light";
        internal string MinorFont = "Calibri";

        public PresentationFile(string path)
        {
            this.path = path;
            using (ZipFile zip = ZipFile.Read(path))
            {
                const string part = "ppt/presentation.xml";
                XElement presentation = Ooxml.Load(zip, part);
                XElement size = presentation.Element(Ooxml.P + "sldSz");
                Width = (float)(Ooxml.Number(size, "cx") / 12700);
                Height = (float)(Ooxml.Number(size, "cy") / 12700);
                Dictionary<string, XElement> relationships = Ooxml.Relationships(zip, part);
                foreach (XElement theme in relationships.Values.Where(r => ((string)r.Attribute("Type")).EndsWith("/theme")))
                {
                    ReadTheme(Ooxml.Load(zip, Ooxml.Target(part, theme)));
                }
                foreach (XElement slideId in presentation.Element(Ooxml.P + "sldIdLst").Elements(Ooxml.P + "sldId"))
                {
                    SlideIds.Add((string)slideId.Attribute("id"));
                    SlideParts.Add(Ooxml.Target(part, relationships[(string)slideId.Attribute(Ooxml.R + "id")]));
                }
                foreach (string slidePart in SlideParts)
                {
                    SlideList.Add(new SlidePart(this, zip, slidePart));
                }
            }
        }

        void ReadTheme(XElement theme)
        {
            foreach (XElement color in theme.Descendants(Ooxml.A + "clrScheme").Elements())
            {
                XElement value = color.Elements().First();
                ThemeColors[color.Name.LocalName] = Rgb((string)value.Attribute("lastClr") ?? (string)value.Attribute("val"));
            }
            XElement major = theme.Descendants(Ooxml.A + "majorFont").Elements(Ooxml.A + "latin").FirstOrDefault();
            XElement minor = theme.Descendants(Ooxml.A + "minorFont").Elements(Ooxml.A + "latin").FirstOrDefault();
            MajorFont = major == null ? MajorFont : (string)major.Attribute("typeface");
            MinorFont = minor == null ? MinorFont : (string)minor.Attribute("typeface");
        }

        /// <summary>
        /// "RRGGBB" as Office packs it: red in the low byte, then green, then blue.
        /// </summary>
        internal static int Rgb(string hex)
        {
            int value = int.Parse(hex, NumberStyles.HexNumber);
            return ((value >> 16) & 0xFF) | (value & 0xFF00) | ((value & 0xFF) << 16);
        }

        /// <summary>
        /// The colour of a colour element (srgbClr, schemeClr or sysClr) and its transparency; black when there is none.
        /// </summary>
        internal int Color(XElement color, out float transparency)
        {
            XElement alpha = color == null ? null : color.Element(Ooxml.A + "alpha");
            transparency = alpha == null ? 0f : (float)(1 - Ooxml.Number(alpha, "val") / 100000);
            if (color == null)
                return 0;
            // Colour modifiers other than alpha, such as lumMod, shade or tint, are ignored here;
            // PowerPoint applies them.
            if (color.Name.LocalName == "srgbClr")
                return Rgb((string)color.Attribute("val"));
            if (color.Name.LocalName == "sysClr")
                return Rgb((string)color.Attribute("lastClr"));
            string name = (string)color.Attribute("val") ?? "";
            // The tx and bg names are mapped the usual way here; PowerPoint takes the mapping from
            // the master's clrMap, which can swap them.
            name = name == "tx1" ? "dk1" : name == "bg1" ? "lt1" : name == "tx2" ? "dk2" : name == "bg2" ? "lt2" : name;
            int rgb;
            return ThemeColors.TryGetValue(name, out rgb) ? rgb : 0;
        }

        public Slides Slides { get { return this; } }
        public float Width { get; private set; }
        public float Height { get; private set; }
        public int Count { get { return SlideList.Count; } }

        /// <summary>
        /// Walks a copy, so that slides may be duplicated and deleted while it runs.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return SlideList.ToList().GetEnumerator();
        }

        public void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            // This copies the file as opened, and FileFormat and EmbedTrueTypeFonts are ignored.
            // Slides duplicated or deleted, and shapes or text deleted since Open, are not in the
            // copy. PowerPoint saves the presentation as it stands.
            File.Copy(path, FileName, true);
        }

        public void Close()
        {
        }
    }

    class SlidePart : Slide, SlideRange
    {
        readonly PresentationFile presentation;
        readonly string part;
        readonly Dictionary<string, XElement> relationships;
        readonly int background;
        readonly ShapeList shapes;

        public SlidePart(PresentationFile presentation, ZipFile zip, string part)
        {
            this.presentation = presentation;
            this.part = part;
            relationships = Ooxml.Relationships(zip, part);
            XElement slide = Ooxml.Load(zip, part).Element(Ooxml.P + "cSld");
            XElement fill = slide.Elements(Ooxml.P + "bg").Elements(Ooxml.P + "bgPr").Elements(Ooxml.A + "solidFill").FirstOrDefault();
            float transparency;
            background = fill == null ? 0xFFFFFF : presentation.Color(fill.Elements().FirstOrDefault(), out transparency);
            shapes = new ShapeList();
            shapes.Read(this, slide.Element(Ooxml.P + "spTree"), new double[] { 1, 1, 0, 0 });
        }

        SlidePart(SlidePart slide)
        {
            presentation = slide.presentation;
            part = slide.part;
            relationships = slide.relationships;
            background = slide.background;
            shapes = new ShapeList();
            shapes.Items.AddRange(slide.shapes.Items.Select(shape => shape.CopyTo(shapes)));
        }

        internal PresentationFile Presentation { get { return presentation; } }
        public int SlideIndex { get { return presentation.SlideList.IndexOf(this) + 1; } }
        public Shapes Shapes { get { return shapes; } }
        public _Master Master { get { return presentation; } }

        /// <summary>
        /// Puts a copy holding the same shapes (same ids) after this slide.
        /// </summary>
        public SlideRange Duplicate()
        {
            SlidePart copy = new SlidePart(this);
            presentation.SlideList.Insert(SlideIndex, copy);
            return copy;
        }

        public void Delete()
        {
            presentation.SlideList.Remove(this);
        }

        /// <summary>
        /// FilterName, ScaleWidth and ScaleHeight are ignored, so the image is always a PNG at one
        /// pixel per point. Only shape fills are drawn, with no text, lines or pictures, unlike
        /// PowerPoint's rendering.
        /// </summary>
        public void Export(string FileName, string FilterName, int ScaleWidth, int ScaleHeight)
        {
            using (Bitmap bitmap = new Bitmap((int)presentation.Width, (int)presentation.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(ShapePart.ToColor(background));
                    foreach (ShapePart shape in shapes.Items)
                    {
                        shape.Draw(graphics);
                    }
                }
                bitmap.Save(FileName, ImageFormat.Png);
            }
        }

        internal FillPart Fill(XElement properties, XElement style)
        {
            XElement fill = properties == null ? null : properties.Elements().FirstOrDefault(f => f.Name.LocalName.EndsWith("Fill"));
            XElement reference = style == null ? null : style.Element(Ooxml.A + "fillRef");
            // A style reference counts here as a solid fill of its own colour. PowerPoint draws
            // the theme's fill style at that index, which may be a gradient.
            if (fill == null && Ooxml.Number(reference, "idx") > 0)
                fill = reference;
            FillPart part = new FillPart { Visible = MsoTriState.msoFalse, Type = MsoFillType.msoFillSolid, ForeColor = new ColorPart() };
            if (fill == null || fill.Name.LocalName == "noFill")
                return part;
            string kind = fill.Name.LocalName;
            part.Visible = MsoTriState.msoTrue;
            part.Type = kind == "gradFill" ? MsoFillType.msoFillGradient : kind == "blipFill" ? MsoFillType.msoFillPicture
                : kind == "pattFill" ? MsoFillType.msoFillPatterned : MsoFillType.msoFillSolid;
            float transparency;
            part.ForeColor = new ColorPart { RGB = presentation.Color(fill.Descendants().FirstOrDefault(IsColor), out transparency) };
            part.Transparency = transparency;
            return part;
        }

        static readonly Dictionary<string, MsoLineDashStyle> DashStyles = new Dictionary<string, MsoLineDashStyle>
        {
            { "solid", MsoLineDashStyle.msoLineSolid }, { "dot", MsoLineDashStyle.msoLineRoundDot },
            { "sysDot", MsoLineDashStyle.msoLineSysDot }, { "sysDash", MsoLineDashStyle.msoLineSysDash },
            { "dash", MsoLineDashStyle.msoLineDash }, { "dashDot", MsoLineDashStyle.msoLineDashDot },
            { "lgDash", MsoLineDashStyle.msoLineLongDash }, { "lgDashDot", MsoLineDashStyle.msoLineLongDashDot },
            { "lgDashDotDot", MsoLineDashStyle.msoLineLongDashDotDot }, { "sysDashDot", MsoLineDashStyle.msoLineSysDashDot },
            { "sysDashDotDot", MsoLineDashStyle.msoLineDashDotDot },
        };

        static readonly Dictionary<string, MsoArrowheadStyle> Arrowheads = new Dictionary<string, MsoArrowheadStyle>
        {
            { "none", MsoArrowheadStyle.msoArrowheadNone }, { "triangle", MsoArrowheadStyle.msoArrowheadTriangle },
            { "arrow", MsoArrowheadStyle.msoArrowheadOpen }, { "stealth", MsoArrowheadStyle.msoArrowheadStealth },
            { "diamond", MsoArrowheadStyle.msoArrowheadDiamond }, { "oval", MsoArrowheadStyle.msoArrowheadOval },
        };

        internal LinePart Line(XElement properties, XElement style)
        {
            XElement line = properties == null ? null : properties.Element(Ooxml.A + "ln");
            XElement fill = line == null ? null : line.Elements().FirstOrDefault(f => f.Name.LocalName.EndsWith("Fill"));
            XElement reference = style == null ? null : style.Element(Ooxml.A + "lnRef");
            if (fill == null && Ooxml.Number(reference, "idx") > 0)
                fill = reference;
            float transparency;
            int rgb = presentation.Color(fill == null ? null : fill.Descendants().FirstOrDefault(IsColor), out transparency);
            MsoLineDashStyle dash;
            DashStyles.TryGetValue(Value(line, "prstDash", "val") ?? "solid", out dash);
            MsoArrowheadStyle begin, end;
            Arrowheads.TryGetValue(Value(line, "headEnd", "type") ?? "none", out begin);
            Arrowheads.TryGetValue(Value(line, "tailEnd", "type") ?? "none", out end);
            return new LinePart
            {
                Visible = Ooxml.State(fill != null && fill.Name.LocalName != "noFill"),
                ForeColor = new ColorPart { RGB = rgb },
                Transparency = transparency,
                Weight = (float)(Ooxml.Number(line, "w", 9525) / 12700),
                DashStyle = dash,
                BeginArrowheadStyle = begin,
                EndArrowheadStyle = end,
            };
        }

        static string Value(XElement parent, string child, string attribute)
        {
            XElement element = parent == null ? null : parent.Element(Ooxml.A + child);
            return element == null ? null : (string)element.Attribute(attribute);
        }

        static bool IsColor(XElement element)
        {
            return element.Name.LocalName.EndsWith("Clr");
        }

        static readonly Dictionary<string, PpActionType> Jumps = new Dictionary<string, PpActionType>
        {
            { "nextslide", PpActionType.ppActionNextSlide }, { "previousslide", PpActionType.ppActionPreviousSlide },
            { "firstslide", PpActionType.ppActionFirstSlide }, { "lastslide", PpActionType.ppActionLastSlide },
        };

        /// <summary>
        /// The mouse-click and mouse-over actions of an element that may hold a:hlinkClick and a:hlinkHover.
        /// </summary>
        internal ActionList Actions(XElement holder)
        {
            return new ActionList(Action(holder.Descendants(Ooxml.A + "hlinkClick").FirstOrDefault()),
                Action(holder.Descendants(Ooxml.A + "hlinkHover").FirstOrDefault()));
        }

        ActionPart Action(XElement link)
        {
            ActionPart action = new ActionPart { Action = PpActionType.ppActionNone };
            if (link == null)
                return action;
            string verb = (string)link.Attribute("action") ?? "";
            XElement relationship;
            relationships.TryGetValue((string)link.Attribute(Ooxml.R + "id") ?? "", out relationship);
            PpActionType jump;
            if (verb.StartsWith("ppaction://hlinkshowjump") && Jumps.TryGetValue(verb.Substring(verb.IndexOf("jump=") + 5), out jump))
            {
                action.Action = jump;
            }
            else if (verb == "ppaction://hlinksldjump" && relationship != null)
            {
                int index = presentation.SlideParts.IndexOf(Ooxml.Target(part, relationship));
                action.Action = PpActionType.ppActionHyperlink;
                // The title after the last comma is left empty here; PowerPoint puts the target
                // slide's title there. Slide id 257 as the second slide gives "257,2,".
                action.SubAddress = presentation.SlideIds[index] + "," + (index + 1) + ",";
            }
            else if (verb == "" && relationship != null)
            {
                action.Action = PpActionType.ppActionHyperlink;
                action.Address = (string)relationship.Attribute("Target");
            }
            XElement sound = link.Element(Ooxml.A + "snd");
            if (sound != null)
            {
                action.SoundEffect = new SoundPart { Name = (string)sound.Attribute("name"), Type = PpSoundEffectType.ppSoundFile };
            }
            return action;
        }
    }

    class ShapeList : Shapes, GroupShapes
    {
        internal readonly List<ShapePart> Items = new List<ShapePart>();

        public int Count { get { return Items.Count; } }

        /// <summary>
        /// One-based, as in PowerPoint.
        /// </summary>
        public Shape this[int Index] { get { return Items[Index - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        /// <summary>
        /// Adds the shapes of a shape tree or group. The transform maps the tree's coordinates (EMU)
        /// to the slide's: slide x = x * t[0] + t[2], slide y = y * t[1] + t[3].
        /// </summary>
        internal void Read(SlidePart slide, XElement tree, double[] transform)
        {
            foreach (XElement element in tree.Elements())
            {
                if (ShapePart.Kinds.Contains(element.Name.LocalName))
                {
                    Items.Add(new ShapePart(slide, element, this, transform));
                }
            }
        }
    }

    class ShapePart : Shape
    {
        static readonly XNamespace P = Ooxml.P, A = Ooxml.A;
        internal static readonly string[] Kinds = { "sp", "cxnSp", "pic", "grpSp", "graphicFrame" };

        static readonly Dictionary<string, MsoAutoShapeType> Presets = new Dictionary<string, MsoAutoShapeType>
        {
            { "rect", MsoAutoShapeType.msoShapeRectangle }, { "ellipse", MsoAutoShapeType.msoShapeOval },
            { "triangle", MsoAutoShapeType.msoShapeIsoscelesTriangle }, { "rtTriangle", MsoAutoShapeType.msoShapeRightTriangle },
            { "hexagon", MsoAutoShapeType.msoShapeHexagon }, { "pentagon", MsoAutoShapeType.msoShapeRegularPentagon },
            { "star5", MsoAutoShapeType.msoShape5pointStar }, { "rightArrowCallout", MsoAutoShapeType.msoShapeRightArrowCallout },
            { "quadArrowCallout", MsoAutoShapeType.msoShapeQuadArrowCallout }, { "wedgeRectCallout", MsoAutoShapeType.msoShapeRectangularCallout },
        };

        internal ShapeList Owner;

        public ShapePart(SlidePart slide, XElement element, ShapeList owner, double[] t)
        {
            Owner = owner;
            string kind = element.Name.LocalName;
            XElement names = element.Elements().First();
            XElement common = names.Element(P + "cNvPr");
            XElement properties = element.Element(P + "spPr") ?? element.Element(P + "grpSpPr");
            XElement frame = properties != null ? properties.Element(A + "xfrm") : element.Element(P + "xfrm");
            XElement offset = frame == null ? null : frame.Element(A + "off");
            XElement extent = frame == null ? null : frame.Element(A + "ext");
            XElement style = element.Element(P + "style");
            XElement media = names.Descendants().FirstOrDefault(m => m.Name == A + "videoFile" || m.Name == A + "audioFile");
            XElement preset = properties == null ? null : properties.Element(A + "prstGeom");
            XElement custom = properties == null ? null : properties.Element(A + "custGeom");
            string presetName = preset == null ? null : (string)preset.Attribute("prst");

            Id = (int)common.Attribute("id");
            Name = (string)common.Attribute("name") ?? "";
            Left = (float)((Ooxml.Number(offset, "x") * t[0] + t[2]) / 12700);
            Top = (float)((Ooxml.Number(offset, "y") * t[1] + t[3]) / 12700);
            Width = (float)(Ooxml.Number(extent, "cx") * t[0] / 12700);
            Height = (float)(Ooxml.Number(extent, "cy") * t[1] / 12700);
            Rotation = (float)(Ooxml.Number(frame, "rot") / 60000);
            HorizontalFlip = Ooxml.Flag(frame, "flipH");
            VerticalFlip = Ooxml.Flag(frame, "flipV");
            Visible = Ooxml.State(Ooxml.Flag(common, "hidden") != MsoTriState.msoTrue);

            if (kind == "cxnSp" || presetName == "line" || presetName == "straightConnector1")
                Type = MsoShapeType.msoLine;
            else if (kind == "sp")
                Type = custom != null ? MsoShapeType.msoFreeform
                    : Ooxml.Flag(names.Element(P + "cNvSpPr"), "txBox") == MsoTriState.msoTrue ? MsoShapeType.msoTextBox
                    : names.Descendants(P + "ph").Any() ? MsoShapeType.msoPlaceholder : MsoShapeType.msoAutoShape;
            else if (kind == "pic")
                Type = media != null ? MsoShapeType.msoMedia : MsoShapeType.msoPicture;
            else if (kind == "grpSp")
                Type = MsoShapeType.msoGroup;
            else
            {
                string uri = element.Descendants(A + "graphicData").Select(g => (string)g.Attribute("uri")).FirstOrDefault() ?? "";
                Type = uri.EndsWith("/table") ? MsoShapeType.msoTable : uri.Contains("chart") ? MsoShapeType.msoChart : MsoShapeType.msoSmartArt;
            }
            MsoAutoShapeType autoShape;
            AutoShapeType = kind != "sp" && kind != "cxnSp" ? MsoAutoShapeType.msoShapeMixed
                : presetName != null && Presets.TryGetValue(presetName, out autoShape) ? autoShape : MsoAutoShapeType.msoShapeNotPrimitive;
            MediaType = media == null ? PpMediaType.ppMediaTypeMixed
                : media.Name.LocalName == "videoFile" ? PpMediaType.ppMediaTypeMovie : PpMediaType.ppMediaTypeSound;

            HasTextFrame = Ooxml.State(kind == "sp");
            // Shapes other than sp still get an empty text frame here; PowerPoint throws when
            // TextFrame is read where HasTextFrame is false.
            TextFrame = new TextFramePart(slide, element.Element(P + "txBody"));
            Fill = slide.Fill(properties, style);
            Line = slide.Line(properties, style);
            XElement shadow = properties == null ? null : properties.Elements(A + "effectLst").Elements(A + "outerShdw").FirstOrDefault();
            Shadow = new ShadowPart
            {
                Visible = Ooxml.State(shadow != null),
                Type = shadow != null ? MsoShadowType.msoShadow21 : default(MsoShadowType),
                Size = (float)(Ooxml.Number(shadow, "sx", 100000) / 1000),
            };
            // This is always none here; PowerPoint reports the shape's reflection effect.
            Reflection = new ReflectionPart { Type = MsoReflectionType.msoReflectionTypeNone };
            XElement firstParagraph = element.Descendants(A + "pPr").FirstOrDefault();
            string alignment = firstParagraph == null ? null : (string)firstParagraph.Attribute("algn");
            TextEffect = new TextEffectPart
            {
                Alignment = alignment == "ctr" ? MsoTextEffectAlignment.msoTextEffectAlignmentCentered
                    : alignment == "r" ? MsoTextEffectAlignment.msoTextEffectAlignmentRight : MsoTextEffectAlignment.msoTextEffectAlignmentLeft,
            };
            ActionSettings = slide.Actions(common);
            // Only the adjust values written in the file are listed here; PowerPoint lists every
            // adjustment of the preset, with defaults for the rest.
            Adjustments = new AdjustmentList(preset == null ? new List<float>()
                : preset.Descendants(A + "gd").Select(g => (float)(double.Parse(((string)g.Attribute("fmla")).Substring(4), CultureInfo.InvariantCulture) / 100000)).ToList());

            NodeList nodes = new NodeList();
            XElement path = custom == null ? null : custom.Descendants(A + "path").FirstOrDefault();
            if (path != null)
            {
                double pathWidth = Ooxml.Number(path, "w", Ooxml.Number(extent, "cx")), pathHeight = Ooxml.Number(path, "h", Ooxml.Number(extent, "cy"));
                foreach (XElement step in path.Elements())
                {
                    MsoSegmentType segment = step.Name.LocalName == "cubicBezTo" ? MsoSegmentType.msoSegmentCurve : MsoSegmentType.msoSegmentLine;
                    foreach (XElement point in step.Elements(A + "pt"))
                    {
                        nodes.Items.Add(new NodePart(Left + (float)(Ooxml.Number(point, "x") * Width / pathWidth),
                            Top + (float)(Ooxml.Number(point, "y") * Height / pathHeight), segment));
                    }
                }
            }
            Nodes = nodes;

            ShapeList members = new ShapeList();
            if (kind == "grpSp")
            {
                XElement childOffset = frame.Element(A + "chOff"), childExtent = frame.Element(A + "chExt");
                double scaleX = t[0] * Ooxml.Number(extent, "cx") / Ooxml.Number(childExtent, "cx", 1);
                double scaleY = t[1] * Ooxml.Number(extent, "cy") / Ooxml.Number(childExtent, "cy", 1);
                members.Read(slide, element, new double[] { scaleX, scaleY,
                    Ooxml.Number(offset, "x") * t[0] + t[2] - Ooxml.Number(childOffset, "x") * scaleX,
                    Ooxml.Number(offset, "y") * t[1] + t[3] - Ooxml.Number(childOffset, "y") * scaleY });
            }
            // A shape that is not a group gets an empty list here; PowerPoint throws when
            // GroupItems is read on it.
            GroupItems = members;
        }

        public int Id { get; private set; }
        public string Name { get; set; }
        public float Top { get; private set; }
        public float Left { get; private set; }
        public float Width { get; private set; }
        public float Height { get; private set; }
        public float Rotation { get; set; }
        public MsoShapeType Type { get; private set; }
        public MsoAutoShapeType AutoShapeType { get; private set; }
        public MsoTriState HasTextFrame { get; private set; }
        public MsoTriState Visible { get; private set; }
        public MsoTriState HorizontalFlip { get; private set; }
        public MsoTriState VerticalFlip { get; private set; }
        public TextFrame TextFrame { get; private set; }
        public FillFormat Fill { get; private set; }
        public LineFormat Line { get; private set; }
        public ShadowFormat Shadow { get; private set; }
        public ReflectionFormat Reflection { get; private set; }
        public TextEffectFormat TextEffect { get; private set; }
        public ShapeNodes Nodes { get; private set; }
        public GroupShapes GroupItems { get; private set; }
        public PpMediaType MediaType { get; private set; }
        public ActionSettings ActionSettings { get; private set; }
        public Adjustments Adjustments { get; private set; }

        public void Delete()
        {
            Owner.Items.Remove(this);
        }

        /// <summary>
        /// The same shape (same id and formats) on another slide.
        /// </summary>
        internal ShapePart CopyTo(ShapeList owner)
        {
            // This is a shallow copy, so the text frame, fill, line and nodes are shared with the
            // original. DeleteText on either slide's shape empties both, whereas PowerPoint's
            // duplicated shapes are independent.
            ShapePart copy = (ShapePart)MemberwiseClone();
            copy.Owner = owner;
            return copy;
        }

        internal static Color ToColor(int rgb)
        {
            return System.Drawing.Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
        }

        /// <summary>
        /// Fills the shape's box (an ellipse for ovals) on a slide image.
        /// </summary>
        internal void Draw(Graphics graphics)
        {
            if (Fill.Visible != MsoTriState.msoTrue)
                return;
            using (SolidBrush brush = new SolidBrush(ToColor(Fill.ForeColor.RGB)))
            {
                if (AutoShapeType == MsoAutoShapeType.msoShapeOval)
                    graphics.FillEllipse(brush, Left, Top, Width, Height);
                else
                    graphics.FillRectangle(brush, Left, Top, Width, Height);
            }
        }

        /// <summary>
        /// Writes an enhanced metafile of the shape at 96 dpi: header, a brush of the fill colour
        /// (hollow when the fill is hidden), the shape's box (an ellipse for ovals), end of file.
        /// </summary>
        public void Export(string PathName, PpShapeFormat Filter, int ScaleWidth, int ScaleHeight, PpExportMode ExportMode)
        {
            // Filter, ScaleWidth, ScaleHeight and ExportMode are ignored; PowerPoint writes the
            // format that Filter names.
            int right = (int)(Width * 96 / 72), bottom = (int)(Height * 96 / 72);
            int[] records =
            {
                1, 88, 0, 0, right, bottom, 0, 0, (int)(Width * 2540 / 72), (int)(Height * 2540 / 72),
                0x464D4520, 0x10000, 168, 5, 2, 0, 0, 0, 1024, 768, 271, 203,
                39, 24, 1, Fill.Visible == MsoTriState.msoTrue ? 0 : 1, Fill.ForeColor.RGB, 0,
                37, 12, 1,
                AutoShapeType == MsoAutoShapeType.msoShapeOval ? 42 : 43, 24, 0, 0, right, bottom,
                14, 20, 0, 16, 20,
            };
            using (BinaryWriter writer = new BinaryWriter(File.Create(PathName)))
            {
                foreach (int value in records)
                {
                    writer.Write(value);
                }
            }
        }
    }

    class ColorPart : ColorFormat
    {
        public int RGB { get; set; }
    }

    class FillPart : FillFormat
    {
        public MsoTriState Visible { get; set; }
        public ColorFormat ForeColor { get; set; }
        public float Transparency { get; set; }
        public MsoFillType Type { get; set; }
    }

    class LinePart : LineFormat
    {
        public MsoTriState Visible { get; set; }
        public ColorFormat ForeColor { get; set; }
        public float Transparency { get; set; }
        public float Weight { get; set; }
        public MsoLineDashStyle DashStyle { get; set; }
        public MsoArrowheadStyle BeginArrowheadStyle { get; set; }
        public MsoArrowheadStyle EndArrowheadStyle { get; set; }
    }

    class ShadowPart : ShadowFormat
    {
        public MsoTriState Visible { get; set; }
        public MsoShadowType Type { get; set; }
        public float Size { get; set; }
    }

    class ReflectionPart : ReflectionFormat
    {
        public MsoReflectionType Type { get; set; }
        public float Size { get; set; }
    }

    class TextEffectPart : TextEffectFormat
    {
        public MsoTextEffectAlignment Alignment { get; set; }
    }

    class AdjustmentList : Adjustments
    {
        readonly List<float> values;

        public AdjustmentList(List<float> values)
        {
            this.values = values;
        }

        public float this[int Index] { get { return values[Index - 1]; } set { values[Index - 1] = value; } }
        public int Count { get { return values.Count; } }
    }

    class NodeList : ShapeNodes
    {
        internal readonly List<NodePart> Items = new List<NodePart>();

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    class NodePart : ShapeNode
    {
        public NodePart(float x, float y, MsoSegmentType segment)
        {
            float[,] points = (float[,])Array.CreateInstance(typeof(float), new[] { 1, 2 }, new[] { 1, 1 });
            points[1, 1] = x;
            points[1, 2] = y;
            Points = points;
            SegmentType = segment;
        }

        /// <summary>
        /// A one-based [1..1, 1..2] array holding x and y in points, as PowerPoint gives it.
        /// </summary>
        public object Points { get; private set; }
        public MsoSegmentType SegmentType { get; private set; }
    }

    class ActionList : ActionSettings
    {
        readonly ActionPart[] actions;

        public ActionList(params ActionPart[] actions)
        {
            this.actions = actions;
        }

        public IEnumerator GetEnumerator()
        {
            return actions.GetEnumerator();
        }
    }

    class ActionPart : ActionSetting, Hyperlink
    {
        public PpActionType Action { get; set; }
        public Hyperlink Hyperlink { get { return this; } }
        public SoundEffect SoundEffect { get; set; }
        public string Address { get; set; }
        public string SubAddress { get; set; }
    }

    class SoundPart : SoundEffect
    {
        public string Name { get; set; }
        public PpSoundEffectType Type { get; set; }
    }

    class TextFramePart : TextFrame
    {
        readonly SlidePart slide;
        readonly XElement body;

        public TextFramePart(SlidePart slide, XElement body)
        {
            this.slide = slide;
            this.body = body ?? new XElement(Ooxml.P + "txBody");
        }

        public MsoTriState HasText { get { return Ooxml.State(body.Descendants(Ooxml.A + "t").Any(t => t.Value.Length > 0)); } }
        public TextRange TextRange { get { return new TextPart(slide, body, body.Elements(Ooxml.A + "p")); } }

        public PpAutoSize AutoSize
        {
            get { return body.Descendants(Ooxml.A + "spAutoFit").Any() ? PpAutoSize.ppAutoSizeShapeToFitText : PpAutoSize.ppAutoSizeNone; }
        }

        public void DeleteText()
        {
            body.Descendants(Ooxml.A + "t").Remove();
        }
    }

    /// <summary>
    /// A text body, a paragraph or a run; it answers for its own font, paragraph format and bullet.
    /// </summary>
    class TextPart : TextRange, PpFont, ParagraphFormat, BulletFormat
    {
        static readonly XNamespace A = Ooxml.A;
        readonly SlidePart slide;
        readonly XElement element;
        readonly IEnumerable<XElement> items;
        readonly XElement font;

        public TextPart(SlidePart slide, XElement element, IEnumerable<XElement> items)
        {
            this.slide = slide;
            this.element = element;
            this.items = items;
            font = element.Descendants(A + "rPr").FirstOrDefault();
            XElement paragraph = element.AncestorsAndSelf(A + "p").FirstOrDefault() ?? element.Element(A + "p");
            XElement format = paragraph == null ? null : paragraph.Element(A + "pPr");
            IndentLevel = (int)Ooxml.Number(format, "lvl") + 1;
            Type = format == null ? PpBulletType.ppBulletNone : format.Element(A + "buChar") != null ? PpBulletType.ppBulletUnnumbered
                : format.Element(A + "buAutoNum") != null ? PpBulletType.ppBulletNumbered : PpBulletType.ppBulletNone;
            Visible = Ooxml.State(Type != PpBulletType.ppBulletNone);
        }

        static IEnumerable<XElement> RunsOf(XElement element)
        {
            return element.Descendants().Where(r => r.Name == A + "r" || r.Name == A + "fld");
        }

        public IEnumerator GetEnumerator()
        {
            return items.Select(item => new TextPart(slide, item, RunsOf(item))).GetEnumerator();
        }

        /// <summary>
        /// All the runs of this range, whatever the arguments.
        /// </summary>
        public TextRange Runs(int Start, int Length)
        {
            // PowerPoint returns only Length runs from run Start, or all runs for the defaults of
            // -1.
            return new TextPart(slide, element, RunsOf(element));
        }

        public PpFont Font { get { return this; } }
        public ParagraphFormat ParagraphFormat { get { return this; } }
        public BulletFormat Bullet { get { return this; } }
        public string Text { get { return string.Concat(element.DescendantsAndSelf(A + "t").Select(t => t.Value)); } }
        public int IndentLevel { get; private set; }
        public ActionSettings ActionSettings { get { return slide.Actions(element); } }
        public MsoTriState Visible { get; set; }
        public PpBulletType Type { get; set; }

        public string Name
        {
            get
            {
                XElement latin = font == null ? null : font.Element(A + "latin");
                string typeface = latin == null ? "+mn-lt" : (string)latin.Attribute("typeface");
                return typeface.StartsWith("+mj") ? slide.Presentation.MajorFont : typeface.StartsWith("+mn") ? slide.Presentation.MinorFont : typeface;
            }
        }

        public MsoTriState Bold { get { return Ooxml.Flag(font, "b"); } }
        public MsoTriState Italic { get { return Ooxml.Flag(font, "i"); } }
        public MsoTriState Underline { get { return Ooxml.State(font != null && ((string)font.Attribute("u") ?? "none") != "none"); } }
        public MsoTriState Superscript { get { return Ooxml.State(Ooxml.Number(font, "baseline") > 0); } }
        public MsoTriState Subscript { get { return Ooxml.State(Ooxml.Number(font, "baseline") < 0); } }
        public MsoTriState Shadow { get { return Ooxml.State(font != null && font.Descendants(A + "outerShdw").Any()); } }
        public MsoTriState Emboss { get { return MsoTriState.msoFalse; } }
        /// <summary>
        /// Text without sz reads 18 pt here; PowerPoint inherits the size from the placeholder,
        /// layout and master styles.
        /// </summary>
        public float Size { get { return (float)(Ooxml.Number(font, "sz", 1800) / 100); } }

        public ColorFormat Color
        {
            get
            {
                XElement fill = font == null ? null : font.Element(A + "solidFill");
                float transparency;
                return new ColorPart { RGB = slide.Presentation.Color(fill == null ? null : fill.Elements().FirstOrDefault(), out transparency) };
            }
        }
    }
}
