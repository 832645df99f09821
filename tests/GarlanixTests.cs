using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garlanix.ToolbarLib;
using Garlanix.Shared.UI.MathMLControl;
using ToolBar = Garlanix.ToolbarLib.ToolBar;
using Xunit;

namespace Tests
{
    // Part 003: the MathML control with its toolbars, as a form hosts it (no editor engine needed).
    [Collection("MathMLControl")]
    public class GarlanixTests : IDisposable
    {
        readonly Form form = new Form { ClientSize = new Size(900, 400) };
        readonly MathMLControl.MathMLControl control = new MathMLControl.MathMLControl
        {
            Dock = DockStyle.Fill, MC_Toolbar = MathMLControl.enum_Toolbar.complete, MC_ShowInfoBox = true
        };
        readonly ToolBarContainer strip;

        public GarlanixTests()
        {
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            strip = control.Controls.OfType<ToolBarContainer>().Single();
        }

        public void Dispose() => form.Dispose();

        [Fact]
        public void ToolbarsAreBuiltFromTheMasterLayout()
        {
            Assert.Equal(new[] { "TB_BigOperators", "TB_File", "TB_Formatting", "TB_Symbols", "TB_Templates" },
                Enumerable.Range(0, strip.ToolBars.Count).Select(i => strip.ToolBars[i].Name).OrderBy(n => n));
            ToolBar file = strip.FindToolbar("TB_File");
            Assert.Equal(8, file.Buttons.Count);
            Assert.Equal(8, file.ImageList.Images.Count);
            Assert.True(file.Visible && file.Width > 8 * 16 && file.Location.Y == 0);
            Assert.True(strip.FindToolbar("TB_Templates").Location.Y >= file.Height);
            Assert.IsType<ComboBoxItem>(strip.FindToolbar("TB_Formatting").Buttons["TB_Formatting_FontSize"]);
            Assert.IsType<ColorPickerButton>(strip.FindToolbar("TB_Formatting").Buttons["TB_Formatting_Color"]);
            var matrix = (DropDownButton)strip.FindToolbar("TB_Templates").Buttons["TB_Templates_Matrix"];
            Assert.Same(strip.FindToolbar("TB_Matrix"), matrix.DropDownBar);
            Assert.Equal(6, matrix.DropDownBar.Buttons.Count);
        }
    }
}
