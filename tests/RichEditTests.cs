using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Interact.Windows.SystemLayer;
using Xunit;

namespace Tests
{
    // RichEditControl on a real RichTextBox, its user32/gdi32 calls answered by the stand-in in stubs/user32.
    public class RichEditTests : IDisposable
    {
        // Resolved against this assembly's folder, tests/bin/Debug/net48.
        const string Stub = "../../../../stubs/user32/bin/libuser32.so";

        [DllImport(Stub)]
        static extern int StubLastSet(IntPtr hWnd, out IntPtr wParam, byte[] data, int size);

        [DllImport(Stub)]
        static extern IntPtr SendMessageW(IntPtr hWnd, int msg, IntPtr wParam, ref NativeStructs.PARAFORMAT2 lParam);

        const int EM_EXSETSEL = 0x437, EM_FORMATRANGE = 0x439, EM_GETPARAFORMAT = 0x43D, EM_SETCHARFORMAT = 0x444,
            EM_SETPARAFORMAT = 0x447, EM_SETUNDOLIMIT = 0x452, EM_SHOWSCROLLBAR = 0x460, EM_SETTEXTEX = 0x461,
            EM_SETTYPOGRAPHYOPTIONS = 0x4CA, EM_SETSCROLLPOS = 0x4DE;

        readonly RichTextBox rtb = new RichTextBox { Text = "E = mc2 and H2O" };

        /// <summary>
        /// Each test gets a new control, which is disposed after the test.
        /// </summary>
        public void Dispose() => rtb.Dispose();

        // The last message that set something on the control: checks its number and wParam, returns what it carried.
        byte[] LastSet(int msg, long wParam)
        {
            var data = new byte[512];
            IntPtr sentWParam;
            // The stub answers with the message number and copies out the wParam and the data that
            // message carried.
            Assert.Equal(msg, StubLastSet(rtb.Handle, out sentWParam, data, data.Length));
            Assert.Equal(wParam, sentWParam.ToInt64());
            return data;
        }

        T LastSet<T>(int msg, long wParam)
        {
            // The array is pinned so its address stays fixed while PtrToStructure reads from it.
            // Freeing in finally releases the handle even if the read throws.
            GCHandle pinned = GCHandle.Alloc(LastSet(msg, wParam), GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(pinned.AddrOfPinnedObject(), typeof(T)); }
            finally { pinned.Free(); }
        }

        NativeStructs.STRUCT_CHARFORMAT2 LastCharFormat(uint mask)
        {
            // Every character format job is expected with wParam 1, a 116-byte structure and only
            // the bits named in mask.
            var format = LastSet<NativeStructs.STRUCT_CHARFORMAT2>(EM_SETCHARFORMAT, 1);
            Assert.Equal(116u, format.cbSize);
            Assert.Equal(mask, format.dwMask);
            return format;
        }

        NativeStructs.PARAFORMAT2 ParaFormat()
        {
            // cbSize has to be filled in before the query. It is taken from the marshalled size of
            // the structure.
            var format = new NativeStructs.PARAFORMAT2 { cbSize = (uint)Marshal.SizeOf(typeof(NativeStructs.PARAFORMAT2)) };
            SendMessageW(rtb.Handle, EM_GETPARAFORMAT, IntPtr.Zero, ref format);
            return format;
        }

        [Fact]
        public void SetSelectionSendsRangeWithExclusiveEnd()
        {
            RichEditControl.SetSelection(rtb, 6, 1);
            // Start 6 with length 1 gives cpMin 6 and cpMax 7, so the end is one past the last
            // selected character.
            var range = LastSet<NativeStructs.STRUCT_CHARRANGE>(EM_EXSETSEL, 0);
            Assert.Equal(6, range.cpMin);
            Assert.Equal(7, range.cpMax);
        }

        [Fact]
        public void ScriptJobsSwitchBetweenSuperscriptSubscriptAndBaseline()
        {
            RichEditControl.SuperScript(rtb);
            // All three script jobs send the same mask, 0x30000, so each one also sets the other
            // script bit to its new value.
            Assert.Equal(NativeStructs.enum_CHARFORMAT2.CFE_SUPERSCRIPT, LastCharFormat(0x30000).dwEffects);
            Assert.True(RichEditControl.SelectionIsSuperscript(rtb));

            // SubScript on superscripted text clears the superscript bit.
            RichEditControl.SubScript(rtb);
            Assert.Equal(NativeStructs.enum_CHARFORMAT2.CFE_SUBSCRIPT, LastCharFormat(0x30000).dwEffects);
            Assert.False(RichEditControl.SelectionIsSuperscript(rtb));
            Assert.True(RichEditControl.SelectionIsSubscript(rtb));

            RichEditControl.SuperScript(rtb);
            Assert.False(RichEditControl.SelectionIsSubscript(rtb));

            RichEditControl.NormalScript(rtb);
            Assert.Equal(0u, LastCharFormat(0x30000).dwEffects);
            Assert.False(RichEditControl.SelectionIsSuperscript(rtb) || RichEditControl.SelectionIsSubscript(rtb));
        }

