using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Ionic.Zip;
using PowerPointReaderLibrary;
using PowerPointStandIn;
using Xunit;

namespace Tests
{
    // Converts the sample deck in data/SampleDeck (two slides: a text box with bold, italic and
    // underlined runs, a rectangle, an ellipse, an arrow, a picture; a freeform, a group, a triangle
    // going to the next slide, a star and a media object playing a sound) and its variants.
    public class PowerPointReaderTests : IDisposable
    {
        /// <summary>
        /// Resolved from the assembly's folder, so the sample deck is found whatever the working
        /// directory is.
        /// </summary>
        static readonly string Deck = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "SampleDeck");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test writes into its own folder.
        /// Dispose deletes that folder and everything in it.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "PowerPointReaderTests" + Path.GetRandomFileName());

        public PowerPointReaderTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // Writes the sample deck as a .pptx, with the given text replacements in its parts.
        string WriteDeck(params string[] partOldNew)
        {
            string pptx = Path.Combine(folder, "deck" + Path.GetRandomFileName() + ".pptx");
            var parts = new Dictionary<string, string>();
            // Arguments come in threes: part path, text to find, replacement. A count that is not
            // a multiple of three reads past the end of the array.
            for (int i = 0; i < partOldNew.Length; i += 3)
            {
                // When a part is named again, the edit starts from its already edited text, so
                // several edits to one part apply in order.
                string part = parts.ContainsKey(partOldNew[i]) ? parts[partOldNew[i]] : File.ReadAllText(Path.Combine(Deck, partOldNew[i]));
                // If the text to find is absent, the test fails here instead of quietly converting
                // the unchanged deck. Replace then changes every occurrence, not just the first.
                Assert.Contains(partOldNew[i + 1], part);
                parts[partOldNew[i]] = part.Replace(partOldNew[i + 1], partOldNew[i + 2]);
            }
            using (var zip = new ZipFile())
            {
                // The deck's folder becomes the package root. Edited parts then overwrite their
                // entries, which use the same forward-slash names.
                zip.AddDirectory(Deck);
                foreach (var part in parts)
                    zip.UpdateEntry(part.Key, part.Value);
                zip.Save(pptx);
            }
            return pptx;
        }

        // Converts and saves through PPReader with the stand-in host; returns the ink file's parts by name.
        Dictionary<string, byte[]> Convert(string pptx)
        {
            string ink = Path.Combine(folder, Path.GetRandomFileName() + ".ink");
            var reader = new PPReader(new PowerPointApplication());
            Assert.True(reader.ConvertPresentation(pptx));
            Assert.True(reader.SaveInkFile(ink));
            // Both steps must report success before the ink file is opened.
            reader.ExitCleanup();
            using (ZipFile zip = ZipFile.Read(ink))
            {
                // Every entry is copied out before the archive is disposed. Two entries with the
                // same name would throw here.
                return zip.ToDictionary(e => e.FileName, e =>
                {
                    var bytes = new MemoryStream();
                    e.Extract(bytes);
                    return bytes.ToArray();
                });
            }
        }

        static XElement Objects(Dictionary<string, byte[]> ink)
        {
            // The decoded text can start with a byte order mark, which XElement.Parse rejects as
            // content before the root.
            return XElement.Parse(Encoding.UTF8.GetString(ink["objects.xml"]).TrimStart('\uFEFF'));
        }

        static string Attributes(XElement e, params string[] names)
        {
            // A missing attribute shows as "NAME=" with nothing after it, so an absent value still
            // fails an equality check.
            return string.Join(" ", names.Select(n => n + "=" + (string)e.Attribute(n)));
        }

