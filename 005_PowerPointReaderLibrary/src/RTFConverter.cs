/*
 * Turns a list of PowerPoint ink text runs into one RTF string. Each run's text is appended to a
 * hidden WinForms RichTextBox, the new range is selected and styled, and the control's Rtf
 * property is read at the end. The converter owns a single RichTextBox, made in the constructor
 * and cleared at the start of each conversion, so every call reuses and shares that control's
 * state. Fonts are picked through three overridable helpers that probe installed families with
 * FontFamily, falling back to the system default font. Dispose releases the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace PowerPointReaderLibrary
{
    /// <summary>
    /// Represents a way to convert to RTF the contents of PowerPoint InkTextRuns using the RTF converter.
    /// </summary>
    public class RTFConverter : IDisposable
    {
        /// <summary>
        /// The container for converting the PowerPoint InkTextRun to RTF.
        /// </summary>
        private RichTextBox richTextBox;

        /// <summary>
        /// Set by the first Dispose(bool) call so later calls skip disposing the RichTextBox again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Creates an instance of an RTF converter.
        /// </summary>
        public RTFConverter()
        {
            richTextBox = new RichTextBox();
        }

        /// <summary>
        /// Converts the text runs to RTF data strings.
        /// </summary>
        public void ConvertToRTF(List<InkTextRun> textRuns, out string RTFAsciiData)
        {
            // Character offset where the current run begins inside the control's text.
            int pos = 0;
            richTextBox.Select(pos, int.MaxValue);
            // Empties the control so output from an earlier call does not carry into this one.
            richTextBox.Text = string.Empty;

            foreach(InkTextRun textRun in textRuns)
            {
                richTextBox.Select(pos, pos);
                richTextBox.AppendText(textRun.Text);
                // Limits the selection to the text just appended, so the Selection* settings below
                // style only this run.
                richTextBox.Select(pos, textRun.Text.Length);
                richTextBox.SelectionBullet = textRun.IsBulletList;
                richTextBox.SelectionAlignment = HorizontalAlignment.Left;

                // Left alignment was set just above, so any value other than 4 or 2 stays
                // left-aligned.
                if (textRun.Alignment == 4)
                {
                    richTextBox.SelectionAlignment = HorizontalAlignment.Right;
                }
                else if (textRun.Alignment == 2)
                {
                    richTextBox.SelectionAlignment = HorizontalAlignment.Center;
                }

                // The offset is reset per run so a raised or lowered run does not affect the next
                // one.
                richTextBox.SelectionCharOffset = 0;
                // Superscript raises the text by 30% of the size and halves the size, e.g. size 24
                // gives offset 7 and size 12. The halved size is written back into the caller's
                // run object.
                if ((textRun.Face & TextFace.tfTextFaceSuperScript) == TextFace.tfTextFaceSuperScript)
                {
                    richTextBox.SelectionCharOffset = (int)(textRun.Size * 0.3f);
                    textRun.Size = (textRun.Size * 0.5f);
                }
                // Runs after the superscript check, so a run flagged both ways ends up lowered,
                // with its size halved twice.
                if ((textRun.Face & TextFace.tfTextFaceSubScript) == TextFace.tfTextFaceSubScript)
                {
                    richTextBox.SelectionCharOffset = -(int)(textRun.Size * 0.2f);
                    textRun.Size = (textRun.Size * 0.5f);
                }

                bool exists = IsFontFamilyExists(textRun.Font);
                bool successfulFont = false;
                if (exists)
                {
                    // Returns -1 when the family has none of regular, bold or italic, which sends
                    // the run to the default-font fallback below.
                    int intAvailableStyle = GetAvailableFontStyleToInitialize(textRun.Font);
                    if (intAvailableStyle != -1)
                    {
                        successfulFont = true;
                        FontStyle fontStyle = (FontStyle)intAvailableStyle;
                        if ((int)fontStyle != 0 && IsFontStyleExist(textRun.Font, FontStyle.Regular))
                        {
                            fontStyle |= FontStyle.Regular;
                        }
                        // Bold, italic and underline are added only when the run asks for them and
                        // the family provides that style.
                        if ((textRun.Face & TextFace.tfTextFaceBold) == TextFace.tfTextFaceBold && fontStyle != FontStyle.Bold && IsFontStyleExist(textRun.Font, FontStyle.Bold))
                        {
                            fontStyle |= FontStyle.Bold;
                        }
                        if ((textRun.Face & TextFace.tfTextFaceItalic) == TextFace.tfTextFaceItalic && fontStyle != FontStyle.Italic && IsFontStyleExist(textRun.Font, FontStyle.Italic))
                        {
                            fontStyle |= FontStyle.Italic;
                        }
                        if ((textRun.Face & TextFace.tfTextFaceUnderline) == TextFace.tfTextFaceUnderline && IsFontStyleExist(textRun.Font, FontStyle.Underline))
                        {
                            fontStyle |= FontStyle.Underline;
                        }

                        // The run size is scaled by 0.75 and used as a point size, e.g. 16 gives a
                        // 12-point font.
                        Font font = new Font(textRun.Font, (textRun.Size * 0.75f), fontStyle);

                        richTextBox.SelectionFont = font;                       
                    }
                    else
                    {
                        successfulFont = false;
                    }
                }

                // Covers both a missing family and a family with no usable base style, using the
                // same style rules on the system default font.
                if (!exists || !successfulFont)
                {
                    int intAvailableStyle = GetAvailableFontStyleToInitialize(SystemFonts.DefaultFont.FontFamily.Name);
                    FontStyle fontStyle = (FontStyle)intAvailableStyle;
                    if ((int)fontStyle != 0 && IsFontStyleExist(SystemFonts.DefaultFont.FontFamily.Name, FontStyle.Regular))
                    {
                        fontStyle |= FontStyle.Regular;
                    }
                    if ((textRun.Face & TextFace.tfTextFaceBold) == TextFace.tfTextFaceBold && fontStyle != FontStyle.Bold && IsFontStyleExist(SystemFonts.DefaultFont.FontFamily.Name, FontStyle.Bold))
                    {
                        fontStyle |= FontStyle.Bold;
                    }
                    if ((textRun.Face & TextFace.tfTextFaceItalic) == TextFace.tfTextFaceItalic && fontStyle != FontStyle.Italic && IsFontStyleExist(SystemFonts.DefaultFont.FontFamily.Name, FontStyle.Italic))
                    {
                        fontStyle |= FontStyle.Italic;
                    }
                    if ((textRun.Face & TextFace.tfTextFaceUnderline) == TextFace.tfTextFaceUnderline && IsFontStyleExist(SystemFonts.DefaultFont.FontFamily.Name, FontStyle.Underline))
                    {
                        fontStyle |= FontStyle.Underline;
                    }

                    Font font = new Font(SystemFonts.DefaultFont.FontFamily.Name, (textRun.Size * 0.75f), fontStyle);

                    richTextBox.SelectionFont = font;
                }

                // Red is read from the lowest byte and blue from the third, e.g. 0x336699 gives
                // red 0x99, green 0x66, blue 0x33.
                int rgb = textRun.Color.RGB;
                byte r = (byte)(rgb & 0x000000FF);
                byte g = (byte)((rgb & 0x0000FF00) >> 8);
                byte b = (byte)((rgb & 0x00FF0000) >> 16);
                Color color = Color.FromArgb(r, g, b);
                richTextBox.SelectionColor = color;
                
                // Moves pos to the start of the next run, using the length the control actually
                // stores.
                pos = richTextBox.TextLength;
            }

            // Reads the RTF for the whole control, holding every run appended in this call.
            RTFAsciiData = richTextBox.Rtf;
        }

        /// <summary>
        /// Disposes of the variables from RTFConverter.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The control is released only on an explicit Dispose, not when disposing is
                // false.
                if (disposing && richTextBox != null)
                {
                    richTextBox.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Disposes of the variables from RTFConverter.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The control is already released, so the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// returns whether a system font exists given the new font's family name
        /// </summary>
        /// <param name="fontFamilyName">new font's family name</param>
        protected virtual bool IsFontFamilyExists(string fontFamilyName)
        {
            bool exists = false;
            try
            {
                // The FontFamily constructor throws for a family name that is not installed; the
                // catch turns that into false.
                using (FontFamily fontFamily = new FontFamily(fontFamilyName))
                {
                    exists = true;
                }
            }
            catch(Exception)
            {
                exists = false;
            }
            return exists;
        }

        /// <summary>
        /// returns the index of the available font style to be used by the new font
        /// </summary>
        /// <param name="fontFamilyName">new font's family name</param>
        protected virtual int GetAvailableFontStyleToInitialize(string fontFamilyName)
        {
            // 0, 1 and 2 match the numeric values of FontStyle.Regular, Bold and Italic, so the
            // caller casts the result straight to FontStyle.
            int availableStyle = -1;
            using (FontFamily fontFamily = new FontFamily(fontFamilyName))
            {
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    availableStyle = 0;
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    availableStyle = 1;
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    availableStyle = 2;
                }
            }
            return availableStyle;
        }

        /// <summary>
        /// returns whether the new font style is a system font style
        /// </summary>
        /// <param name="fontFamilyName">new font's family name</param>
        protected virtual bool IsFontStyleExist(string fontFamilyName, FontStyle font)
        {
            // Also builds a FontFamily, so it throws for an uninstalled name; ConvertToRTF calls
            // it only after IsFontFamilyExists succeeds, or with the default font's family.
            using (FontFamily fontFamily = new FontFamily(fontFamilyName))
            {
                return fontFamily.IsStyleAvailable(font);
            }
        }
    }
}
