using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garlanix.ToolbarLib;
using MathMLControl;
using Xunit;

namespace Tests
{
    // Part 003: the MathML control's editing jobs, through the control as a form hosts it, with the editor engine it
    // loads from its resource MathMLControl.a (the stand-in in stubs/MathMLEngine).
    // Shares a collection with GarlanixTests, since one test here takes the engine away from new controls for a moment.
    [Collection("MathMLControl")]
    public class MathMLEngineTests : IDisposable
    {
        const string NS = " xmlns=\"http://www.w3.org/1998/Math/MathML\"";
        /// <summary>
        /// Shown with Show and pumped with DoEvents, so the control builds its child controls
        /// before the toolbar container is looked up.
        /// </summary>
        readonly Form form = new Form { ClientSize = new Size(900, 400) };
        readonly MathMLControl.MathMLControl control = new MathMLControl.MathMLControl
        {
            Dock = DockStyle.Fill, MC_Toolbar = enum_Toolbar.complete, MC_ShowInfoBox = true
        };
        readonly ToolBarContainer strip;
        /// <summary>
        /// The temp file already exists, empty. Dispose deletes it.
        /// </summary>
        readonly string file = Path.GetTempFileName();

        public MathMLEngineTests()
        {
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            // Single fails unless the control made exactly one toolbar container.
            strip = control.Controls.OfType<ToolBarContainer>().Single();
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(file);
        }

        /// <summary>
        /// Fires the button's action by toolbar and button name, as a click would.
        /// </summary>
        void Click(string toolbar, string button) => strip.FindToolbar(toolbar).Buttons[button].FIRE_Activate();

        [Fact]
        public void ToolbarClicksEditTheDocumentAndUndoRedoFollow()
        {
            bool? canUndo = null;
            control.MC_Event_OnCanUndoChanged += (s, e) => canUndo = e.CanUndo;
            Assert.True(control.MC_new());
            Click("TB_Templates", "TB_Templates_Fraction");
            Click("TB_Symbols", "TB_Symbols_le");
            // The fraction template leaves the caret in the numerator, so the symbol goes there.
            string edited = "<math><mfrac><mrow><mo>\u2264</mo></mrow><mrow /></mfrac></math>";
            Assert.Equal(edited, control.MC_getXML(true));
            Assert.True(canUndo);
            Assert.True(strip.FindToolbar("TB_File").Buttons["TB_File_Undo"].Enabled);

            Click("TB_File", "TB_File_Undo");
            Assert.Equal("<math><mfrac><mrow /><mrow /></mfrac></math>", control.MC_getXML(true));
            Click("TB_File", "TB_File_Redo");
            Assert.Equal(edited, control.MC_getXML(true));
            // Redo of the only undone step leaves nothing more to redo.
            Assert.False(control.MC_CanRedo);

            control.MC_command_SelectAll();
            control.MC_command_Cut();
            // Cutting everything leaves an empty math element, not an empty string.
            Assert.Equal("<math></math>", control.MC_getXML(true));
            control.MC_command_Paste();
            Assert.Equal(edited, control.MC_getXML(true));
        }

        [Fact]
        public void LoadedXmlComesBackWithItsEditsAndAsLaTeX()
        {
            Assert.True(control.MC_loadXML("<math" + NS + "><mi>x</mi><mo>=</mo><mn>1</mn></math>"));
            control.MC_insert_MathML_Template(enum_MathML_Templates.SquareRoot);
            control.MC_insert_Entity_Greek_Small(enum_Symbols_Greek_Small.alpha);
            // The square root template leaves the caret inside the root. The colour goes onto the
            // alpha just inserted, as mathcolor.
            control.MC_style_Color(Color.FromArgb(255, 0, 0));
            Assert.Equal("<math" + NS + "><mi>x</mi><mo>=</mo><mn>1</mn><msqrt><mi mathcolor=\"#FF0000\">\u03B1</mi></msqrt></math>",
                control.MC_getXML());
            Assert.Equal("x=1\\sqrt{\\alpha }", control.MC_GetLaTeX());

            // Zoom and font size change what is drawn: the caret grows with the text.
            int height = control.MC_Caret.Height;
            control.MC_ZoomIn();
            // Caret height stands in for the drawn size.
            Assert.True(control.MC_Caret.Height > height);
            control.MC_FontSize = 6;
            // Size 6 is smaller than the size in force at the start, even after the zoom-in.
            Assert.True(control.MC_Caret.Height < height);
        }

