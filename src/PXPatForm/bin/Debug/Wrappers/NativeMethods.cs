/*
 * Provides Win32 and C runtime imports plus the string and font conversions the wrappers use.
 * Every import except strncpy sets SetLastError; strncpy instead uses the cdecl convention of
 * msvcrt. All imports skip the per-call unmanaged code security check. ToManagedString and
 * ToAnsiString convert between managed strings and null-terminated ANSI buffers, ToByteArray
 * builds a fixed-length byte array, and ToDTFont reads a GDI font handle into a DTFont.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

internal static unsafe partial class NativeMethods
{
    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    [DllImport("gdi32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetObjectA(void* h, int c, void* pv);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetWindowRect(IntPtr hWnd, tagRECT* lpRect);

    [DllImport("ole32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CoInitializeEx(void* pvReserved, uint dwCoInit);

    [DllImport("gdi32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern IntPtr CreateFontIndirectA(tagLOGFONTA* lplf);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* strncpy(sbyte* destination, sbyte* source, uint count);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InvalidateRect(IntPtr hWnd, tagRECT* lpRect, int bErase);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WideCharToMultiByte(uint codePage, uint flags, char* wideChars, int wideCount, sbyte* multiBytes, int multiByteCount, sbyte* defaultChar, int* usedDefaultChar);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void OutputDebugStringA(sbyte* outputString);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    /// <summary>
    /// Reads bytes up to the first null using the system default code page, so the pointer must
    /// reference a terminated buffer.
    /// </summary>
    internal static string ToManagedString(sbyte* text)
    {
        return new string(text);
    }

    /// <summary>
    /// The returned buffer comes from CoTaskMem and must be released with Marshal.FreeCoTaskMem, as
    /// ReadRow does.
    /// </summary>
    internal static sbyte* ToAnsiString(string text)
    {
        IntPtr buffer = Marshal.StringToCoTaskMemAnsi(text);
        return (sbyte*)buffer.ToPointer();
    }

    /// <summary>
    /// Array.Resize pads with zeros or truncates, so the result is exactly length bytes. A negative
    /// length throws.
    /// </summary>
    internal static byte[] ToByteArray(string data, int length)
    {
        byte[] bytes = Encoding.Default.GetBytes(data);
        Array.Resize(ref bytes, length);
        return bytes;
    }

    /// <summary>
    /// Takes only the face name, height, weight and italic flag from the LOGFONTA that GetObjectA
    /// fills. Any nonzero lfItalic counts as italic.
    /// </summary>
    internal static WPFControls.Models.DTFont ToDTFont(IntPtr font)
    {
        tagLOGFONTA logFont = new tagLOGFONTA();
        GetObjectA(font.ToPointer(), sizeof(tagLOGFONTA), &logFont);
        WPFControls.Models.DTFont result = new WPFControls.Models.DTFont();
        result.FaceName = ToManagedString(logFont.lfFaceName);
        result.Height = logFont.lfHeight;
        result.Weight = logFont.lfWeight;
        result.Italic = logFont.lfItalic != 0;
        return result;
    }
}
