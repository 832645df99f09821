/*
 * Static helpers that drive the rich edit window behind a WinForms RichTextBox by sending messages
 * to its Handle. They cover character effects, paragraph numbering and indents, tab stops,
 * selection, scrolling, undo, text insertion and rendering into a Graphics. Most formatting
 * methods follow one read-modify-write pattern: set the structure's size, fetch the selection or
 * paragraph format, replace or extend the mask for the attribute being changed, adjust the effect
 * bits and send the structure back. Rendering works as a bracket. InitFormatRange borrows the
 * Graphics HDC and copies its transform, EM_FORMATRANGE measures or paints, and FreeFormatRange
 * clears the control's cached data, resets the DC and releases it. No state is kept between calls;
 * each method works only on the control and arguments passed to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Interact.Windows.SystemLayer
{
    /// <summary>
    /// Provides controlled access to the RTF control for requests that are not yet available in the .NET RichTextBox control.
    /// </summary>
    /// <remarks>
    /// All requests are getting called through Windows messaging loop.
    /// 
    /// NOTE: Some sources are error prone in how they use the values provided by the APIs, but so far we used them with no problems
    /// The reason causing the error is that they are ignoring the second reserved attribute of the STRUCT_CHARFORMAT structure
    /// The result of the error is also that not always sizeof won't give the correct size
    /// If sizeof(CHARFORMAT2) returns 92 this might be wrong and cause problems
    /// </remarks>
    public sealed class RichEditControl
    {

        /// <summary>
        /// Numbering codes that SetBulletType writes unchanged into the paragraph format's
        /// wNumbering field and that SelectionBulletType returns as-is; zero means the paragraph
        /// has no bullet or numbering.
        /// </summary>
        public const int QZ_RTB_BULLET_STYLE_NONE = 0;

        public const int QZ_RTB_BULLET_STYLE_BULLET = 1;

        public const int QZ_RTB_BULLET_STYLE_NUMBER = 2;

        public const int QZ_RTB_BULLET_STYLE_LOWER_CASE_ALPHA = 3;

        public const int QZ_RTB_BULLET_STYLE_UPPER_CASE_ALPHA = 4;

        public const int QZ_RTB_BULLET_STYLE_LOWER_CASE_ROMAN = 5;

        public const int QZ_RTB_BULLET_STYLE_UPPER_CASE_ROMAN = 6;

        public const int QZ_RTB_BULLET_STYLE_UNICODE_SPECIFIED_BY_NUMBERING_START = 7;

        /// <summary>
        /// Private so the class cannot be instantiated; every member is static and acts only on the
        /// RichTextBox it is given.
        /// </summary>
        private RichEditControl()
        {
        }

        /// <summary>
        /// Sets the bullet type.
        /// </summary>
        /// <param name="rtb">TheRichText box control.</param>
        /// <param name="type">The type.</param>
        /// <param name="startNum">The start num.</param>
        public static void SetBulletType(RichTextBox rtb, int type, int startNum)
        {
            // cbSize must be filled before the get message, since the control uses it to tell
            // which version of the structure it was handed.
            NativeStructs.PARAFORMAT2 paraFormat = new NativeStructs.PARAFORMAT2();
            paraFormat.cbSize = (UInt32)Marshal.SizeOf(paraFormat);

            // Fetches the format of the paragraphs in the selection; the mask it returns is then
            // replaced so the set message applies only the numbering type and start value.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETPARAFORMAT, new IntPtr(0), ref paraFormat);
            paraFormat.dwMask = NativeStructs.enum_PARAFORMAT2.PFM_NUMBERING |
                                NativeStructs.enum_PARAFORMAT2.PFM_NUMBERINGSTART;
            // Both arguments are cast to ushort with no range check, so -1 becomes 65535; type 2
            // with startNum 1 asks for a numbered list starting at 1.
            paraFormat.wNumbering = (ushort)type;
            paraFormat.wNumberingStart = (ushort)startNum;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETPARAFORMAT, new IntPtr(0), ref paraFormat);
            paraFormat.dwMask = NativeStructs.enum_PARAFORMAT.PFM_STARTINDENT | NativeStructs.enum_PARAFORMAT.PFM_OFFSET;
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETPARAFORMAT, new IntPtr(0), ref paraFormat);
        }

        /// <summary>
        /// Sets the bullet indent.
        /// </summary>
        /// <param name="rtb">The RichText box control.</param>
        public static void SetBulletIndent(RichTextBox rtb)
        {
            // Works in two passes on the selected paragraphs: first it clears the start indent and
            // hanging offset, then it sets the offset from where the first character is drawn.
            NativeStructs.PARAFORMAT2 paraFormat = new NativeStructs.PARAFORMAT2();
            paraFormat.cbSize = (UInt32)Marshal.SizeOf(paraFormat);
            paraFormat.dwMask = NativeStructs.enum_PARAFORMAT.PFM_STARTINDENT | NativeStructs.enum_PARAFORMAT.PFM_OFFSET;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETPARAFORMAT, new IntPtr(0), ref paraFormat);
            // The mask is set again because the get message overwrites it with only the attributes
            // that were uniform across the selection.
            paraFormat.dwMask = NativeStructs.enum_PARAFORMAT.PFM_STARTINDENT | NativeStructs.enum_PARAFORMAT.PFM_OFFSET;
            // Zeroing both indents before the layout is read means the position measured below is
            // taken with no start indent or offset in effect.
            paraFormat.dxOffset = 0;
            paraFormat.dxStartIndent = 0;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETPARAFORMAT, new IntPtr(0), ref paraFormat);
            paraFormat.dwMask = NativeStructs.enum_PARAFORMAT.PFM_STARTINDENT | NativeStructs.enum_PARAFORMAT.PFM_OFFSET;
            // Pixel position in the control's client area of character 0 of the whole text, not of
            // the selection's first character.
            Point pt = rtb.GetPositionFromCharIndex(0);
            // Multiplied by 20 and stored in dxOffset, which the control reads in twips (20 twips
            // make one point), so an X of 6 becomes an offset of 120.
            int numberIndent = pt.X * 20;
            paraFormat.dxOffset = numberIndent;
            paraFormat.dxStartIndent = 0;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETPARAFORMAT, new IntPtr(0), ref paraFormat);
        }

        /// <summary>
        /// Sets the selection.
        /// </summary>
        /// <param name="rtb">The RichText box control.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        public static void SetSelection(RichTextBox rtb, Int32 start, Int32 length)
        {
            // EM_EXSETSEL takes an end position rather than a length: start 4 and length 3 give
            // cpMin 4 and cpMax 7, selecting characters 4 through 6; start 0 with length -1 gives
            // 0 to -1, which the control treats as selecting everything.
            NativeStructs.STRUCT_CHARRANGE range = new NativeStructs.STRUCT_CHARRANGE();
            range.cpMin = start;
            range.cpMax = start + length;
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_EXSETSEL, new IntPtr(0), ref range);
        }
        /// <summary>
        /// Supers the script.
        /// </summary>
        /// <param name="rtb"></param>
        public static void SuperScript(RichTextBox rtb)
        {
            // wParam 1 on the get and set messages targets the current selection; where the
            // selection mixes formatting, the mask returned by the get leaves those attributes
            // out.
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // OR-ing keeps the attributes the get reported as uniform, which are sent back with
            // their current values, and adds both script flags so subscript is cleared in the same
            // call that turns superscript on.
            charFormat.dwMask |= NativeStructs.enum_CHARFORMAT2.CFM_SUPERSCRIPT | NativeStructs.enum_CHARFORMAT2.CFM_SUBSCRIPT;
            charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_SUBSCRIPT;
            charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_SUPERSCRIPT;
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Subs the script.
        /// </summary>
        /// <param name="rtb"></param>
        public static void SubScript(RichTextBox rtb)
        {
            // Mirror of SuperScript: both script flags go into the mask, so superscript is cleared
            // and subscript set in a single message.
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            charFormat.dwMask |= NativeStructs.enum_CHARFORMAT2.CFM_SUPERSCRIPT | NativeStructs.enum_CHARFORMAT2.CFM_SUBSCRIPT;
            charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_SUPERSCRIPT;
            charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_SUBSCRIPT;
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Normals the script.
        /// </summary>
        /// <param name="rtb"></param>
        public static void NormalScript(RichTextBox rtb)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // With both script flags in the mask and both effect bits cleared, the selection goes
            // back to baseline text in one call.
            charFormat.dwMask |= NativeStructs.enum_CHARFORMAT2.CFM_SUPERSCRIPT | NativeStructs.enum_CHARFORMAT2.CFM_SUBSCRIPT;
            charFormat.dwMask |= NativeStructs.enum_CHARFORMAT2.CFM_SUPERSCRIPT | NativeStructs.enum_CHARFORMAT2.CFM_SUBSCRIPT;
            charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_SUPERSCRIPT;
            charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_SUBSCRIPT;
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Sets the name of the face.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="newFaceName">New name of the face.</param>
        public static void SetFaceName(RichTextBox rtb, string newFaceName)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // The mask is replaced rather than extended, so only the face name is applied and
            // every other attribute of the selected text stays as it is.
            charFormat.dwMask = NativeStructs.enum_CHARFORMAT2.CFM_FACE;
            charFormat.szFaceName = newFaceName;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Sets the size of the font.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="newFontSize">New size of the font.</param>
        public static void SetFontSize(RichTextBox rtb, int newFontSize)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // yHeight is in twips, so a caller wanting 12 point text passes 240; only the size
            // flag is in the mask.
            charFormat.dwMask = NativeStructs.enum_CHARFORMAT2.CFM_SIZE;
            charFormat.yHeight = newFontSize;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Sets the bold.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="set">if set to <c>true</c> [set].</param>
        public static void SetBold(RichTextBox rtb, Boolean set)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // Only the bold flag is in the mask, so the other effect bits read back by the get are
            // ignored by the set; true sets bold, false clears it.
            charFormat.dwMask = NativeStructs.enum_CHARFORMAT2.CFM_BOLD;
            if (set)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_BOLD;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_BOLD;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Sets the italic.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="set">if set to <c>true</c> [set].</param>
        public static void SetItalic(RichTextBox rtb, Boolean set)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // Same pattern as SetBold with the italic flag alone in the mask.
            charFormat.dwMask = NativeStructs.enum_CHARFORMAT2.CFM_ITALIC;
            if (set)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_ITALIC;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_ITALIC;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Sets the underline.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="set">if set to <c>true</c> [set].</param>
        public static void SetUnderline(RichTextBox rtb, Boolean set)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // Same pattern as SetBold with the underline flag alone in the mask.
            charFormat.dwMask = NativeStructs.enum_CHARFORMAT2.CFM_UNDERLINE;
            if (set)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_UNDERLINE;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_UNDERLINE;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Sets the style.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="newStyle">The new style.</param>
        public static void SetStyle(RichTextBox rtb, FontStyle newStyle)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            // All three flags are in the mask, so any of bold, italic and underline missing from
            // newStyle is cleared; other FontStyle flags such as Strikeout are not looked at. Bold
            // | Underline, for example, sets those two and removes italic.
            charFormat.dwMask = NativeStructs.enum_CHARFORMAT2.CFM_BOLD | NativeStructs.enum_CHARFORMAT2.CFM_ITALIC |
                                NativeStructs.enum_CHARFORMAT2.CFM_UNDERLINE;

            if ((newStyle & FontStyle.Bold) == FontStyle.Bold)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_BOLD;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_BOLD;

            if ((newStyle & FontStyle.Italic) == FontStyle.Italic)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_ITALIC;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_ITALIC;

            if ((newStyle & FontStyle.Underline) == FontStyle.Underline)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_UNDERLINE;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_UNDERLINE;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        /// <summary>
        /// Draws the specified RTB.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="g">The g.</param>
        /// <param name="graphicsSize">Size of the graphics.</param>
        public static void Draw(RichTextBox rtb, Graphics g, Rectangle graphicsSize)
        {
            // Passes true so the text is painted, not only measured.
            Draw(rtb, g, graphicsSize, true);
        }

        /// <summary>
        /// Draws the specified RTB.
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="g">The g.</param>
        /// <param name="graphicsSize">Size of the graphics.</param>
        /// <param name="bPaint">if set to <c>true</c> [b paint].</param>
        public static void Draw(RichTextBox rtb, Graphics g, Rectangle graphicsSize, bool bPaint)
        {
            // Twips per device pixel: at 96 DPI this is 1440 / 96 = 15, so a bound 200 pixels wide
            // becomes 3000 twips.
            double twipsFactor = 1440.0 / g.DpiX;

            // Borrows g's HDC; nothing may be drawn through g until FreeFormatRange releases it
            // below.
            NativeStructs.STRUCT_FORMATRANGE fmtRange = InitFormatRange(rtb, g, ref graphicsSize, twipsFactor);

            // wParam 1 makes the control paint into the HDC and 0 only formats and measures;
            // InitFormatRange has set the range to the whole text.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_FORMATRANGE, (new IntPtr(bPaint ? 1 : 0)),
                                          ref fmtRange); ;

            // Must follow the format call: it clears the control's cached formatting data and
            // gives the HDC back to g.
            FreeFormatRange(rtb, g, ref fmtRange);
        }

        //the formatting range is adjusted by using adjust width
        private static NativeStructs.STRUCT_FORMATRANGE InitFormatRange(RichTextBox rtb, Graphics g,
                                                                        ref Rectangle graphicsSize, double twipsFactor)
        {
            //The rendering targets must be specified in TWIPS (1 TWIP = 1/1440 of an inch) 
            //to RichTextBox control to properly paginate and render its content.
            float[] elements = new float[6];

            // g.Transform returns a copy of the world matrix, so the copy is disposed once its six
            // elements have been read.
            using (Matrix m = g.Transform)
            {
                m.Elements.CopyTo(elements, 0);
            }

            NativeStructs.STRUCT_FORMATRANGE fmtRange = new NativeStructs.STRUCT_FORMATRANGE();
            // The HDC is held from here until FreeFormatRange calls ReleaseHdc, so every call of
            // this method must be paired with that one.
            IntPtr hdc = g.GetHdc();

            try
            {
                // GM_ADVANCED must be set before SetWorldTransform can apply a transform to the
                // DC; with it, native rendering follows the same scale, rotation and offset as g.
                // If either call throws, the error is written to the console and formatting goes
                // on.
                SafeNativeMethods.SetGraphicsMode(hdc, NativeStructs.enum_GRAPHICSMODE.GM_ADVANCED);

                NativeStructs.XFORM m = new NativeStructs.XFORM();
                // The GDI+ matrix elements map in order onto M11, M12, M21, M22 and then the X and
                // Y offsets.
                m.eM11 = elements[0];
                m.eM12 = elements[1];
                m.eM21 = elements[2];
                m.eM22 = elements[3];
                m.eDx = (elements[4]);
                m.eDy = (elements[5]);

                SafeNativeMethods.SetWorldTransform(hdc, ref m);
            }
            catch (Exception _error)
            {
                Console.WriteLine(_error.ToString());
            }
            fmtRange.hdc = hdc; //  Use the same DC for measuring and rendering
            fmtRange.hdcTarget = hdc;

            NativeStructs.STRUCT_RECT rect;
            // Bounds are in pixels relative to the control's parent, and the right edge is pulled
            // in by 3 pixels before conversion.
            rect.left = rtb.Bounds.Left;
            rect.top = rtb.Bounds.Top;
            rect.right = rtb.Bounds.Right - 3;
            rect.bottom = rtb.Bounds.Bottom;

            // Each edge is truncated to whole twips; a left of 10 at a factor of 15 gives 150.
            rect.left = (int)(rect.left * twipsFactor);
            rect.top = (int)(rect.top * twipsFactor);
            rect.right = (int)(rect.right * twipsFactor);
            rect.bottom = (int)(rect.bottom * twipsFactor);

            fmtRange.rc = rect; //  Area to render to

            NativeStructs.STRUCT_RECT rectPage;
            // Only the page's right and bottom are scaled to twips below, while left and top are
            // copied as given.
            rectPage.left = graphicsSize.Left;
            rectPage.top = graphicsSize.Top;
            rectPage.right = graphicsSize.Right;
            rectPage.bottom = graphicsSize.Bottom;

            //we could also adjust the line count to 1 and use setscrollinfo
            //setting graphicsSize.Height to something different then bound.bottom won't affect anything
            rectPage.right = (int)(rectPage.right * twipsFactor);
            rectPage.bottom = (int)(rectPage.bottom * twipsFactor);

            fmtRange.rcPage = rectPage; //  Whole size of page
            // Moves the bottom of the render area to the page's bottom, so how far down text is
            // drawn follows graphicsSize rather than the control's height.
            fmtRange.rc.bottom = rectPage.bottom;

            //  Range of text to render (can be less than whole
            fmtRange.chrg.cpMin = 0; //  of document)

            // cpMin 0 together with cpMax -1 selects the entire text.
            fmtRange.chrg.cpMax = -1; //  of document)

            return fmtRange;
        }

        /// <summary>
        /// Re-measures using the control's current full bounds, without the 3 pixel trim, and
        /// passes wParam 0 so nothing is drawn. pf arrives by value, so the new rc reaches the
        /// control but not the caller's copy.
        /// </summary>
        private static void UpdateFormatRange(RichTextBox rtb, NativeStructs.STRUCT_FORMATRANGE pf, double twipsFactor)
        {
            NativeStructs.STRUCT_RECT rect;
            rect.left = rtb.Bounds.Left;
            rect.top = rtb.Bounds.Top;
            rect.right = rtb.Bounds.Right;
            rect.bottom = rtb.Bounds.Bottom;

            rect.left = (int)(rect.left * twipsFactor);
            rect.top = (int)(rect.top * twipsFactor);
            rect.right = (int)(rect.right * twipsFactor);
            rect.bottom = (int)(rect.bottom * twipsFactor);

            pf.rc = rect; //  Area to update

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_FORMATRANGE, new IntPtr(0), ref pf);
        }

        private static IntPtr FreeFormatRange(RichTextBox rtb, Graphics g, ref NativeStructs.STRUCT_FORMATRANGE pf)
        {
            // A format-range message with a null lParam tells the control to free the information
            // cached by earlier format calls; its result is handed back to the caller.
            IntPtr timer =
                SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_FORMATRANGE, new IntPtr(0),
                                              IntPtr.Zero);

            try
            {
                // Restores the identity transform before leaving GM_ADVANCED, because GDI allows
                // the switch back to GM_COMPATIBLE only while the world transform is identity.
                NativeStructs.XFORM m = new NativeStructs.XFORM();
                m.eM11 = (1);
                m.eM12 = (0);
                m.eM21 = (0);
                m.eM22 = (1);
                m.eDx = (0);
                m.eDy = (0);
                SafeNativeMethods.SetWorldTransform(pf.hdc, ref m);
                int res = SafeNativeMethods.SetGraphicsMode(pf.hdc, NativeStructs.enum_GRAPHICSMODE.GM_COMPATIBLE);
            }
            catch (Exception _error)
            {
                Console.WriteLine(_error.ToString());
            }
            // After this g can be drawn on again; pf is passed by ref, so zeroing the handles also
            // clears them in the caller's structure.
            g.ReleaseHdc(pf.hdc);
            pf.hdc = IntPtr.Zero;
            pf.hdcTarget = IntPtr.Zero;
            return timer;
        }

        /// <summary>
        /// Gets the line widths from a richtext control 
        /// </summary>
        /// <param name="trtb">The TheRichText box control.</param>
        /// <returns>col</returns>
        private static List<int> GetLineWidths(RichTextBox trtb)
        {
            List<int> col;
            col = new List<int>();

            int i = 0;
            int newLineIndex = 0;
            int lineCount = 0;

            for (i = 0; i < trtb.Text.Length; i++)
            {
                int currentLine = trtb.GetLineFromCharIndex(i);
                if (currentLine != lineCount)
                {
                    if (currentLine > 0)
                    {
                        col.Add(i - newLineIndex);
                        newLineIndex = i;
                    }
                    lineCount = currentLine;
                }
            }

            // After the loop i equals Text.Length, so this adds the tail from the last boundary;
            // empty text yields a single 0.
            col.Add(i - newLineIndex);
            return col;
        }

        private static void AdjustWidth(RichTextBox rtb, Graphics g, Rectangle graphicsSize)
        {
            // Line lengths taken before any re-layout are the target the two loops below try to
            // reproduce by changing the control's width one pixel at a time.
            List<int> lineWidths = GetLineWidths(rtb);

            // At 96 DPI this gives 15.01 instead of 15.
            double twipsFactor = (1440.0 / g.DpiX) + .01; //>100% screens round incorrectly, add to factor to compesnate 

            // Holds g's HDC for the whole adjustment; FreeFormatRange at the end gives it back.
            NativeStructs.STRUCT_FORMATRANGE fmtRange = InitFormatRange(rtb, g, ref graphicsSize, twipsFactor);

            UpdateFormatRange(rtb, fmtRange, twipsFactor);

            int oldLineCount = lineWidths.Count;
            // The line index of the last character plus one is the line count after re-layout.
            int newLineCount = rtb.GetLineFromCharIndex(rtb.Text.Length - 1) + 1;
            int numTries = 0;

            Rectangle rtbBounds = rtb.Bounds;

            // First pass: fewer lines than before means the text has room to spare, so the control
            // narrows; more lines widens it. With 3 lines before and 2 after, the width shrinks
            // one pixel per try until 3 lines come back, stopping after 100 tries.
            while (newLineCount != oldLineCount && numTries < 100)
            {
                if (newLineCount < oldLineCount)
                    rtbBounds.Width -= 1;
                else
                    rtbBounds.Width += 1;

                rtb.Bounds = rtbBounds;

                numTries++;

                UpdateFormatRange(rtb, fmtRange, twipsFactor);

                newLineCount = rtb.GetLineFromCharIndex(rtb.Text.Length - 1) + 1;
            }

            numTries = 0;
            bool matchesActualLineWidths = false;
            int diff = 0;

            // Second pass: compares line lengths in order and changes the width by one pixel at
            // the first mismatch. A line shorter than its target widens the control and a longer
            // one narrows it, again for at most 100 tries.
            while (!matchesActualLineWidths && numTries < 100)
            {
                UpdateFormatRange(rtb, fmtRange, twipsFactor);

                int i;
                List<int> actualLineWidths = GetLineWidths(rtb);
                for (i = 0; i < newLineCount; i++)
                {
                    diff = actualLineWidths[i];
                    if (diff != lineWidths[i])
                    {
                        if (diff < lineWidths[i])
                            rtbBounds.Width += 1;
                        else
                            rtbBounds.Width -= 1;
                        break;
                    }
                }

                // Counts as matched only when every line was compared with no break and the last
                // compared length equals its target.
                if (i == newLineCount && diff == lineWidths[i - 1])
                    matchesActualLineWidths = true;
                else
                {
                    rtb.Bounds = rtbBounds;

                    numTries++;
                    UpdateFormatRange(rtb, fmtRange, twipsFactor);

                    // After each width change the line count is checked again, and if it has
                    // drifted from the original, the width for the next try gets one more pixel
                    // step toward restoring it.
                    newLineCount = rtb.GetLineFromCharIndex(rtb.Text.Length - 1) + 1;
                    if (newLineCount != oldLineCount)
                    {
                        if (newLineCount < oldLineCount)
                            rtbBounds.Width -= 1;
                        else
                            rtbBounds.Width += 1;
                    }
                }
            }

            // Releases the HDC borrowed at the start and clears the control's cached format data.
            FreeFormatRange(rtb, g, ref fmtRange);
        }

        /// <summary>
        /// Enables the advanced typography.
        /// </summary>
        /// <param name="rtb"></param>
        public static void EnableAdvancedTypography(RichTextBox rtb)
        {
            // wParam carries the options and lParam the mask of options to change, so passing the
            // same value for both turns those options on.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETTYPOGRAPHYOPTIONS,
                                          new IntPtr(3),
                                          new IntPtr(3));
        }
        /// <summary>
        /// Gets the text metrics.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="font">The font.</param>
        /// <returns></returns>
        public static NativeStructs.TEXTMETRIC GetTextMetrics(Graphics graphics, Font font)
        {
            // The HDC must be released before graphics is used again, which the finally block
            // ensures even if a native call throws.
            IntPtr hdc = graphics.GetHdc();
            NativeStructs.TEXTMETRIC metrics;
            // ToHfont creates a new GDI font owned by the caller, so it is deleted in the finally
            // block.
            IntPtr hfont = font.ToHfont();
            try
            {
                // Selecting the font makes GetTextMetrics report on it; the previous font is
                // selected back before the new one is deleted, since a font still selected into a
                // DC should not be deleted.
                IntPtr hfontOld = SafeNativeMethods.SelectObject(hdc, hfont);
                SafeNativeMethods.GetTextMetrics(hdc, out metrics);

                SafeNativeMethods.SelectObject(hdc, hfontOld);
            }
            finally
            {
                SafeNativeMethods.DeleteObject(hfont);
                graphics.ReleaseHdc(hdc);
            }

            return metrics;
        }
        /// <summary>
        /// Selections the is superscript.
        /// </summary>
        /// <param name="rtb"></param>
        /// <returns></returns>
        public static Boolean SelectionIsSuperscript(RichTextBox rtb)
        {
            // Checks only the effect bit in dwEffects, not whether the returned mask marks
            // superscript as uniform across the selection.
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            return (charFormat.dwEffects & NativeStructs.enum_CHARFORMAT2.CFE_SUPERSCRIPT) != 0;
        }

        /// <summary>
        /// Selections the is subscript.
        /// </summary>
        /// <returns></returns>
        public static Boolean SelectionIsSubscript(RichTextBox rtb)
        {
            // Like SelectionIsSuperscript, this reads only the subscript effect bit.
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            return (charFormat.dwEffects & NativeStructs.enum_CHARFORMAT2.CFE_SUBSCRIPT) != 0;
        }

        /// <summary>
        /// Selections the bullet type.
        /// </summary>
        /// <returns></returns>
        public static Int32 SelectionBulletType(RichTextBox rtb)
        {
            // Returns wNumbering for the paragraphs in the selection, to be compared with the
            // QZ_RTB_BULLET_STYLE values, where 0 means no numbering.
            NativeStructs.PARAFORMAT2 paraFormat = new NativeStructs.PARAFORMAT2();
            paraFormat.cbSize = (UInt32)Marshal.SizeOf(paraFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETPARAFORMAT, new IntPtr(0), ref paraFormat);
            return (Int32)paraFormat.wNumbering;
        }

        /// <summary>
        /// Gets the tabs.
        /// </summary>
        public static List<int> GetTabs(RichTextBox rtb)
        {
            NativeStructs.PARAFORMAT2 paraFormat = new NativeStructs.PARAFORMAT2();
            paraFormat.cbSize = (UInt32)Marshal.SizeOf(paraFormat);

            // Tab positions come back exactly as the control stores them in rgxTabs, with no unit
            // conversion.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETPARAFORMAT, new IntPtr(0), ref paraFormat);
            // Only the first cTabCount elements of rgxTabs are tab stops; the other slots are unused.
            List<int> tabs = new List<int>(
                unchecked((int)paraFormat.cTabCount));
            for (int i = 0; i < paraFormat.cTabCount; i++)
                tabs.Add(paraFormat.rgxTabs[i]);
            return tabs;
        }

        /// <summary>
        /// Gets the scroll pos.
        /// </summary>
        public static Point GetScrollPos(RichTextBox rtb)
        {
            // The control writes into point the document position shown at the top-left of its
            // view.
            NativeStructs.POINT point = new NativeStructs.POINT();
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETSCROLLPOS, new IntPtr(0), ref point);
            // this still doesn't convert it to zoom independent coordinates.
            return new Point(point.x, point.y);
        }

        /// <summary>
        /// Sets the scroll pos.
        /// </summary>
        public static void SetScrollPos(RichTextBox rtb, Point point)
        {
            NativeStructs.POINT nativePoint = new NativeStructs.POINT();
            nativePoint.x = point.X;
            nativePoint.y = point.Y;

            // The control scrolls so the given document position sits at the top-left of its view.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETSCROLLPOS, new IntPtr(0), ref nativePoint);
        }

        public static void SetHScrollVisible(RichTextBox rtb, bool show)
        {
            // wParam picks the bar, horizontal here, and lParam carries the bool that shows or
            // hides it.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SHOWSCROLLBAR, new IntPtr(RichEditCore.SB_HORZ),
                                          show);
        }

        public static void SetVScrollVisible(RichTextBox rtb, bool show)
        {
            // Same message as SetHScrollVisible with the vertical bar selected.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SHOWSCROLLBAR, new IntPtr(RichEditCore.SB_VERT),
                                          show);
        }

        /// <summary>
        /// Sets the tabs.
        /// </summary>
        public static void SetTabs(RichTextBox rtb, List<int> tabs)
        {
            // At most 32 tab stops are sent; extra entries are removed from the caller's own list
            // rather than from a copy, so a list of 40 loses its last 8.
            if (tabs.Count > 32)
                tabs.RemoveRange(32, tabs.Count - 32);

            NativeStructs.PARAFORMAT2 paraFormat = new NativeStructs.PARAFORMAT2();
            paraFormat.cbSize = (UInt32)Marshal.SizeOf(paraFormat);

            // The rest of the paragraph format is read back first, although only the tab stops are
            // in the mask set below.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETPARAFORMAT, new IntPtr(0), ref paraFormat);

            // The count is at most 32 after the trim above, so the cast to short cannot lose
            // information.
            paraFormat.cTabCount = unchecked((short)tabs.Count);

            for (int i = 0; i < tabs.Count; i++)
                paraFormat.rgxTabs[i] = tabs[i];

            // The mask is replaced so the set message applies only the tab stops and leaves other
            // paragraph attributes alone.
            paraFormat.dwMask = NativeStructs.enum_PARAFORMAT2.PFM_TABSTOPS;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETPARAFORMAT, new IntPtr(0), ref paraFormat);
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        public static void SetText(RichTextBox rtb, string text)
        {
            // ST_SELECTION replaces the current selection with the text, or inserts at the caret
            // when nothing is selected; the Unicode code page tells the control that the buffer
            // holds UTF-16.
            NativeStructs.SETTEXTEX option = new NativeStructs.SETTEXTEX();
            option.flags = NativeStructs.enum_ST.ST_SELECTION;
            option.codepage = NativeStructs.enum_ST.CP_UNICODE;
            IntPtr optionPtr;
            IntPtr textPtr;
            // Both buffers are native memory that SendMessage reads only during the call, so each
            // is freed right after it returns with the free routine matching its allocator.
            optionPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(option.GetType()));
            Marshal.StructureToPtr(option, optionPtr, true);
            textPtr = Marshal.StringToHGlobalUni(text);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETTEXTEX, optionPtr, textPtr);
            Marshal.FreeCoTaskMem(optionPtr);
            Marshal.FreeHGlobal(textPtr);
        }

        public static void SetSelectionHidden(RichTextBox rtb, bool hide)
        {
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);

            // Attributes the get reported as uniform stay in the mask and are sent back with their
            // current values alongside the hidden flag.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);

            // Hidden is always in the mask, so passing false shows the text again.
            charFormat.dwMask |= NativeStructs.enum_CHARFORMAT2.CFM_HIDDEN;

            if (hide)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_HIDDEN;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_HIDDEN;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }
        /// <summary>
        /// Selections the is hidden.
        /// </summary>
        /// <param name="rtb"></param>
        /// <returns></returns>
        public static Boolean SelectionIsHidden(RichTextBox rtb)
        {
            // Checks only the hidden effect bit, not whether the mask shows it as uniform across
            // the selection.
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);
            return (charFormat.dwEffects & NativeStructs.enum_CHARFORMAT2.CFE_HIDDEN) != 0;
        }


        public static void SetSelectionLink(RichTextBox rtb, bool link)
        {
            // Same read-modify-write as SetSelectionHidden, with the link flag in place of the
            // hidden flag.
            NativeStructs.STRUCT_CHARFORMAT2 charFormat = new NativeStructs.STRUCT_CHARFORMAT2();
            charFormat.cbSize = (UInt32)Marshal.SizeOf(charFormat);

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_GETCHARFORMAT, new IntPtr(1), ref charFormat);

            // Link is always in the mask, so passing false removes the link.
            charFormat.dwMask |= NativeStructs.enum_CHARFORMAT2.CFM_LINK;

            if (link)
                charFormat.dwEffects |= NativeStructs.enum_CHARFORMAT2.CFE_LINK;
            else
                charFormat.dwEffects &= ~NativeStructs.enum_CHARFORMAT2.CFE_LINK;

            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETCHARFORMAT, new IntPtr(1), ref charFormat);
        }

        public static void SetUndoLimit(RichTextBox rtb, int limit)
        {
            // wParam sets the maximum number of actions kept on the undo stack; 0 turns undo off.
            SafeNativeMethods.SendMessage(rtb.Handle, RichEditCore.EM_SETUNDOLIMIT, (IntPtr)limit, (IntPtr)0);
        }

        public static int GetUndoNameID(RichTextBox rtb)
        {
            // Returns the control's identifier for the kind of action the next undo would reverse,
            // or 0 when there is nothing to undo or its kind is unknown.
            return ((IntPtr)SafeNativeMethods.SendMessage(rtb.Handle,
                RichEditCore.EM_GETUNDONAME, (IntPtr)0, (IntPtr)0)).ToInt32();

        }

    }
}