        [Fact]
        public void ConvertsDeckIntoInkFile()
        {
            var ink = Convert(WriteDeck());
            XElement[] pages = Objects(ink).Element("DOCUMENT").Elements("PAGE").ToArray();
            Assert.Equal(2, pages.Length);

            // Slide 1: white background, so a page fill and no background image.
            Assert.Equal("0xFFFFFFFF", (string)pages[0].Attribute("FILL"));
            XElement[] first = pages[0].Element("LAYER").Elements().ToArray();
            Assert.Equal(new[] { "TEXT", "RECTANGLE", "ELLIPSE", "LINE", "IMAGE" }, first.Select(e => e.Name.LocalName));
            Assert.Equal("X=50 Y=40 WIDTH=300 HEIGHT=50", Attributes(first[0], "X", "Y", "WIDTH", "HEIGHT"));
            // The RTF part is named after the TEXT object's FILE, without its extension, followed
            // by "[en_us].rtf".
            string rtf = Encoding.ASCII.GetString(ink[Path.GetFileNameWithoutExtension((string)first[0].Attribute("FILE")) + "[en_us].rtf"]);
            Assert.Contains(@"\b Bold", rtf);
            Assert.Contains(@"\i", rtf);
            Assert.Contains(@"\ul underlined", rtf);
            Assert.Equal("X=50 Y=120 WIDTH=200 HEIGHT=100 FILLCOLOR=0xFF4472C4 LINECOLOR=0xFF000000 LINEWIDTH=1",
                Attributes(first[1], "X", "Y", "WIDTH", "HEIGHT", "FILLCOLOR", "LINECOLOR", "LINEWIDTH"));
            Assert.Equal("X=300 Y=120 WIDTH=100 FILLCOLOR=0xFF70AD47 LINECOLOR=0x0", Attributes(first[2], "X", "Y", "WIDTH", "FILLCOLOR", "LINECOLOR"));
            Assert.Equal("X=50 Y=260 WIDTH=300 LINECAPS=0x2 LINEWIDTH=2", Attributes(first[3], "X", "Y", "WIDTH", "LINECAPS", "LINEWIDTH"));
            Assert.Equal("FILE=image1.png X=450 Y=120", Attributes(first[4], "FILE", "X", "Y"));
            Assert.True(ink.ContainsKey("image1.png"));

            // Slide 2: a coloured background becomes an image under the shapes.
            XElement[] second = pages[1].Element("LAYER").Elements().ToArray();
            Assert.Equal(new[] { "IMAGE", "INK", "GROUP", "POLYGON", "POLYGON", "MULTIMEDIA" }, second.Select(e => e.Name.LocalName));
            Assert.True(ink.ContainsKey((string)second[0].Attribute("FILE")));
            // Points are "x,y" pairs, each followed by a space, including the last one.
            Assert.Equal("100,400 150,450 200,420 ", (string)second[1].Attribute("POINTS"));
            Assert.Equal(new[] { "RECTANGLE X=400 Y=50 WIDTH=100", "ELLIPSE X=500 Y=50 WIDTH=100" },
                second[2].Elements().Select(e => e.Name.LocalName + " " + Attributes(e, "X", "Y", "WIDTH")));
            Assert.Equal("5,0 0,10 10,10 ", (string)second[3].Attribute("POINTS"));
            Assert.Equal(new[] { "HYPERLINK=page://next", "ONCLICK=HYPERLINK" }, Metadata(second[3]));
            Assert.Equal(new[] { "AUDIO=chime.wav", "ONCLICK=AUDIO" }, Metadata(second[4]));
            Assert.True(ink.ContainsKey("chime.wav"));
            Assert.Equal(new[] { "AUDIO=chime.wav", "ONCLICK=AUDIO" }, Metadata(second[5]));
            Assert.True(ink.ContainsKey((string)second[5].Attribute("FILE")));
        }

        static IEnumerable<string> Metadata(XElement e)
        {
            return e.Element("METADATA").Elements().Select(m => (string)m.Attribute("NAME") + "=" + m.Value);
        }

        static XElement[] Layer(XElement objects, int page)
        {
            return objects.Element("DOCUMENT").Elements("PAGE").ElementAt(page).Element("LAYER").Elements().ToArray();
        }

        [Fact]
        public void ShapeTypeFillAndVisibilityChooseTheInkObject()
        {
            var ink = Convert(WriteDeck(
                // a rectangle with neither fill nor line that holds text becomes TEXT
                "ppt/slides/slide1.xml", "<p:cNvSpPr txBox=\"1\"/>", "<p:cNvSpPr/>",
                // a gradient is drawn: the rectangle becomes an IMAGE rendered from the host's metafile
                "ppt/slides/slide1.xml", "<a:solidFill><a:srgbClr val=\"4472C4\"/></a:solidFill>",
                "<a:gradFill><a:gsLst><a:gs pos=\"0\"><a:srgbClr val=\"4472C4\"/></a:gs></a:gsLst></a:gradFill>",
                // a hidden ellipse is left out
                "ppt/slides/slide1.xml", "name=\"Oval 3\"", "name=\"Oval 3\" hidden=\"1\""));
            XElement[] first = Layer(Objects(ink), 0);
            // The hidden ellipse is gone. The gradient rectangle keeps its place and geometry but
            // is now an IMAGE.
            Assert.Equal(new[] { "TEXT", "IMAGE", "LINE", "IMAGE" }, first.Select(e => e.Name.LocalName));
            Assert.Equal("X=50 Y=120 WIDTH=200 HEIGHT=100", Attributes(first[1], "X", "Y", "WIDTH", "HEIGHT"));
            Assert.True(ink.ContainsKey((string)first[1].Attribute("FILE")));
        }

