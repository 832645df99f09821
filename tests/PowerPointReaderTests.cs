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
        static readonly string Deck = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "SampleDeck");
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
            using (var zip = new ZipFile())
            {
                zip.AddDirectory(Deck);
                for (int i = 0; i < partOldNew.Length; i += 3)
                {
                    string part = File.ReadAllText(Path.Combine(Deck, partOldNew[i]));
                    Assert.Contains(partOldNew[i + 1], part);
                    zip.UpdateEntry(partOldNew[i], part.Replace(partOldNew[i + 1], partOldNew[i + 2]));
                }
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
            using (ZipFile zip = ZipFile.Read(ink))
            {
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
            return XElement.Parse(Encoding.UTF8.GetString(ink["objects.xml"]).TrimStart('\uFEFF'));
        }

        static string Attributes(XElement e, params string[] names)
        {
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
    }
}
