using System.Text;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointReaderLibrary
{
  /// <summary>
  /// This classs implements the functionality to keep information about the text run.
  /// </summary>
  public class InkTextRun
  {
    /// <summary>
    /// A text string
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    /// The name of the font
    /// </summary>
    public string Font { get; set; }

    /// <summary>
    /// the current font face
    /// </summary>
    public ulong Face { get; set; }

    /// <summary>
    /// The current font alignment
    /// </summary>
    public ulong Alignment { get; set; }

    /// <summary>
    /// The eight of the current font
    /// </summary>
    public float Size { get; set; }

    /// <summary>
    /// The current font color
    /// </summary>
    public ColorFormat Color { get; set; }

    /// <summary>
    /// The current indentation level
    /// </summary>
    public int IndentLevel { get; set; }

    /// <summary>
    /// Whether we're currently doing a bullet list
    /// </summary>
    public bool IsBulletList { get; set; }

    /// <summary>
    /// Overrides the toString method for debugging information.
    /// </summary>
    /// <returns>A string for reading.</returns>
    public override string ToString()
    {
      // Size, Color, Alignment, IndentLevel and IsBulletList do not appear in this output, so two
      // runs that differ only in those print the same text.
      var sb = new StringBuilder();
      sb.Append("Text:");
      sb.Append(Text);
      sb.Append("Font:");
      sb.Append(Font);
      sb.Append("Face:");
      // Every face constant is a single distinct bit, so each test checks exactly one flag. Names
      // are appended with no separator. For example, Face 3 (Bold|Italic) gives "Face:BoldItalic",
      // and Face 0 gives just "Face:".
      if ((Face & Bold) == Bold) { sb.Append("Bold"); }
      if ((Face & Italic) == Italic) { sb.Append("Italic"); }
      if ((Face & Underline) == Underline) { sb.Append("Underline"); }
      if ((Face & Superscript) == Superscript) { sb.Append("Superscript"); }
      if ((Face & Subscript) == Subscript) { sb.Append("Subscript"); }
      if ((Face & Shadow) == Shadow) { sb.Append("Shadow"); }
      if ((Face & Emboss) == Emboss) { sb.Append("Emboss"); }
      return sb.ToString();
    }

    // This contains the bitmasks for the various fonts.
    
    // The text is in bold.
    public const int Bold = 0x00000001;
    
    // The text is italicized.
    public const int Italic = 0x00000002;
    
    // The text is underlined.
    public const int Underline = 0x00000004;
    
    //  The text is superscript.
    public const int Superscript = 0x00000008;

    // The text is subscript.
    public const int Subscript = 0x00000010;
    
    //  An outline is drawn next to the character border.
    public const int Shadow = 0x00000020;

    // An embossing effect is applied to the text.
    public const int Emboss = 0x00000040;

    // This is a dictionary to store the debug information about the fonts in the text.  It just
    // does the translation between the above constants and the strings that we can console.write
    // for debug purposes.
    static Dictionary<int, string> debugFaceDictionary = new Dictionary<int,string>();

    /// <summary>
    /// The default constructor which builds the dictionary for debug messages.
    /// </summary>
    public InkTextRun()
    {
      // Setup the dictionary if the dictionary has not been filled in.
      if (debugFaceDictionary.Count == 0)
      {
        // The dictionary is static and shared by all instances. The Count check means only the
        // first constructed instance fills it, and later instances leave the existing entries as
        // they are.
        debugFaceDictionary[InkTextRun.Bold] = "Bold";
        debugFaceDictionary[InkTextRun.Italic] = "Italic";
        debugFaceDictionary[InkTextRun.Underline] = "Underline";
        debugFaceDictionary[InkTextRun.Superscript] = "Superscript";
        debugFaceDictionary[InkTextRun.Shadow] = "Shadow";
        debugFaceDictionary[InkTextRun.Emboss] = "Emboss";
      }      
    }

    // Paragraph alignment constants.
    
    // Left justification
    public const int LeftJust = 0x000000001;
    
    // Center Justification
    public const int CenterJust = 0x00000002;
    
    // Right Justification
    public const int RightJust = 0x00000004;

  }
}
