// Stand-in for the PowerPoint and Office automation interfaces (no interop package is served here).
// Only the types and members that 005_PowerPointReaderLibrary calls, with the real enum values;
// src/Microsoft/Office/Core in 005 already declares the rest. PresentationModel.cs implements them.
using System.Collections;

namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj
    {
    }

    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoCallout = 2,
        msoChart = 3,
        msoFreeform = 5,
        msoGroup = 6,
        msoLine = 9,
        msoPicture = 13,
        msoPlaceholder = 14,
        msoMedia = 16,
        msoTextBox = 17,
        msoTable = 19,
        msoDiagram = 21,
        msoSmartArt = 24,
    }

    public enum MsoAutoShapeType
    {
        msoShapeMixed = -2,
        msoShapeRectangle = 1,
        msoShapeIsoscelesTriangle = 7,
        msoShapeRightTriangle = 8,
        msoShapeOval = 9,
        msoShapeHexagon = 10,
        msoShapeRegularPentagon = 12,
        msoShapeRightArrowCallout = 53,
        msoShapeQuadArrowCallout = 59,
        msoShape5pointStar = 92,
        msoShapeRectangularCallout = 105,
        msoShapeLineCallout4BorderandAccentBar = 124,
        msoShapeNotPrimitive = 138,
    }

    public enum MsoLineDashStyle
    {
        msoLineSolid = 1,
        msoLineSquareDot = 2,
        msoLineRoundDot = 3,
        msoLineDash = 4,
        msoLineDashDot = 5,
        msoLineDashDotDot = 6,
        msoLineLongDash = 7,
        msoLineLongDashDot = 8,
        msoLineLongDashDotDot = 9,
        msoLineSysDash = 10,
        msoLineSysDot = 11,
        msoLineSysDashDot = 12,
    }

    public enum MsoReflectionType
    {
        msoReflectionTypeNone = 0,
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using Microsoft.Office.Core;

    public enum PpActionType
    {
        ppActionNone = 0,
        ppActionNextSlide = 1,
        ppActionPreviousSlide = 2,
        ppActionFirstSlide = 3,
        ppActionLastSlide = 4,
        ppActionHyperlink = 7,
    }

    public enum PpSoundEffectType
    {
        ppSoundFile = 2,
    }

    public enum PpBulletType
    {
        ppBulletNone = 0,
        ppBulletUnnumbered = 1,
        ppBulletNumbered = 2,
    }

    public enum PpMediaType
    {
        ppMediaTypeMixed = -2,
        ppMediaTypeSound = 2,
        ppMediaTypeMovie = 3,
    }

    public enum PpShapeFormat
    {
        ppShapeFormatEMF = 5,
    }

    public enum PpExportMode
    {
        ppRelativeToSlide = 1,
    }

    public enum PpAutoSize
    {
        ppAutoSizeNone = 0,
        ppAutoSizeShapeToFitText = 1,
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11,
    }

    public interface Collection
    {
    }

    public interface Application
    {
        Presentations Presentations { get; }
    }

    public interface Presentations
    {
        /// <summary>
        /// These arguments have no defaults here, unlike the interop signature, so every caller
        /// passes all four.
        /// </summary>
        Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow);
    }

    public interface Presentation
    {
        Slides Slides { get; }
        void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts);
        void Close();
    }

    public interface Slides : IEnumerable
    {
        int Count { get; }
    }

    public interface Slide
    {
        int SlideIndex { get; }
        Shapes Shapes { get; }
        _Master Master { get; }
        SlideRange Duplicate();
        void Delete();
        void Export(string FileName, string FilterName, int ScaleWidth, int ScaleHeight);
    }

    public interface _Master
    {
        float Width { get; }
        float Height { get; }
    }

    public interface SlideRange
    {
        Shapes Shapes { get; }
    }

    public interface Shapes : IEnumerable
    {
        int Count { get; }
        /// <summary>
        /// This takes only an int here; PowerPoint's Shapes indexer takes an object, which is a
        /// one-based number or a shape name.
        /// </summary>
        Shape this[int Index] { get; }
    }

    public interface GroupShapes : IEnumerable
    {
    }

    public interface Shape
    {
        int Id { get; }
        string Name { get; set; }
        float Top { get; }
        float Left { get; }
        float Width { get; }
        float Height { get; }
        float Rotation { get; set; }
        MsoShapeType Type { get; }
        MsoAutoShapeType AutoShapeType { get; }
        MsoTriState HasTextFrame { get; }
        MsoTriState Visible { get; }
        MsoTriState HorizontalFlip { get; }
        MsoTriState VerticalFlip { get; }
        TextFrame TextFrame { get; }
        FillFormat Fill { get; }
        LineFormat Line { get; }
        ShadowFormat Shadow { get; }
        ReflectionFormat Reflection { get; }
        TextEffectFormat TextEffect { get; }
        ShapeNodes Nodes { get; }
        GroupShapes GroupItems { get; }
        PpMediaType MediaType { get; }
        ActionSettings ActionSettings { get; }
        Adjustments Adjustments { get; }
        void Export(string PathName, PpShapeFormat Filter, int ScaleWidth, int ScaleHeight, PpExportMode ExportMode);
        void Delete();
    }

    public interface TextFrame
    {
        MsoTriState HasText { get; }
        TextRange TextRange { get; }
        PpAutoSize AutoSize { get; }
        void DeleteText();
    }

    public interface TextRange : IEnumerable
    {
        /// <summary>
        /// Start and Length have no defaults here; the interop gives both a default of -1.
        /// </summary>
        TextRange Runs(int Start, int Length);
        Font Font { get; }
        string Text { get; }
        int IndentLevel { get; }
        ParagraphFormat ParagraphFormat { get; }
        ActionSettings ActionSettings { get; }
    }

    public interface Font
    {
        string Name { get; }
        MsoTriState Bold { get; }
        MsoTriState Italic { get; }
        MsoTriState Underline { get; }
        MsoTriState Superscript { get; }
        MsoTriState Subscript { get; }
        MsoTriState Shadow { get; }
        MsoTriState Emboss { get; }
        float Size { get; }
        ColorFormat Color { get; }
    }

    public interface ParagraphFormat
    {
        BulletFormat Bullet { get; }
    }

    public interface FillFormat
    {
        MsoTriState Visible { get; }
        ColorFormat ForeColor { get; }
        float Transparency { get; }
        MsoFillType Type { get; }
    }

    public interface LineFormat
    {
        MsoTriState Visible { get; }
        ColorFormat ForeColor { get; }
        float Transparency { get; }
        float Weight { get; }
        MsoLineDashStyle DashStyle { get; }
        MsoArrowheadStyle BeginArrowheadStyle { get; }
        MsoArrowheadStyle EndArrowheadStyle { get; }
    }

    public interface ShadowFormat
    {
        MsoTriState Visible { get; }
        MsoShadowType Type { get; }
        float Size { get; }
    }

    public interface TextEffectFormat
    {
        MsoTextEffectAlignment Alignment { get; }
    }

    public interface ShapeNodes : IEnumerable
    {
    }

    public interface ShapeNode
    {
        object Points { get; }
        MsoSegmentType SegmentType { get; }
    }

    public interface Hyperlink
    {
        string Address { get; }
        string SubAddress { get; }
    }

    public interface SoundEffect
    {
        string Name { get; }
        PpSoundEffectType Type { get; }
    }
}