        [Fact]
        public void FaceNameAndFontSizeAreSentAloneInTheMask()
        {
            RichEditControl.SetFaceName(rtb, "DejaVu Serif");
            Assert.Equal("DejaVu Serif", LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_FACE).szFaceName);
            RichEditControl.SetFontSize(rtb, 240);
            Assert.Equal(240, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_SIZE).yHeight);
        }

        [Fact]
        public void StyleJobsSetAndClearTheirOwnBits()
        {
            RichEditControl.SetBold(rtb, true);
            // Each job puts only its own bit in the mask but sends the current effects along with
            // it. Bold gives 1, adding italic gives 3, and clearing bold after underline gives 6.
            Assert.Equal(1u, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_BOLD).dwEffects);
            RichEditControl.SetItalic(rtb, true);
            Assert.Equal(3u, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_ITALIC).dwEffects);
            RichEditControl.SetUnderline(rtb, true);
            RichEditControl.SetBold(rtb, false);
            Assert.Equal(6u, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_BOLD).dwEffects);

            // SetStyle writes all three: what newStyle leaves out is cleared.
            RichEditControl.SetStyle(rtb, FontStyle.Bold | FontStyle.Strikeout);
            // Mask 7 covers all three style bits and only bold stays set. The & 7 ignores any
            // effect bit outside that mask.
            Assert.Equal(1u, LastCharFormat(7).dwEffects & 7);
        }

        [Fact]
        public void HiddenTextIsSetAndCleared()
        {
            RichEditControl.SetSelectionHidden(rtb, true);
            Assert.True(RichEditControl.SelectionIsHidden(rtb));
            RichEditControl.SetSelectionHidden(rtb, false);
            Assert.False(RichEditControl.SelectionIsHidden(rtb));
            Assert.Equal(0u, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_HIDDEN).dwEffects);
        }

        [Fact]
        public void LinkIsSetAndCleared()
        {
            RichEditControl.SetSelectionLink(rtb, true);
            Assert.Equal(NativeStructs.enum_CHARFORMAT2.CFE_LINK, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_LINK).dwEffects);
            RichEditControl.SetSelectionLink(rtb, false);
            Assert.Equal(0u, LastCharFormat(NativeStructs.enum_CHARFORMAT2.CFM_LINK).dwEffects);
        }

        [Fact]
        public void BulletTypeAndStartAreSetAndReadBack()
        {
            RichEditControl.SetBulletType(rtb, RichEditControl.QZ_RTB_BULLET_STYLE_UPPER_CASE_ROMAN, 3);
            var format = LastSet<NativeStructs.PARAFORMAT2>(EM_SETPARAFORMAT, 0);
            Assert.Equal(188u, format.cbSize);
            Assert.Equal(0x8020u, format.dwMask);
            Assert.Equal(3, format.wNumberingStart);
            Assert.Equal(RichEditControl.QZ_RTB_BULLET_STYLE_UPPER_CASE_ROMAN, RichEditControl.SelectionBulletType(rtb));
        }

        [Fact]
        public void BulletIndentClearsTheStartIndentAndHangsTheText()
        {
            var indented = new NativeStructs.PARAFORMAT2
            {
                cbSize = 188, dwMask = NativeStructs.enum_PARAFORMAT.PFM_STARTINDENT, dxStartIndent = 720
            };
            // A start indent of 720 is set first so that SetBulletIndent clearing it to 0 can be
            // seen.
            SendMessageW(rtb.Handle, EM_SETPARAFORMAT, IntPtr.Zero, ref indented);

            RichEditControl.SetBulletIndent(rtb);
            Assert.Equal(5u, LastSet<NativeStructs.PARAFORMAT2>(EM_SETPARAFORMAT, 0).dwMask);
            var format = ParaFormat();
            Assert.Equal(0, format.dxStartIndent);
            // The hanging offset is the first character's x position times 20. For example, x of 3
            // gives 60.
            Assert.Equal(rtb.GetPositionFromCharIndex(0).X * 20, format.dxOffset);
        }

        [Fact]
        public void TabsReadBackAsSetAndAreCappedAt32()
        {
            RichEditControl.SetTabs(rtb, new List<int> { 720, 1440 });
            Assert.Equal(new[] { 720, 1440 }, RichEditControl.GetTabs(rtb));
            Assert.Equal(NativeStructs.enum_PARAFORMAT2.PFM_TABSTOPS, LastSet<NativeStructs.PARAFORMAT2>(EM_SETPARAFORMAT, 0).dwMask);

            var many = new List<int>();
            for (int i = 1; i <= 40; i++)
                many.Add(i * 360);
            // SetTabs trims the caller's own list to 32 entries, changing many in place. Of 40
            // stops spaced 360 apart, the stops from 360 through 11520 remain.
            RichEditControl.SetTabs(rtb, many);
            Assert.Equal(32, many.Count);
            Assert.Equal(many, RichEditControl.GetTabs(rtb));
        }

        [Fact]
        public void SetTextReplacesTheSelectionWithUnicodeText()
        {
            RichEditControl.SetText(rtb, "Note: ");
            byte[] sent = new byte[512];
            IntPtr wParam;
            Assert.Equal(EM_SETTEXTEX, StubLastSet(rtb.Handle, out wParam, sent, sent.Length));
            Assert.Equal(2u, BitConverter.ToUInt32(sent, 0));
            Assert.Equal(1200u, BitConverter.ToUInt32(sent, 4));
            // Flags 2 and code page 1200 (UTF-16) take the first 8 bytes. The 6 characters of
            // "Note: " take the next 12.
            Assert.Equal("Note: ", Encoding.Unicode.GetString(sent, 8, 12));
        }

        [Fact]
        public void ScrollPositionReadsBackAndScrollbarsAreShownOrHidden()
        {
            RichEditControl.SetScrollPos(rtb, new Point(5, 40));
            Assert.Equal(new Point(5, 40), RichEditControl.GetScrollPos(rtb));
            RichEditControl.SetHScrollVisible(rtb, false);
            // wParam chooses the scroll bar, and the first int of the data carries the show flag.
            Assert.Equal(0, BitConverter.ToInt32(LastSet(EM_SHOWSCROLLBAR, 0), 0));
            RichEditControl.SetVScrollVisible(rtb, true);
            Assert.Equal(1, BitConverter.ToInt32(LastSet(EM_SHOWSCROLLBAR, 1), 0));
        }

        [Fact]
        public void DrawSendsThePageInTwipsAndReleasesTheGraphics()
        {
            using (var bitmap = new Bitmap(400, 100))
            using (var g = Graphics.FromImage(bitmap))
            {
                RichEditControl.Draw(rtb, g, new Rectangle(0, 0, 400, 100));
                var range = LastSet<NativeStructs.STRUCT_FORMATRANGE>(EM_FORMATRANGE, 1);
                // The page is sent at 15 twips per pixel, so 400 by 100 pixels becomes 6000 by
                // 1500 twips.
                Assert.Equal(400 * 15, range.rcPage.right);
                Assert.Equal(100 * 15, range.rcPage.bottom);
                Assert.Equal(range.rcPage.bottom, range.rc.bottom);
                Assert.Equal(0, range.chrg.cpMin);
                // cpMin 0 with cpMax -1 covers the whole text.
                Assert.Equal(-1, range.chrg.cpMax);

                RichEditControl.Draw(rtb, g, new Rectangle(0, 0, 400, 100), false);
                // Passing false sends wParam 0 instead of 1.
                LastSet(EM_FORMATRANGE, 0);
                // Graphics throws while its device context is still taken, so this Clear succeeds
                // only if Draw released it.
                g.Clear(Color.White);
            }
        }

        [Fact]
        public void TextMetricsComeFromTheFontOnTheGraphics()
        {
            using (var bitmap = new Bitmap(10, 10))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            {
                NativeStructs.TEXTMETRIC metrics = RichEditControl.GetTextMetrics(g, font);
                // 12 points at 96 dpi is 16 pixels, which sets the lower bound for the height.
                Assert.True(metrics.tmHeight >= 16);
                Assert.Equal(metrics.tmHeight, metrics.tmAscent + metrics.tmDescent);
                // 700 is the weight of a bold font.
                Assert.Equal(700, metrics.tmWeight);
                g.Clear(Color.White);
            }
        }

        [Fact]
        public void TypographyAndUndoLimitAreSent()
        {
            RichEditControl.EnableAdvancedTypography(rtb);
            // The same value, 3, is sent both as wParam and as the data.
            Assert.Equal(3, BitConverter.ToInt32(LastSet(EM_SETTYPOGRAPHYOPTIONS, 3), 0));
            RichEditControl.SetUndoLimit(rtb, 10);
            // The undo limit travels in wParam.
            LastSet(EM_SETUNDOLIMIT, 10);
            Assert.Equal(0, RichEditControl.GetUndoNameID(rtb));
        }
    }
}
