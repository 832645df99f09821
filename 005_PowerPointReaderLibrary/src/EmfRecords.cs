using System.Runtime.InteropServices;

namespace PowerPointReaderLibrary
{
  // The enhanced metafile records read by EnhancedMetafileParser and swapped by EndianSwap.
  // GDI+ hands a record's data over without its 8 byte record header, so none of these holds it.

  [StructLayout(LayoutKind.Sequential)]
  public struct POINTL
  {
    public int x;
    public int y;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct RECTL
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct EMRTEXT
  {
    public POINTL ptlReference;
    public int nChars;
    public int offString;
    public int fOptions;
    public RECTL rcl;
    public int offDx;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct EMREXTTEXTOUTW
  {
    public RECTL rclBounds;
    public int iGraphicsMode;
    public float exScale;
    public float eyScale;
    public EMRTEXT emrtext;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct EMREXTOBJECTHEADER
  {
    public uint ihObject;
    public uint offBmi;
    public uint cbBmi;
    public uint offBits;
    public uint cbBits;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct EMRSELECTOBJECT
  {
    public uint ihObject;
  }
}
