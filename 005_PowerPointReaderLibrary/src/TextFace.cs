namespace PowerPointReaderLibrary
{
  /// <summary>
  /// The face bits RTFConverter tests in InkTextRun.Face; the same values as InkTextRun's constants.
  /// </summary>
  public static class TextFace
  {
    public const int tfTextFaceBold = InkTextRun.Bold;
    public const int tfTextFaceItalic = InkTextRun.Italic;
    public const int tfTextFaceUnderline = InkTextRun.Underline;
    public const int tfTextFaceSuperScript = InkTextRun.Superscript;
    public const int tfTextFaceSubScript = InkTextRun.Subscript;
  }
}
