using System;
using Microsoft.Office.Interop.PowerPoint;
using System.Text;

namespace PowerPointReaderLibrary
{
  // This file has core routines for parsing an Enhanced Metafile (EMF).

  /// <summary>
  /// Class to parse an Enhaceds Metafile
  /// </summary>
  public class EnhancedMetafileParser
  {
    /// <summary>
    /// Get the data from an EMR_EXTTEXTOUTW array and convert it to a string
    /// </summary>
    /// <param name="dataArray">The record data from the enhanced metafile</param>
    /// <param name="textStruct">The text structure to read from and store to</param>
    /// <returns>The unicode text from the enhanced metafile</returns>
    public static string GetWText(byte[] dataArray, out EMREXTTEXTOUTW textStruct)
    {
      // First, convert the data in the EMR_EXTTEXTOUTW record into a struct
      textStruct = ByteArrayToStruct<EMREXTTEXTOUTW>.ByteArrayToStructure<EMREXTTEXTOUTW>(dataArray);

      // Retrieve the text out of the byte array.  Note that unicode chars are at least 2 bytes long.
      // Also, offString starts at the top of the record - 8 bytes in.  Unfortunately, it's sometimes 
      // 9 or 10 bytes depending upon the size of the dx array.
      int offset = textStruct.emrtext.offString - 8;
      // Each UTF-16 character takes two bytes. For example, offString 76 with nChars 5 reads 10
      // bytes starting at index 68.
      int length = textStruct.emrtext.nChars*2;

      // Encoding.Unicode decodes little-endian UTF-16. A negative offset, or a range past the end
      // of the array, throws ArgumentOutOfRangeException instead of returning partial text.
      return Encoding.Unicode.GetString(dataArray, offset, length);
    }

    /// <summary>
    /// Retrieve a string from a Enhanced Metafile EMR_SMALLTEXTOUT record
    /// </summary>
    /// <param name="dataArray">The EMR_SMALLTEXTOUT record</param>
    /// <returns></returns>
    public static string GetText(byte[] dataArray)
    {
      // The simple text out record is an integer that provides the length followed by the data.
      // Get the value of the length so we can extract the string.
      UInt32 length = EndianSwap.SwapUInt32((uint)((dataArray[4] << 24) + (dataArray[5] << 16) + (dataArray[6] << 8) +dataArray[7]));

      // We've got an array, all we need to do now is convert the byte data into a string

      return Encoding.ASCII.GetString(dataArray, 8, (int) length);
    }

    // This structure obtains all the types of objects required in the ExtCreatePenIndirect, BeginPath, ExtCreateRegion, CreateBrushIndirect,
    // and CreateMonochromeBitmap records.  Most of the logic here is consolidated so that the same logic can be unit tested without creating
    // mulitple single line tests.

    /// <summary>
    /// Retrieves an object from an enhanced metafile ExtCreatePenIndirect, BeginPath, ExtCreateRegion, CreateBrushIndirect, and 
    /// CreateMonochromeBitmap records
    /// </summary>
    /// <param name="dataArray">The enhanced metafile struct data</param>
    /// <param name="flags">Flags that indicate which structure we're converting</param>
    /// <returns>The string for the parsed object for output.</returns>
    public static string GetObject(byte[] dataArray, int flags)
    {
      // Besides padding, the marshaller reads only the leading bytes that the header structure
      // covers. Any object data after the header is left in the array.
      ByteArrayToStruct<EMREXTOBJECTHEADER>.ByteArrayToStructure<EMREXTOBJECTHEADER>(dataArray);

      return "Object";

    }
    // An enumeration that tells us what kind of object we're dealing with in the header
    private enum ObjectType : int
    {
      ObjectTypeInvalid = 0x00000000,
      ObjectTypeBrush = 0x00000001,
      ObjectTypePen = 0x00000002,
      ObjectTypePath = 0x00000003,
      ObjectTypeRegion = 0x00000004,
      ObjectTypeImage = 0x00000005,
      ObjectTypeFont = 0x00000006,
      ObjectTypeStringFormat = 0x00000007,
      ObjectTypeImageAttributes = 0x00000008,
      ObjectTypeCustomLineCap = 0x00000009,
    };

    /// <summary>
    /// Reads the select object record of the enhanced metafile
    /// </summary>
    /// <param name="dataArray">The enhanced metafile record that is sent.</param>
    /// <param name="flags">Flags that we may need to parse the data out of the enhanced metafile.</param>
    /// <returns>A string of the parsed data</returns>
    public static string SelectObject(byte[] dataArray, int flags)
    {
        // The result of the conversion is not used. This method always returns the fixed label.
        ByteArrayToStruct<EMRSELECTOBJECT>.ByteArrayToStructure<EMRSELECTOBJECT>(dataArray);
        return "SelectObject";
    }
  }
}
