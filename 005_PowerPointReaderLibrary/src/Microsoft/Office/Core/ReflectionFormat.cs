/*
 * Declares local, type-equivalent copies of Office and PowerPoint COM interfaces, each limited to
 * the members listed here. TypeIdentifier together with the Guid lets the runtime treat these as
 * the same types as the interop interfaces. Each DispId must match the COM dispatch ID so that
 * calls reach the right member. InkTextObject reads ColorFormat.RGB, BulletFormat.Type and
 * ActionSettings through these declarations.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// ReflectionFormat
    /// </summary>
    [ComImport, Guid("000C03BE-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface ReflectionFormat : _IMsoDispObj
    {
        #region Type property
        /// <summary>
        /// The dispatch IDs skip from 1 to 3 because they follow the COM type, not a sequence; only
        /// Type and Size are declared.
        /// </summary>
        [DispId(1)]
        MsoReflectionType Type { get; set; }

        #endregion
        #region Size property
        [DispId(3)]
        float Size { get; set; }

        #endregion

    }


}

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// ActionSettings
    /// </summary>
    [ComImport, Guid("9149348C-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface ActionSettings : Collection
    {
        #region GetEnumerator method
        /// <summary>
        /// DispId -4 is the standard COM enumerator ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so the collection can be walked with foreach.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        #endregion

    }

    /// <summary>
    /// ActionSetting
    /// </summary>
    [ComImport, Guid("9149348D-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface ActionSetting
    {
        #region Action property
        [DispId(2003)]
        PpActionType Action { get; set; }

        #endregion
        #region Hyperlink property
        [DispId(2008)]
        Hyperlink Hyperlink { [return: MarshalAs(UnmanagedType.Interface)] get; }

        #endregion
        #region SoundEffect property
        [DispId(2009)]
        SoundEffect SoundEffect { [return: MarshalAs(UnmanagedType.Interface)] get; }

        #endregion

    }

    /// <summary>
    /// Adjustments
    /// </summary>
    [ComImport, Guid("9149347C-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface Adjustments
    {
        #region [Default] Item Method
        /// <summary>
        /// DispId 0 makes this indexer the default member, so indexing the object calls it.
        /// </summary>
        [DispId(0)]
        float this[[In] int Index] { get; set; }

        #endregion
        #region Count property
        [DispId(2)]
        int Count { get; }

        #endregion

    }

    /// <summary>
    /// BulletFormat
    /// </summary>
    [ComImport, DefaultMember("Visible"), Guid("91493497-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface BulletFormat
    {
        #region [Default] Visible property
        [DispId(0)]
        Microsoft.Office.Core.MsoTriState Visible { get; set; }

        #endregion
        #region Type property
        [DispId(2008)]
        PpBulletType Type { get; set; }

        #endregion

    }

    /// <summary>
    /// ColorFormat
    /// </summary>
    [ComImport, Guid("91493452-5A91-11CF-8700-00AA0060263B"), DefaultMember("RGB")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface ColorFormat
    {
        #region [Default] RGB property
        /// <summary>
        /// This is the OLE color that InkTextObject unpacks, with red in the low byte and blue in
        /// the third byte.
        /// </summary>
        [DispId(0)]
        int RGB { get; set; }

        #endregion

    }


}
