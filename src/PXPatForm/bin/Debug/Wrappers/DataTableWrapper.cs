/*
 * Hosts WPF DataTable controls as child windows of a native parent and exposes them through flat
 * methods that take native structs and return int status codes. Each wrapper places its control in
 * an HwndSource created as a visible child window, hooks the dialog-code message so keyboard input
 * reaches the control, and keeps the resulting handle. Raw apt_info, _tagDTCOLORSTRUCT and _MWData
 * memory is read at fixed byte offsets into model objects before it is handed to the control, and
 * ReadRow writes results back into the caller's buffer. The drag-and-drop, scheduler and
 * weekday-title subclasses add factories that take their control from DataTableFactory and return
 * null if construction throws.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;

internal unsafe partial class DataTableWrapper : IDataTableWrapper, IDisposable
{
    /// <summary>
    /// Win32 WM_GETDLGCODE message. DialogCodeHook answers it with DlgcWantAllInput so that a host
    /// dialog passes keyboard input to the control instead of using it for navigation.
    /// </summary>
    private const int WmGetDlgCode = 135;
    private const int DlgcWantAllInput = 135;
    /// <summary>
    /// Window styles for the HwndSource: a child of the given parent that is visible as soon as it
    /// is created.
    /// </summary>
    private const int WsChild = 0x40000000;
    private const int WsVisible = 0x10000000;

    /// <summary>
    /// Byte layout of apt_info: Time is at 0 and Dsptime at 10, followed by 405 chair strings of 70
    /// bytes each from byte 20. Chair i therefore starts at 20 + 70 * i, so chair 2 is at 160 and
    /// chair 404 is at 28300.
    /// </summary>
    private const int AptDsptimeOffset = 10;
    private const int AptChairOffset = 20;
    private const int AptChairLength = 70;
    private const int AptChairCount = 405;

    /// <summary>
    /// Byte layout of _MWData after its nine leading 4-byte ints. The strings are 71 bytes each and
    /// start at byte 36 (9 * 4), so string i is at 36 + 71 * i. String 13 starts at 959 and ends
    /// exactly where ExtraInfo begins at 1030.
    /// </summary>
    private const int MWDataStringsOffset = 36;
    private const int MWDataStringLength = 71;
    private const int MWDataExtraInfoOffset = 1030;

    /// <summary>
    /// Pointer kept exactly as passed to DDDataTableWrapper.SetData and returned as is by GetData.
    /// The struct it points to is not copied.
    /// </summary>
    protected _MWData* data;
    /// <summary>
    /// The WPF control that the forwarding methods call.
    /// </summary>
    protected WPFControls.DataTable dataTable;
    protected IntPtr hwnd;
    protected HwndSource hwndSource;

    internal DataTableWrapper(WPFControls.DataTable dataTable, IntPtr parent, int x, int y, int width, int height)
    {
        this.dataTable = dataTable;
        // The control lives in its own HwndSource, created as a visible child of parent at the
        // given position and size. Native code can therefore treat it as an ordinary child window
        // through hwnd.
        hwndSource = new HwndSource(0, WsChild | WsVisible, 0, x, y, width, height, "DataTable", parent);
        hwndSource.AddHook(DialogCodeHook);
        hwndSource.RootVisual = dataTable;
        hwnd = hwndSource.Handle;
    }

    /// <summary>
    /// A null instance, or one that is not IDisposable, is a no-op because the as cast yields null.
    /// </summary>
    internal static void Destroy(IDataTableWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// Only WM_GETDLGCODE is handled. Any other message returns zero with handled left false, so
    /// WPF processes it as usual.
    /// </summary>
    internal static IntPtr DialogCodeHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg == WmGetDlgCode)
        {
            handled = true;
            return new IntPtr(DlgcWantAllInput);
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// Builds a new Apt_info from raw apt_info memory. Time and Dsptime are read from bytes 0 and
    /// 10. Each of the 405 chairs is read at its 70-byte step, and one empty DTCell is added per
    /// chair so that Chair and Cells line up by index. Every string is read up to its first null
    /// byte, so the source fields must be null-terminated.
    /// </summary>
    internal static WPFControls.Models.Apt_info ToAptInfo(apt_info* source)
    {
        sbyte* bytes = (sbyte*)source;
        WPFControls.Models.Apt_info result = new WPFControls.Models.Apt_info();
        result.Time = NativeMethods.ToManagedString(bytes);
        result.Dsptime = NativeMethods.ToManagedString(bytes + AptDsptimeOffset);
        result.DataLength = AptChairCount;
        sbyte* chair = bytes + AptChairOffset;
        for (int i = 0; i < AptChairCount; i++)
        {
            result.Chair[i] = NativeMethods.ToManagedString(chair);
            result.Cells.Add(new WPFControls.Models.DTCell());
            chair += AptChairLength;
        }
        return result;
    }

    /// <summary>
    /// Reads the struct as six 4-byte values. The first five are colours in Win32 COLORREF order:
    /// red in the low byte, then green, then blue, with the top byte ignored. The sixth is the cell
    /// background style. For example, 0x00FF8000 gives red 0x00, green 0x80 and blue 0xFF.
    /// </summary>
    internal static WPFControls.Models.TagDTColor ToTagDTColor(_tagDTCOLORSTRUCT* source)
    {
        uint* colors = (uint*)source;
        WPFControls.Models.TagDTColor result = new WPFControls.Models.TagDTColor();
        uint background = colors[0];
        result.BkgrdColor = Color.FromRgb((byte)background, (byte)(background >> 8), (byte)(background >> 16));
        uint text = colors[1];
        result.TextColor = Color.FromRgb((byte)text, (byte)(text >> 8), (byte)(text >> 16));
        uint selBackground = colors[2];
        result.SelBkgrdColor = Color.FromRgb((byte)selBackground, (byte)(selBackground >> 8), (byte)(selBackground >> 16));
        uint selText = colors[3];
        result.SelTextColor = Color.FromRgb((byte)selText, (byte)(selText >> 8), (byte)(selText >> 16));
        uint secondaryBackground = colors[4];
        result.SecondaryBkgrdColor = Color.FromRgb((byte)secondaryBackground, (byte)(secondaryBackground >> 8), (byte)(secondaryBackground >> 16));
        result.Style = (WPFControls.Models.DTCellBackgroundStyle)((int*)source)[5];
        return result;
    }

    /// <summary>
    /// fields[0] is the hatch colour in the same low-byte-red order, and fields[1] is a GDI font
    /// handle read back through ToDTFont. fields[2] is the number of strings to copy, and fields[3]
    /// to fields[6] are the x, y, width and height of Size. fields[7] is the shadow depth and
    /// fields[8] is the mode.
    /// </summary>
    internal static WPFControls.Models.MWData ToMWData(_MWData* source)
    {
        int* fields = (int*)source;
        sbyte* bytes = (sbyte*)source;
        WPFControls.Models.MWData result = new WPFControls.Models.MWData();
        uint hatch = (uint)fields[0];
        result.HatchColour = Color.FromRgb((byte)hatch, (byte)(hatch >> 8), (byte)(hatch >> 16));
        result.DTFont = NativeMethods.ToDTFont(new IntPtr(fields[1]));
        result.NumStrings = fields[2];
        // Copies exactly fields[2] strings. A count of zero or less copies none.
        for (int i = 0; i < fields[2]; i++)
        {
            result.Strings[i] = NativeMethods.ToManagedString(bytes + MWDataStringsOffset + i * MWDataStringLength);
        }
        result.ExtraInfo = NativeMethods.ToManagedString(bytes + MWDataExtraInfoOffset);
        result.Size = new System.Drawing.Rectangle(fields[3], fields[4], fields[5], fields[6]);
        result.ShadowDepth = fields[7];
        result.Mode = fields[8];
        return result;
    }

    public IntPtr GetHwnd()
    {
        return hwnd;
    }

    /// <summary>
    /// Control results are cast to int so that native callers get a plain status code.
    /// </summary>
    public int ResetData(bool clear)
    {
        return (int)dataTable.ResetData(clear);
    }

    public int SetWindowStyle(uint windowStyle)
    {
        return 0;
    }

    public int GetColCount()
    {
        return dataTable.GetColCount();
    }

    public int SetColCount(int columnCount)
    {
        return (int)dataTable.SetColCount(columnCount);
    }

    public ushort GetColStyle(ushort aColumnNumber)
    {
        return dataTable.GetColStyle(aColumnNumber);
    }

    public int SetColStyle(ushort aColumnNumber, ushort columnStyle)
    {
        return (int)dataTable.SetColStyle(aColumnNumber, columnStyle);
    }

    public int SetColType(ushort aColumnNumber, ushort aColumnType)
    {
        return 0;
    }

    public int SetColLength(ushort aColumnNumber, ushort columnLength)
    {
        return 0;
    }

    public int GetColWidth(ushort aColumnNumber)
    {
        return dataTable.GetColWidth(aColumnNumber);
    }

    public int SetColWidth(ushort aColumnNumber, int columnWidth)
    {
        return (int)dataTable.SetColWidth(aColumnNumber, columnWidth);
    }

    /// <summary>
    /// aColumnHead is read as a null-terminated ANSI string. A null pointer gives a null heading.
    /// </summary>
    public int SetColHead(ushort aColumnNumber, sbyte* aColumnHead)
    {
        return (int)dataTable.SetColHead(aColumnNumber, Marshal.PtrToStringAnsi((IntPtr)aColumnHead));
    }

    public uint GetRowCount()
    {
        return (uint)dataTable.GetRowCount();
    }

    public uint GetTopIndex()
    {
        return (uint)dataTable.GetTopIndex();
    }

    public int SetTopIndex(uint aRowNumber)
    {
        return (int)dataTable.SetTopIndex(aRowNumber);
    }

    public ushort GetLeftIndex()
    {
        return dataTable.GetLeftIndex();
    }

    public int SetLeftIndex(ushort aColumnNumber)
    {
        return (int)dataTable.SetLeftIndex(aColumnNumber);
    }

    public uint GetCurRow()
    {
        return (uint)dataTable.GetCurRow();
    }

    public ushort GetCurCol()
    {
        return dataTable.GetCurCol();
    }

    public int SetCurCell(ushort aColumnNumber, uint aRowNumber)
    {
        return (int)dataTable.SetCurCell(aColumnNumber, aRowNumber);
    }

    public int SetAccessPos(ushort aColumnNumber, uint aRowNumber)
    {
        return (int)dataTable.SetAccessPos(aColumnNumber, aRowNumber);
    }

    /// <summary>
    /// Only Time and Dsptime are written back, each with strncpy limited to 10 bytes into its field
    /// at offset 0 or 10. A value of 10 or more characters fills the field with no terminating
    /// null, and a shorter value is padded with zeros. A nonzero result from the control is
    /// returned before the buffer is touched.
    /// </summary>
    public int ReadRow(ushort anAccessMode, void* theRowData)
    {
        WPFControls.Models.Apt_info row = new WPFControls.Models.Apt_info();
        int result = (int)dataTable.ReadRow(anAccessMode, ref row);
        if (result != 0)
        {
            return result;
        }
        // ToAnsiString allocates with CoTaskMem, so each copy is freed right after strncpy has
        // used it.
        sbyte* time = NativeMethods.ToAnsiString(row.Time);
        NativeMethods.strncpy((sbyte*)theRowData, time, 10u);
        Marshal.FreeCoTaskMem((IntPtr)time);
        sbyte* dsptime = NativeMethods.ToAnsiString(row.Dsptime);
        NativeMethods.strncpy((sbyte*)theRowData + AptDsptimeOffset, dsptime, 10u);
        Marshal.FreeCoTaskMem((IntPtr)dsptime);
        return 0;
    }

    public int UpdateRow(ushort anAccessMode, void* theRowData)
    {
        return 0;
    }

    /// <summary>
    /// The native row goes through ToAptInfo, which reads all 405 chair strings, so theRowData must
    /// point at a full apt_info.
    /// </summary>
    public int InsertRow(ushort anAccessMode, void* theRowData)
    {
        return (int)dataTable.InsertRow(anAccessMode, ToAptInfo((apt_info*)theRowData));
    }

    public int DeleteCol(ushort anAccessMode)
    {
        return (int)dataTable.DeleteCol(anAccessMode);
    }

    public int ReplicateColTo(ushort anAccessMode, ushort aNewColumnNumber)
    {
        return (int)dataTable.ReplicateColTo(anAccessMode, aNewColumnNumber);
    }

    /// <summary>
    /// theCellData is read as a null-terminated ANSI string.
    /// </summary>
    public int UpdateCell(ushort anAccessMode, void* theCellData)
    {
        return (int)dataTable.UpdateCell(anAccessMode, Marshal.PtrToStringAnsi((IntPtr)theCellData));
    }

    public uint GetNotifyRow()
    {
        return (uint)dataTable.GetNotifyRow();
    }

    public ushort GetNotifyCol()
    {
        return dataTable.GetNotifyCol();
    }

    public int SetCellColor(ushort anAccessMode, _tagDTCOLORSTRUCT* color)
    {
        return (int)dataTable.SetCellColor(anAccessMode, ToTagDTColor(color));
    }

    public int ResetColor()
    {
        return 0;
    }

    public int ResetRowColor(ushort anAccessMode)
    {
        return (int)dataTable.ResetRowColor(anAccessMode);
    }

    public int ResetCellColor(ushort anAccessMode)
    {
        return (int)dataTable.ResetCellColor(anAccessMode);
    }

    /// <summary>
    /// A GDI font is created from the LOGFONTA and then read back through ToDTFont. Only its face
    /// name, height, weight and italic flag reach the control.
    /// </summary>
    public int SetFont(tagLOGFONTA* font)
    {
        return (int)dataTable.SetDTFont(NativeMethods.ToDTFont(NativeMethods.CreateFontIndirectA(font)));
    }

    public int GetFont()
    {
        return 0;
    }

    public int GetRowHeight(ushort anAccessMode)
    {
        return dataTable.GetRowHeight(anAccessMode);
    }

    public int SetStyle(uint dwStyle)
    {
        return 0;
    }

    public int SetColorTemplate(ushort type, _tagDTCOLORSTRUCT* color)
    {
        return (int)dataTable.SetColorTemplate(type, ToTagDTColor(color));
    }

    public double GetHorizontalOffset()
    {
        return dataTable.GetHorizontalOffset();
    }

    public void SetHorizontalOffset(double offset)
    {
        dataTable.SetHorizontalOffset(offset);
    }

    public double GetVerticalOffset()
    {
        return dataTable.GetVerticalOffset();
    }

    public void SetVerticalOffset(double offset)
    {
        dataTable.SetVerticalOffset(offset);
    }

    public void DisableDispatcher()
    {
        dataTable.DisableDispatcher();
    }

    public void EnableDispatcher()
    {
        dataTable.EnableDispatcher();
    }

    /// <summary>
    /// Disposing the HwndSource tears down the child window. The WPF control itself is not disposed
    /// here.
    /// </summary>
    public void Dispose()
    {
        hwndSource.Dispose();
    }
}

internal unsafe partial class DDDataTableWrapper : DataTableWrapper, IDDDataTableWrapper
{
    internal DDDataTableWrapper(WPFControls.DataTable dataTable, IntPtr parent, int x, int y, int width, int height)
        : base(dataTable, parent, x, y, width, height)
    {
    }

    /// <summary>
    /// Returns null instead of throwing when the factory or the HwndSource construction fails, so
    /// callers must check the result.
    /// </summary>
    internal static IDDDataTableWrapper Create(IntPtr parent, int x, int y, int width, int height)
    {
        try
        {
            return new DDDataTableWrapper(WPFControls.DataTableFactory.getDDDataTable(), parent, x, y, width, height);
        }
        catch (Exception ex)
        {
            // The DEBUG symbol defined at the top of the file keeps this call compiled, because
            // Debug methods are conditional on it. The exception is not rethrown.
            Debug.WriteLine(ex.Message);
        }
        return null;
    }

    internal static void Destroy(IDDDataTableWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public _MWData* GetData()
    {
        return data;
    }

    public void SetData(_MWData* value)
    {
        data = value;
    }

    public void RedrawDDWindow()
    {
        dataTable.RedrawDDWindow();
    }

    public void HideDDWindow()
    {
        dataTable.HideDDWindow();
    }

    public void KillDDWindow()
    {
        dataTable.KillDDWindow();
    }

    public void SetDragging(bool val)
    {
        dataTable.SetDragging(val);
    }

    public void Invalidate(bool erase)
    {
    }

    public int OnLButtonDown(uint wParam, int lParam)
    {
        return 0;
    }

    public int OnLButtonUp(uint wParam, int lParam)
    {
        return 0;
    }

    public int OnMouseMove(uint wParam, int lParam)
    {
        return 0;
    }

    public int OnRButtonDown(uint wParam, int lParam)
    {
        return 0;
    }

    public int OnTimer(uint wParam, int lParam)
    {
        return 0;
    }

    /// <summary>
    /// Does nothing unless dragging was enabled through SetCanDrag. When it is, DS is converted
    /// with ToMWData, stored in the control, and the move window is opened. Returns 0 in both
    /// cases.
    /// </summary>
    public int MoveAppt(_MWData* DS)
    {
        if (dataTable.CanDrag)
        {
            dataTable.SetData(ToMWData(DS));
            dataTable.DisplayMoveApptWindow(0u, 0L);
        }
        return 0;
    }

    public int OnCancelMode(uint wParam, int lParam)
    {
        return 0;
    }

    public void SetCanDrag(bool value)
    {
        dataTable.CanDrag = value;
    }

    public void SetCanDrop(bool value)
    {
        dataTable.CanDrop = value;
    }
}

internal unsafe partial class SchedulerDataTableWrapper : DDDataTableWrapper, ISchedulerDataTableWrapper
{
    /// <summary>
    /// Built from the caller's callback interface during construction and held for the wrapper's
    /// lifetime.
    /// </summary>
    private SchedulerDataTableCallbacks callbacks;

    internal SchedulerDataTableWrapper(WPFControls.DataTable dataTable, IntPtr parent, ISchedulerDataTableCallbacks dtc, int x, int y, int width, int height)
        : base(dataTable, parent, x, y, width, height)
    {
        callbacks = new SchedulerDataTableCallbacks(dtc);
    }

    /// <summary>
    /// Follows the same null-on-failure rule as DDDataTableWrapper.Create, but the control comes
    /// from getSchedulerDataTable and the callbacks wrap dtc.
    /// </summary>
    internal static ISchedulerDataTableWrapper Create(IntPtr parent, ISchedulerDataTableCallbacks dtc, int x, int y, int width, int height)
    {
        try
        {
            return new SchedulerDataTableWrapper(WPFControls.DataTableFactory.getSchedulerDataTable(), parent, dtc, x, y, width, height);
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.Message);
        }
        return null;
    }

    internal static void Destroy(ISchedulerDataTableWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    public int StopScrollCol()
    {
        return dataTable.StopScrollCol();
    }

    public void SetSmoothScrolling(bool value)
    {
        dataTable.SmoothScrolling = value;
    }
}

internal unsafe partial class WkDayTitleDataTableWrapper : DataTableWrapper, IWkDayTitleDataTableWrapper
{
    /// <summary>
    /// Built from dtc during construction and held for the wrapper's lifetime.
    /// </summary>
    private WkDayTitleDataTableCallbacks callbacks;

    internal WkDayTitleDataTableWrapper(WPFControls.DataTable dataTable, IntPtr parent, IWkDayTitleDataTableCallbacks dtc, int x, int y, int width, int height)
        : base(dataTable, parent, x, y, width, height)
    {
        callbacks = new WkDayTitleDataTableCallbacks(dtc);
    }

    /// <summary>
    /// Returns null if the weekday-title control or its HwndSource cannot be created. The exception
    /// message goes to the debug output.
    /// </summary>
    internal static IWkDayTitleDataTableWrapper Create(IntPtr parent, IWkDayTitleDataTableCallbacks dtc, int x, int y, int width, int height)
    {
        try
        {
            return new WkDayTitleDataTableWrapper(WPFControls.DataTableFactory.getWkDayTitleDataTable(), parent, dtc, x, y, width, height);
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.Message);
        }
        return null;
    }

    internal static void Destroy(IWkDayTitleDataTableWrapper instance)
    {
        IDisposable disposable = instance as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }
}
