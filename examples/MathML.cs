using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garlanix.ToolbarLib;
using Garlanix.Shared.UI.MathMLControl;

namespace Examples
{
    // Part 003: a window hosting the MathML control with its complete toolbar set and info box,
    // logging each toolbar action the control receives and the document (MC_getXML) after it.
    // --screenshot file.png [button...] clicks the named buttons, saves the document as file.mml (MC_save),
    // exports it as file.formula.png (MC_export2Image), saves the window and exits.
    static class MathML
    {
        public static int Run(string[] args)
        {
            // Screenshot mode needs "--screenshot" first and a file name second. The arguments
            // from index 2 onward are button names to click.
            string screenshot = args.Length > 1 && args[0] == "--screenshot" ? args[1] : null;
            var form = new Form { Text = "MathML control", ClientSize = new Size(900, 520) };
            var control = new MathMLControl.MathMLControl
            {
                Dock = DockStyle.Fill, MC_Toolbar = MathMLControl.enum_Toolbar.complete, MC_ShowInfoBox = true
            };
            var log = new ListBox { Dock = DockStyle.Bottom, Height = 150 };
            form.Controls.Add(control);
            form.Controls.Add(log);
            // Runs once, after the window is first displayed. Single() throws unless the control
            // holds exactly one ToolBarContainer.
            form.Shown += (s, e) =>
            {
                var strip = control.Controls.OfType<ToolBarContainer>().Single();
                var toolbars = Enumerable.Range(0, strip.ToolBars.Count).Select(i => strip.ToolBars[i]).ToList();
                var dropDowns = strip.GetDropDownToolBars();
                // The drop-down toolbars are included, so their clicks are logged too and their
                // buttons can be named on the command line.
                toolbars.AddRange(Enumerable.Range(0, dropDowns.Count).Select(i => dropDowns[i]));
                // The document is read with MC_getXML inside each click handler, so the log shows
                // it right after that action.
                foreach (var toolbar in toolbars)
                    toolbar.ButtonClick += (sender, click) => Log(log, ((Garlanix.ToolbarLib.ToolBar)sender).Name,
                        (MathMLControl_Command)click.Item.Command, control.MC_getXML(true));
                control.Focus();
                if (screenshot != null)
                {
                    // Two ticks are used. The first clicks the buttons and saves, the second
                    // captures and closes. This gives the window 500 ms to repaint after the
                    // clicks before the capture.
                    var timer = new Timer { Interval = 500 };
                    bool clicked = false;
                    timer.Tick += (t, te) =>
                    {
                        // The clicked flag makes the clicks and saves run only on the first tick.
                        if (!clicked)
                        {
                            clicked = true;
                            // Each name is clicked on the first toolbar whose Buttons[name] is not
                            // null. First() throws when no toolbar has it.
                            foreach (string name in args.Skip(2))
                                toolbars.Select(toolbar => toolbar.Buttons[name]).First(button => button != null).FIRE_Activate();
                            // For example, "out.png" gives "out.mml" here and "out.formula.png" on
                            // the next line.
                            Console.WriteLine("save " + control.MC_save(System.IO.Path.ChangeExtension(screenshot, ".mml")));
                            control.MC_export2Image(24, 96).Save(System.IO.Path.ChangeExtension(screenshot, ".formula.png"));
                            return;
                        }
                        timer.Stop();
                        Save(form, screenshot);
                        form.Close();
                    };
                    timer.Start();
                }
            };
            Application.Run(form);
            return 0;
        }

        static void Log(ListBox log, string toolbar, MathMLControl_Command command, string document)
        {
            string line = toolbar + ": " + command.Action + string.Concat(Enumerable.Range(0, command.Params.Count)
                .Select(i => " " + command.Params[i].Name + "=" + command.Params[i].Value)) + " -> " + document;
            Console.WriteLine(line);
            log.Items.Add(line);
            // Scrolls the list so the newest line stays in view.
            log.TopIndex = log.Items.Count - 1;
        }

        static void Save(Form form, string file)
        {
            // CopyFromScreen copies whatever is on screen over the client area, so the window must
            // be visible and uncovered at that moment.
            using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
            {
                using (var g = Graphics.FromImage(bitmap))
                    g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, form.ClientSize);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            Console.WriteLine("saved " + file);
        }
    }
}
