using System;
using System.Runtime.InteropServices;

namespace PowerPointReaderLibrary
{
  // This class is used to convert the data in a byte array to a structure.  In order for it to work, data has to be in a 
  // simple object, not one that includes arrays or strings or anything else that requires pointers.

  // Simple objects from our structure are: INT32, INT16, UINT32, UINT16, and DWORD.  RECTL and POINTL are also simple structures
  // as is the EMRTEXT structure

  /// <summary>
  /// This class converts a byte array to a structure
  /// </summary>
  /// <typeparam name="U">An object</typeparam>
  public class ByteArrayToStruct<U>
  {
    /// <summary>
    /// This just converts an array to a structure
    /// </summary>
    /// <typeparam name="T">A base structure</typeparam>
    /// <param name="bytes">The source byte array</param>
    /// <returns>The converted structure</returns>
    public static T ByteArrayToStructure<T>(byte[] bytes) where T : struct
    {
      // A record that is shorter than the structure is padded with zeros so that the
      // marshaller never reads beyond the end of the array.
      int size = Marshal.SizeOf(typeof(T));
      // Only the first size bytes are read. A shorter array is copied into a zeroed buffer, so
      // trailing fields come out as 0. A null array throws here.
      if (bytes.Length < size)
      {
        var padded = new byte[size];
        Buffer.BlockCopy(bytes, 0, padded, 0, bytes.Length);
        bytes = padded;
      }

      // The array is pinned so the collector cannot move it while PtrToStructure reads from its
      // raw address.
      GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
      try
      {
        var stuff = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
        return stuff;
      }
      finally
      {
        // Freeing in finally releases the pin even when marshalling throws.
        handle.Free();
      }
    }
  }
}
