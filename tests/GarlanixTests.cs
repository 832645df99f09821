using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// The collection attribute stops xUnit running these tests in parallel with each other,
        /// because they show forms and read screen pixels. At 900 pixels wide every formatting
        /// button is displayed, and the narrow-row test returns to this width to check that.
        /// </summary>
        readonly Form form = new Form { ClientSize = new Size(900, 400) };
        readonly MathMLControl.MathMLControl control = new MathMLControl.MathMLControl
        {
            Dock = DockStyle.Fill, MC_Toolbar = MathMLControl.enum_Toolbar.complete, MC_ShowInfoBox = true
        };
        readonly ToolBarContainer strip;

        public GarlanixTests()
        {
            form.Controls.Add(control);
            // Showing the form and pumping messages creates the handles and runs layout first.
            // Single() throws if the control hosts no ToolBarContainer or more than one.
            form.Show();
            Application.DoEvents();
            strip = control.Controls.OfType<ToolBarContainer>().Single();
        }

        public void Dispose() => form.Dispose();

        // Mouse input as Windows Forms hands it to a control.
        static void Mouse(Control control, string what, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // The protected On<event> handler that takes MouseEventArgs is invoked directly, so no
            // real pointer is needed. DoEvents then runs whatever the handler posted.
            control.GetType().GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
            Application.DoEvents();
        }

        static void Click(Control control)
        {
            Mouse(control, "MouseDown", control.Width / 2, control.Height / 2);
            Mouse(control, "MouseUp", control.Width / 2, control.Height / 2);
        }

        // What the control receives: each toolbar's ButtonClick as toolbar name, action and params.
        List<string> Received()
        {
            var received = new List<string>();
            var dropDowns = strip.GetDropDownToolBars();
            // The handlers go on the drop-down bars too, because a drop-down button's click is
            // raised by its own bar (TB_Matrix), not by the bar that holds the drop-down. Call
            // this before clicking, since earlier clicks are not recorded.
            foreach (var toolbar in Enumerable.Range(0, strip.ToolBars.Count).Select(i => strip.ToolBars[i])
                .Concat(Enumerable.Range(0, dropDowns.Count).Select(i => dropDowns[i])))
                toolbar.ButtonClick += (sender, e) =>
                {
                    var command = (MathMLControl_Command)e.Item.Command;
                    received.Add(((ToolBar)sender).Name + " " + command.Action + string.Concat(
                        Enumerable.Range(0, command.Params.Count).Select(i => " " + command.Params[i].Name + "=" + command.Params[i].Value)));
                };
            return received;
        }

        ButtonItem Button(string toolbar, string name) => strip.FindToolbar(toolbar).Buttons[name];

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

        [Fact]
        public void ButtonClickReachesTheControlWithItsCommand()
        {
            var received = Received();
            Click(Button("TB_Templates", "TB_Templates_Fraction"));
            Click(Button("TB_Symbols", "TB_Symbols_plusmn"));
            Assert.Equal(new[] { "TB_Templates Template_Fraction", "TB_Symbols Symbol_Operator Entity=plusmn" }, received);
        }

        [Fact]
        public void FontSizeChoiceReachesTheControl()
        {
            var received = Received();
            var combo = (ComboBoxItem)Button("TB_Formatting", "TB_Formatting_FontSize");
            var box = combo.Controls.OfType<FlatComboBox>().Single();
            Assert.Equal("100", combo.SelectedValue);
            box.SelectedItem = "150";
            // Windows Forms raises SelectionChangeCommitted only for a user's choice, not when
            // SelectedItem is set in code, so it is raised here by reflection.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "TB_Formatting Format_FontSize SelectedValue=150" }, received);
        }

        [Fact]
        public void DropDownToolbarOpensAndItsButtonsReachTheControl()
        {
            var received = Received();
            var matrix = (DropDownButton)Button("TB_Templates", "TB_Templates_Matrix");
            control.Focus();
            Mouse(matrix, "MouseDown", 4, 4);
            var panel = form.Controls.OfType<DropDownContainer>().Single();
            // The panel's top, in form coordinates, must lie at or below the bottom of the matrix
            // button, with 2 pixels of slack.
            Assert.True(panel.Visible && panel.Top >= matrix.PointToScreen(Point.Empty).Y - form.PointToScreen(Point.Empty).Y + matrix.Height - 2);
            Assert.Same(matrix.DropDownBar, panel.HostedControl);
            Assert.True(matrix.DropDownBar.Visible && matrix.DropDownBar.Buttons[0].Width > 0);
            Application.DoEvents();
            // This reads what is actually painted on the screen, so the form must be on a visible,
            // uncovered desktop. The DoEvents before it lets the bar paint.
            using (var pixel = new Bitmap(1, 1))
            {
                using (var g = Graphics.FromImage(pixel))
                    g.CopyFromScreen(matrix.DropDownBar.PointToScreen(new Point(3, 3)), Point.Empty, new Size(1, 1));
                Assert.Equal(strip.Renderer.ColorTable.ButtonSelectedGradientMiddle.ToArgb(), pixel.GetPixel(0, 0).ToArgb());
            }
            Click(matrix.DropDownBar.Buttons["TB_Matrix_22"]);
            Assert.Equal(new[] { "TB_Matrix Template_Matrix_22" }, received);
            // Choosing an entry closes the drop-down, which removes its container from the form.
            Assert.Empty(form.Controls.OfType<DropDownContainer>());
        }

        [Fact]
        public void ContextMenuEntryHidesAndShowsItsToolbar()
        {
            // The menu itself is modal under Mono; its entries are built and handled as _MouseDown does.
            ToolBar file = strip.FindToolbar("TB_File"), formatting = strip.FindToolbar("TB_Formatting"), templates = strip.FindToolbar("TB_Templates");
            // TB_File and TB_Formatting share the first row. Once both are hidden, TB_Templates
            // moves up to top 0 and the strip gets shorter.
            int height = strip.Height;
            ToggleFromMenu(file);
            ToggleFromMenu(formatting);
            Assert.False(file.Visible || file.InnerVisible || formatting.InnerVisible);
            Assert.Equal(0, templates.Top);
            Assert.True(strip.Height < height);
            ToggleFromMenu(file);
            Assert.True(file.Visible && file.InnerVisible);
            Assert.Equal(file.Height, templates.Top);
        }

        void ToggleFromMenu(ToolBar toolbar)
        {
            // This builds the entry as the context menu does: Checked is the toolbar's current
            // visibility and Tag is the toolbar, so each call toggles it.
            var item = new RichMenuItem(strip.Renderer) { Text = toolbar.Title, Checked = toolbar.Visible, Tag = toolbar };
            typeof(ToolBarContainer).GetMethod("ContextMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strip, new object[] { item, EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void RuntimeLayoutSavedThenLoadedGivesTheSameLayout()
        {
            ToolBar bigOperators = strip.FindToolbar("TB_BigOperators");
            Mouse(bigOperators, "MouseDown", 3, 5);
            Mouse(bigOperators, "MouseMove", 600 - bigOperators.Left, 5 - bigOperators.Top);
            Mouse(bigOperators, "MouseUp", 3, 5);
            Assert.Equal(0, bigOperators.DockLine);
            ToggleFromMenu(strip.FindToolbar("TB_Symbols"));
            Button("TB_File", "TB_File_Paste").Visible = false;

            string layout = control.MC_ToolBarRuntimeLayout_Save();
            // The second instance has its own form and strip, so the saved string is the only
            // thing carried over. Using disposes that form.
            using (var other = new GarlanixTests())
            {
                other.control.MC_ToolBarRuntimeLayout_Load(layout);
                Assert.Equal(Describe(strip), Describe(other.strip));
            }
        }

        /// <summary>
        /// Toolbars are sorted by name so that their order in ToolBars does not matter. Each button
        /// adds + when visible and - when hidden.
        /// </summary>
        static string Describe(ToolBarContainer strip) => string.Join("\n", Enumerable.Range(0, strip.ToolBars.Count).Select(i => strip.ToolBars[i])
            .OrderBy(t => t.Name).Select(t => t.Name + " " + t.Visible + " " + t.DockLine + " " + t.DockOffset + " " + t.Location
                + string.Concat(Enumerable.Range(0, t.Buttons.Count).Select(j => t.Buttons[j].Visible ? "+" : "-"))));

        [Fact]
        public void NarrowRowShrinksItsToolbarsAndHidesButtonsThatDoNotFit()
        {
            // At 420 pixels TB_File and TB_Formatting no longer fit on one row at full width.
            form.ClientSize = new Size(420, 400);
            Application.DoEvents();
            ToolBar file = strip.FindToolbar("TB_File"), formatting = strip.FindToolbar("TB_Formatting");
            Assert.True(formatting.Right <= strip.Width && file.Right <= formatting.Left);
            Assert.True(file.Width < file.MaxWidth && formatting.Width < formatting.MaxWidth);
            var hidden = Enumerable.Range(0, formatting.Buttons.Count).Select(i => formatting.Buttons[i]).Where(b => !b.Displayed).ToList();
            Assert.NotEmpty(hidden);
            Assert.All(hidden, b => Assert.False(b.InnerVisible));

            form.ClientSize = new Size(900, 400);
            Application.DoEvents();
            Assert.All(Enumerable.Range(0, formatting.Buttons.Count), i => Assert.True(formatting.Buttons[i].Displayed));
        }

        [Fact]
        public void AddOrRemoveButtonsListUnticksAButtonToHideIt()
        {
            ToolBar file = strip.FindToolbar("TB_File");
            // A null sender is passed here. The list opens as a ContextMenuS form, so it is found
            // through Application.OpenForms and has to be closed at the end.
            typeof(ToolBar).GetMethod("Add_Remove_Buttons_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(file, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
            var menu = Application.OpenForms.OfType<Garlanix.Menu.ContextMenuS>().Single();
            var items = menu.Controls.OfType<Garlanix.Menu.MenuItemS>().ToList();
            Assert.Equal(8, items.Count);
            var paste = items.Single(i => i.Text == "Paste");
            int right = file.Right;
            // Releasing the mouse on an entry toggles that button. Paste starts out ticked, so
            // this hides it and shortens the toolbar.
            Mouse(paste, "MouseUp", 5, 5);
            Assert.False(Button("TB_File", "TB_File_Paste").Visible || Button("TB_File", "TB_File_Paste").InnerVisible);
            Assert.True(file.Right < right);
            menu.Close();
        }

        [Theory]
        [InlineData(new[] { 30, 10 }, 20, new[] { 15, 5 })]
        [InlineData(new[] { 30, 10 }, 100, new[] { 30, 10 })]
        [InlineData(new[] { 10, 10, 10 }, 10, new[] { 4, 3, 3 })]
        [InlineData(new[] { 0, 10 }, 0, new[] { 0, 0 })]
        public void OverflowIsSharedInProportionToFreeWidth(int[] freeWidth, int overTheEdge, int[] slices)
        {
            // The overflow is split in proportion to each bar's free width and capped by it. For
            // example, {30,10} with 20 over gives 20·30/40 = 15 and 20·10/40 = 5. With 100 over,
            // each bar gives up at most its own 30 and 10. For {10,10,10} with 10 over, the 10/3
            // split leaves 1 over, which goes to the first bar: 4, 3, 3.
            Assert.Equal(slices, (int[])typeof(ToolBarContainer).GetMethod("CalcWidthDelta", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(strip, new object[] { freeWidth, overTheEdge }));
        }

        [Fact]
        public void ColourPickReachesTheControlAndTintsTheIcon()
        {
            var received = Received();
            var picker = (ColorPickerButton)Button("TB_Formatting", "TB_Formatting_Color");
            control.Focus();
            Application.DoEvents();
            // The press lands 3 pixels from the right edge, where this test expects the palette to
            // open.
            Mouse(picker, "MouseDown", picker.Width - 3, picker.Height / 2);
            var palette = form.Controls.OfType<DropDownContainer>().Single();
            Assert.True(palette.Visible);
            var red = palette.Controls.OfType<Garlanix.ToolbarLib.ColorPicker.ColorPicker>().Single().Controls
                .OfType<Garlanix.ToolbarLib.ColorPicker.PanelButton>().Single(b => b.IconColor.ToArgb() == Color.Red.ToArgb());
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(red, new object[] { EventArgs.Empty });
            Application.DoEvents();
            // 255;255;0;0 is the alpha, red, green and blue of Color.Red.
            Assert.Equal(new[] { "TB_Formatting Format_Color Color=255;255;0;0" }, received);
            Assert.Empty(form.Controls.OfType<DropDownContainer>());
            // The pixel at (8,14) of the button's image is expected to take the picked colour.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)picker.ToolBar.ImageList.Images[picker.ImageIndex]).GetPixel(8, 14).ToArgb());
        }
    }
}
