/*
 * Defines Office core enums as type-equivalent local copies. Each is marked with the type
 * library's scope GUID and full name so it matches the real Office type. Member values must equal
 * the type library's numbers, because COM properties pass these enums as plain ints. Every Mixed
 * member here shares the value -2.
 */
using System.Runtime.InteropServices;
namespace Microsoft.Office.Core
{
    /// <summary>
    /// MsoArrowheadStyle
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoArrowheadStyle")]
    public enum MsoArrowheadStyle : int
    {
        msoArrowheadStyleMixed = -2,

        msoArrowheadNone = 1,

        msoArrowheadTriangle = 2,

        msoArrowheadOpen = 3,

        msoArrowheadStealth = 4,

        msoArrowheadDiamond = 5,

        msoArrowheadOval = 6,
    }

    /// <summary>
    /// MsoFillType
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFillType")]
    public enum MsoFillType : int
    {
        msoFillMixed = -2,

        msoFillSolid = 1,

        msoFillPatterned = 2,

        msoFillGradient = 3,

        msoFillTextured = 4,

        msoFillBackground = 5,

        msoFillPicture = 6,
    }

    /// <summary>
    /// MsoSegmentType
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoSegmentType")]
    public enum MsoSegmentType : int
    {
        /// <summary>
        /// Unlike the other enums here, this one starts at 0 and has no Mixed member.
        /// </summary>
        msoSegmentLine = 0,

        msoSegmentCurve = 1,
    }

    /// <summary>
    /// MsoShadowType
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShadowType")]
    public enum MsoShadowType : int
    {
        /// <summary>
        /// The numbered shadow styles run from 1 through 43 with no gaps.
        /// </summary>
        msoShadowMixed = -2,

        msoShadow1 = 1,

        msoShadow2 = 2,

        msoShadow3 = 3,

        msoShadow4 = 4,

        msoShadow5 = 5,

        msoShadow6 = 6,

        msoShadow7 = 7,

        msoShadow8 = 8,

        msoShadow9 = 9,

        msoShadow10 = 10,

        msoShadow11 = 11,

        msoShadow12 = 12,

        msoShadow13 = 13,

        msoShadow14 = 14,

        msoShadow15 = 15,

        msoShadow16 = 16,

        msoShadow17 = 17,

        msoShadow18 = 18,

        msoShadow19 = 19,

        msoShadow20 = 20,

        msoShadow21 = 21,

        msoShadow22 = 22,

        msoShadow23 = 23,

        msoShadow24 = 24,

        msoShadow25 = 25,

        msoShadow26 = 26,

        msoShadow27 = 27,

        msoShadow28 = 28,

        msoShadow29 = 29,

        msoShadow30 = 30,

        msoShadow31 = 31,

        msoShadow32 = 32,

        msoShadow33 = 33,

        msoShadow34 = 34,

        msoShadow35 = 35,

        msoShadow36 = 36,

        msoShadow37 = 37,

        msoShadow38 = 38,

        msoShadow39 = 39,

        msoShadow40 = 40,

        msoShadow41 = 41,

        msoShadow42 = 42,

        msoShadow43 = 43,
    }

    /// <summary>
    /// MsoTextEffectAlignment
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTextEffectAlignment")]
    public enum MsoTextEffectAlignment : int
    {
        /// <summary>
        /// InkTextObject maps Centered to 2, Right to 4, and every other member, including Mixed
        /// and the justify modes, to 1.
        /// </summary>
        msoTextEffectAlignmentMixed = -2,

        msoTextEffectAlignmentLeft = 1,

        msoTextEffectAlignmentCentered = 2,

        msoTextEffectAlignmentRight = 3,

        msoTextEffectAlignmentLetterJustify = 4,

        msoTextEffectAlignmentWordJustify = 5,

        msoTextEffectAlignmentStretchJustify = 6,
    }

    /// <summary>
    /// MsoTriState
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState : int
    {
        /// <summary>
        /// msoTrue is -1, the COM VARIANT_TRUE value. InkTextObject compares only against msoTrue,
        /// so a property reporting msoCTrue (1) would read as not set.
        /// </summary>
        msoTrue = -1,

        msoFalse = 0,

        msoCTrue = 1,

        msoTriStateToggle = -3,

        msoTriStateMixed = -2,
    }


}