        [Fact]
        public void BadXmlIsRefusedWithAValidationErrorAndTheDocumentKept()
        {
            MC_ValidationErrorEventArgs error = null;
            control.MC_Event_OnValidationError += (s, e) => error = e;
            control.MC_loadXML("<math><mi>x</mi></math>");
            Assert.False(control.MC_loadXML("<math><mi>x</math>"));
            Assert.Equal(1, error.Line);
            Assert.False(control.MC_loadXML("<html/>"));
            // Neither refused load replaced the document loaded first.
            Assert.Equal("<math><mi>x</mi></math>", control.MC_getXML());
        }

        [Fact]
        public void SavedFileLoadsBackWithItsEntities()
        {
            string fileName = null;
            control.MC_Event_OnFileNameChanged += (s, e) => fileName = e.FileName;
            control.MC_loadXML("<math><mi>\u03C0</mi><mo>\u2260</mo><mn>3</mn></math>");
            Assert.True(control.MC_save(file));
            // By default, characters are written to the file as named entities.
            Assert.Equal("<math><mi>&pi;</mi><mo>&ne;</mo><mn>3</mn></math>", File.ReadAllText(file));
            Assert.Equal(file, fileName);
            Assert.False(control.MC_UnsavedChanges);

            control.MC_new(false);
            Assert.True(control.MC_load(file));
            Assert.Equal("<math><mi>\u03C0</mi><mo>\u2260</mo><mn>3</mn></math>", control.MC_getXML());

            control.MC_EntityHandling_File = enum_EntityHandling.NumericEntities;
            control.MC_save(file);
            // Numeric handling writes hex character references.
            Assert.Equal("<math><mi>&#x3C0;</mi><mo>&#x2260;</mo><mn>3</mn></math>", File.ReadAllText(file));
        }

        [Fact]
        public void ExportDrawsTheDocumentAndTheJpegCarriesIt()
        {
            control.MC_loadXML("<math><mi>x</mi></math>");
            int baseline = 0;
            Bitmap small = control.MC_export2Image(20, enum_ImageResolution._96dpi, ref baseline);
            // The baseline falls inside the image, not on an edge.
            Assert.InRange(baseline, 1, small.Height - 1);
            // At least one dark pixel shows that something was drawn.
            Assert.Contains(Enumerable.Range(0, small.Width).SelectMany(x => Enumerable.Range(0, small.Height)
                .Select(y => small.GetPixel(x, y))), p => p.R < 128);
            control.MC_loadXML("<math><mfrac><mi>x</mi><mn>2</mn></mfrac></math>");
            Assert.True(control.MC_export2Image(20, 96).Width > small.Width);
            Assert.True(control.MC_export2Image(40, 96).Width > control.MC_export2Image(20, 96).Width);

            Assert.True(control.MC_saveAsJPEG(file, 20, 96));
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(file).Take(2));
            control.MC_new(false);
            Assert.True(control.MC_loadFromJPEG(file));
            // The JPEG holds the MathML, so the document loads back from the image.
            Assert.Equal("<math><mfrac><mi>x</mi><mn>2</mn></mfrac></math>", control.MC_getXML());
        }

        [Fact]
        public void WithoutAnEngineTheControlKeepsItsToolbarsAndAnswersDefaults()
        {
            // No engine: the resource held no loadable assembly. Failed load: the assembly lacks the engine type.
            foreach (var engine in new[] { null, typeof(FactAttribute).Assembly })
            {
                // The engine is swapped only while the control is built, then restored so later
                // controls get the real one. The shared collection keeps other tests from building
                // a control meanwhile.
                var loaded = AS.Get().ASSEMBLY;
                AS.Get().ASSEMBLY = engine;
                var bare = new MathMLControl.MathMLControl { Dock = DockStyle.Fill, MC_Toolbar = enum_Toolbar.complete };
                AS.Get().ASSEMBLY = loaded;
                using (var host = new Form())
                {
                    host.Controls.Add(bare);
                    host.Show();
                    Application.DoEvents();
                    Assert.Single(bare.Controls.OfType<ToolBarContainer>());
                    Assert.False(bare.MC_loadXML("<math/>"));
                    Assert.Equal("", bare.MC_getXML());
                    Assert.False(bare.MC_save(file));
                    Assert.Null(bare.MC_export2Image(20, 96));
                    // Without an engine, the control answers 30 undo levels and a font size of −1.
                    Assert.Equal(30, bare.MC_MaxUndoLevel);
                    Assert.Equal(-1, bare.MC_rootNode_GetFontSize());
                }
            }
        }
    }
}
