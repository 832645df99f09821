using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Interact.Windows.SystemLayer;

namespace Examples
{
    // Part 004: applies each RichEditControl job to a selection of a RichTextBox on a form, and prints what reads back.
    static class RichEdit
    {
        public static int Run(string[] args)
        {
            using (var form = new Form())
            using (var rtb = new RichTextBox { Dock = DockStyle.Fill, Text = "E = mc2 and H2O\tin a numbered list" })
            {
                form.Controls.Add(rtb);
                // Shown, with pending messages processed, so the box has its window before the
                // calls below act on it.
                form.Show();
                Application.DoEvents();

                // In "E = mc2 ...", index 6 is the 2.
                RichEditControl.SetSelection(rtb, 6, 1);
                Console.WriteLine("SetSelection(6, 1): the 2 of mc2");
                RichEditControl.SuperScript(rtb);
                Print("SuperScript", rtb);
                // Applied to the same selection after SuperScript, so the read-back shows how the
                // two interact.
                RichEditControl.SubScript(rtb);
                Print("SubScript", rtb);
                RichEditControl.NormalScript(rtb);
                Print("NormalScript", rtb);
                RichEditControl.SetSelectionHidden(rtb, true);
                Console.WriteLine("SetSelectionHidden(true): hidden " + RichEditControl.SelectionIsHidden(rtb));
                // Cleared again so the text is visible for the drawing at the end.
                RichEditControl.SetSelectionHidden(rtb, false);
                Console.WriteLine("SetSelectionHidden(false): hidden " + RichEditControl.SelectionIsHidden(rtb));

                RichEditControl.SetSelection(rtb, 0, -1);
                Console.WriteLine("SetSelection(0, -1): all the text");
                Run("SetFaceName(\"DejaVu Sans\")", () => RichEditControl.SetFaceName(rtb, "DejaVu Sans"));
                Run("SetFontSize(240)", () => RichEditControl.SetFontSize(rtb, 240));
                Run("SetBold(true)", () => RichEditControl.SetBold(rtb, true));
                Run("SetItalic(true)", () => RichEditControl.SetItalic(rtb, true));
                Run("SetUnderline(true)", () => RichEditControl.SetUnderline(rtb, true));
                Run("SetStyle(Bold | Underline)", () => RichEditControl.SetStyle(rtb, FontStyle.Bold | FontStyle.Underline));
                Run("SetSelectionLink(true)", () => RichEditControl.SetSelectionLink(rtb, true));
                Run("SetSelectionLink(false)", () => RichEditControl.SetSelectionLink(rtb, false));

                RichEditControl.SetBulletType(rtb, RichEditControl.QZ_RTB_BULLET_STYLE_NUMBER, 1);
                Console.WriteLine("SetBulletType(NUMBER, 1): bullet type " + RichEditControl.SelectionBulletType(rtb));
                Run("SetBulletIndent", () => RichEditControl.SetBulletIndent(rtb));
                // The read-back shows whether both positions were kept.
                RichEditControl.SetTabs(rtb, new List<int> { 720, 1440 });
                Console.WriteLine("SetTabs(720, 1440): tabs " + string.Join(", ", RichEditControl.GetTabs(rtb)));

                RichEditControl.SetScrollPos(rtb, new Point(0, 40));
                Console.WriteLine("SetScrollPos(0, 40): scroll position " + RichEditControl.GetScrollPos(rtb));
                Run("SetHScrollVisible(false)", () => RichEditControl.SetHScrollVisible(rtb, false));
                Run("SetVScrollVisible(true)", () => RichEditControl.SetVScrollVisible(rtb, true));
                Run("EnableAdvancedTypography", () => RichEditControl.EnableAdvancedTypography(rtb));
                RichEditControl.SetUndoLimit(rtb, 10);
                Console.WriteLine("SetUndoLimit(10): next undo action " + RichEditControl.GetUndoNameID(rtb));
                // A zero-length selection at 0 is a caret at the start, so SetText inserts "Note:
                // " before the text rather than replacing any.
                RichEditControl.SetSelection(rtb, 0, 0);
                Run("SetText(\"Note: \") at the start", () => RichEditControl.SetText(rtb, "Note: "));

                using (var bitmap = new Bitmap(400, 100))
                using (var g = Graphics.FromImage(bitmap))
                {
                    // The rectangle matches the bitmap, so the whole bitmap is drawn into.
                    Run("Draw to a 400x100 bitmap", () => RichEditControl.Draw(rtb, g, new Rectangle(0, 0, 400, 100)));
                    // The metrics come from the bitmap's Graphics, so they hold for that surface.
                    NativeStructs.TEXTMETRIC metrics = RichEditControl.GetTextMetrics(g, rtb.Font);
                    Console.WriteLine("GetTextMetrics(" + rtb.Font.Name + " " + rtb.Font.SizeInPoints + "pt): height " +
                                      metrics.tmHeight + ", ascent " + metrics.tmAscent + ", descent " + metrics.tmDescent);
                }
            }
            return 0;
        }

        static void Print(string job, RichTextBox rtb)
        {
            Console.WriteLine(job + ": superscript " + RichEditControl.SelectionIsSuperscript(rtb) + ", subscript " +
                              RichEditControl.SelectionIsSubscript(rtb));
        }

        /// <summary>
        /// There is no catch here, unlike in Licensing. An exception ends the example, and "done"
        /// is printed only when the action returns.
        /// </summary>
        static void Run(string job, Action action)
        {
            action();
            Console.WriteLine(job + ": done");
        }
    }
}