        [Fact]
        public void ClickActionsBecomeHyperlinksToPagesAndAddresses()
        {
            // rId5 and rId6 are added to slide 2's relationships by replacing the closing tag. The
            // triangle's next-slide jump becomes a jump to slide 1, and the star's sound action
            // becomes an external link.
            var ink = Convert(WriteDeck(
                "ppt/slides/_rels/slide2.xml.rels", "</Relationships>",
                "<Relationship Id=\"rId5\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/slide\" Target=\"slide1.xml\"/>" +
                "<Relationship Id=\"rId6\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/hyperlink\" Target=\"https://example.com/lesson\" TargetMode=\"External\"/></Relationships>",
                "ppt/slides/slide2.xml", "<a:hlinkClick r:id=\"\" action=\"ppaction://hlinkshowjump?jump=nextslide\"/>",
                "<a:hlinkClick r:id=\"rId5\" action=\"ppaction://hlinksldjump\"/>",
                "ppt/slides/slide2.xml", "<a:hlinkClick r:id=\"\" action=\"ppaction://noaction\"><a:snd r:embed=\"rId2\" name=\"chime.wav\"/></a:hlinkClick>",
                "<a:hlinkClick r:id=\"rId6\"/>"));
            XElement[] second = Layer(Objects(ink), 1);
            Assert.Equal(new[] { "HYPERLINK=page://0", "ONCLICK=HYPERLINK" }, Metadata(second[3]));
            Assert.Equal(new[] { "HYPERLINK=https://example.com/lesson", "ONCLICK=HYPERLINK" }, Metadata(second[4]));
        }

        [Fact]
        public void MissingMediaLeavesItsObjectOrFileOut()
        {
            var ink = Convert(WriteDeck(
                // a linked picture has no local file: it is left out
                "ppt/slides/slide1.xml", "<a:blip r:embed=\"rId2\"/>", "<a:blip r:link=\"rId2\"/>",
                // a sound linked outside the package: the media object is left out too
                "ppt/slides/_rels/slide2.xml.rels", "Id=\"rId3\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/audio\" Target=\"../media/chime.wav\"",
                "Id=\"rId3\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/audio\" Target=\"file:///missing/gone.wav\" TargetMode=\"External\""));
            XElement objects = Objects(ink);
            // Slide 1 now ends at the LINE, because the linked picture produces no IMAGE.
            Assert.Equal(new[] { "TEXT", "RECTANGLE", "ELLIPSE", "LINE" }, Layer(objects, 0).Select(e => e.Name.LocalName));
            Assert.DoesNotContain(Layer(objects, 1), e => e.Name.LocalName == "MULTIMEDIA");
        }

        [Fact]
        public void FileThatIsNotAPresentationGivesFalse()
        {
            string bad = Path.Combine(folder, "bad.pptx");
            File.WriteAllText(bad, "not a zip");
            var reader = new PPReader(new PowerPointApplication());
            // Both unreadable content and a missing path give false rather than throwing.
            Assert.False(reader.ConvertPresentation(bad));
            Assert.False(reader.ConvertPresentation(Path.Combine(folder, "missing.pptx")));
            // With no successful conversion, saving also gives false and leaves no file behind.
            Assert.False(reader.SaveInkFile(Path.Combine(folder, "bad.ink")));
            Assert.False(File.Exists(Path.Combine(folder, "bad.ink")));
        }

        [Fact]
        public void EnhancedMetafileParserDecodesTextRecords()
        {
            // EMR_EXTTEXTOUTW without its 8 byte record header: nChars at 36, offString (counted from
            // the record's start) at 40, the UTF-16 text after the 68 bytes of fields.
            var wide = new byte[74];
            BitConverter.GetBytes(3).CopyTo(wide, 36);
            // Worked numbers: "Hi!" is 3 UTF-16 characters, 6 bytes starting at 68, so the array
            // is 74 long. offString is 76, which is 68 plus the 8 header bytes left out of the
            // array.
            BitConverter.GetBytes(76).CopyTo(wide, 40);
            Encoding.Unicode.GetBytes("Hi!").CopyTo(wide, 68);
            EMREXTTEXTOUTW record;
            Assert.Equal("Hi!", EnhancedMetafileParser.GetWText(wide, out record));
            Assert.Equal(3, record.emrtext.nChars);

            // A small text record: the length at 4, the ASCII text from 8.
            byte[] narrow = { 0, 0, 0, 0, 5, 0, 0, 0, (byte)'H', (byte)'e', (byte)'l', (byte)'l', (byte)'o' };
            // The length 5 at offset 4 covers exactly the 5 bytes from offset 8 to the end of the
            // array.
            Assert.Equal("Hello", EnhancedMetafileParser.GetText(narrow));
        }

        [Fact]
        public void EndianSwapReversesTheBytesOfEachField()
        {
            Assert.Equal(0x44332211u, EndianSwap.SwapUInt32(0x11223344));
            // 0xFEFFFFFF reversed is 0xFFFFFFFE, which is -2 as a signed int.
            Assert.Equal(-2, EndianSwap.SwapInt32(unchecked((int)0xFEFFFFFF)));
            var text = new EMRTEXT { nChars = 1, offString = 0x100, rcl = new RECTL { left = 2, bottom = -1 }, ptlReference = new POINTL { y = 3 } };
            EMRTEXT swapped = EndianSwap.SwapEMRText(text);
            // Each field is swapped on its own: 1 becomes 0x01000000 and 0x100 becomes 0x00010000.
            // -1 has all bytes 0xFF, so it comes back unchanged.
            Assert.Equal(new[] { 0x01000000, 0x00010000, 0x02000000, -1, 0x03000000 },
                new[] { swapped.nChars, swapped.offString, swapped.rcl.left, swapped.rcl.bottom, swapped.ptlReference.y });
        }
    }
}
