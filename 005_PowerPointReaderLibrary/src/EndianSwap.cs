using System;

namespace PowerPointReaderLibrary
{
  // In the Enhanced Metafile Format, The numbers are stored in big endian format.  This class 
  // is needed so that the parser can convert the numbers back to little endian when reading it in.

  /// <summary>
  /// This class handles the conversion between little endian and big endian
  /// </summary>
  public class EndianSwap
  {

    /// <summary>
    /// Converts a uint32 from big Endian to Little Endian and vice-versa
    /// </summary>
    /// <param name="source">The 32 bit unsigned integer to convert</param>
    /// <returns>The conversion back and forth</returns>
    static public UInt32 SwapUInt32(UInt32 source)
    {
      // Reverses the four bytes. For example, 0x11223344 becomes 0x44332211. Applying it twice
      // gives back the original value, so one method serves both directions.
      return (0x000000FF & (source >> 24)) |
              (0x0000FF00 & (source >> 8)) |
              (0x00FF0000 & (source << 8)) |
              (0xFF000000 & (source << 24));
    }

    /// <summary>
    ///  Converts a 32 bit signed integer from big endia to little endian and vice-versa
    /// </summary>
    /// <param name="source">The number to convert</param>
    /// <returns>The Conversion</returns>
    static public Int32 SwapInt32(Int32 source)
    {
      // The casts only reinterpret the bits, so negative values round-trip. For example, -2
      // (0xFFFFFFFE) becomes 0xFEFFFFFF.
      return (Int32) (SwapUInt32((UInt32) source));
    }

    /// <summary>
    /// Converts a Point object from big endian to little endian and back
    /// </summary>
    /// <param name="source">The source point</param>
    /// <returns>The converted point</returns>
    static public POINTL SwapPoint(POINTL source)
    {
      POINTL s = new POINTL();
      s.x = SwapInt32(source.x);
      s.y = SwapInt32(source.y);
      return s;
    }

    /// <summary>
    /// Converts a rectangle object from big endian to little endian and back
    /// </summary>
    /// <param name="source">The source rectangle</param>
    /// <returns>The converted rectangle</returns>
    static public RECTL SwapRect(RECTL source)
    {
      RECTL s = new RECTL();
      s.left = SwapInt32(source.left);
      s.top = SwapInt32(source.top);
      s.right = SwapInt32(source.right);
      s.bottom = SwapInt32(source.bottom);
      return s;
    }

    /// <summary>
    /// Converts the EMRTEXT structure from big endian to little endian and vice-versa
    /// </summary>
    /// <param name="source">The source EMRTEXT structure</param>
    /// <returns>The converted EMRTEXT structure</returns>
    static public EMRTEXT SwapEMRText(EMRTEXT source)
    {
      // Each field is swapped on its own because byte order applies per integer, not to the
      // structure as a whole. Swapping the whole block would also exchange the positions of the
      // fields.
      EMRTEXT emrText = new EMRTEXT();
      emrText.ptlReference = SwapPoint(source.ptlReference);
      emrText.nChars = SwapInt32(source.nChars);
      emrText.offString = SwapInt32(source.offString);
      emrText.fOptions = SwapInt32(source.fOptions);
      emrText.rcl = SwapRect(source.rcl);
      emrText.offDx = SwapInt32(source.offDx);
      return emrText;
    }
  }
}
