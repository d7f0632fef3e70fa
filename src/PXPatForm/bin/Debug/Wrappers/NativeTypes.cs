/*
 * Declares the value types that the data-table wrapper methods take by pointer. Sequential layout
 * keeps each field in its declared order in memory, and the fixed buffers place their arrays
 * inline, so every byte lives inside the struct. Reading a fixed buffer needs an unsafe context.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct tagLOGFONTA
{
    public int lfHeight;
    public int lfWidth;
    public int lfEscapement;
    public int lfOrientation;
    public int lfWeight;
    public byte lfItalic;
    public byte lfUnderline;
    public byte lfStrikeOut;
    public byte lfCharSet;
    public byte lfOutPrecision;
    public byte lfClipPrecision;
    public byte lfQuality;
    public byte lfPitchAndFamily;
    public fixed sbyte lfFaceName[32];
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct apt_info
{
    public fixed sbyte time[10];
    public fixed sbyte dsptime[10];
    /// <summary>
    /// This buffer alone is 405 * 70 = 28350 bytes, so copying an apt_info by value copies more
    /// than 28 KB.
    /// </summary>
    public fixed sbyte chair[405 * 70];
}

[StructLayout(LayoutKind.Sequential)]
internal struct _tagDTCOLORSTRUCT
{
    public uint bkgrdColor;
    public uint textColor;
    public uint selBkgrdColor;
    public uint selTextColor;
    public uint secondaryBkgrdColor;
    public int style;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _MWData
{
    public uint hatchColour;
    public int hFont;
    public int numStrings;
    public int x;
    public int y;
    public int width;
    public int height;
    public int shadowDepth;
    public int mode;
    /// <summary>
    /// The strings buffer is 14 * 71 = 994 bytes and extraInfo is 256 bytes, both placed after 36
    /// bytes of integer fields.
    /// </summary>
    public fixed sbyte strings[14 * 71];
    public fixed sbyte extraInfo[256];
}
