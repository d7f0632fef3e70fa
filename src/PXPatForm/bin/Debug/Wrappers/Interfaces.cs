/*
 * Declares the contracts that Program and the native wrapper objects share. The window wrappers
 * (config editor, form builder, form editor, form history and sig pad) each take content through
 * LoadForm, then a caption, and are then shown. The data-table contracts form a hierarchy:
 * IDDDataTableWrapper extends IDataTableWrapper, ISchedulerDataTableWrapper extends
 * IDDDataTableWrapper, and IWkDayTitleDataTableWrapper extends the base directly. The empty
 * interfaces at the end act only as types, so Program can be handed over as a host and the classes
 * in Callbacks.cs can hold it.
 */
using System;

internal interface IConfigEditorWrapper
{
    /// <summary>
    /// Program passes the form's Handle and reads no result from this call; the result it prints
    /// comes from ApplyChanges.
    /// </summary>
    bool LoadForm(IntPtr hParent);
    void SetSize(int width, int height);
    void SetLocation(int x, int y);
    void SetBackgroundColor(int r, int g, int b);
    bool ApplyChanges();
}

internal interface IDeviceRegistrationWrapper
{
}

internal interface IDocumentManagerWrapper
{
    void LoadForm();
    /// <summary>
    /// Program passes the string's Length, which is its count of UTF-16 characters, so "abc" gives
    /// 3.
    /// </summary>
    void LoadData(string data, int length);
    void CloseForm();
}

internal interface IFormBuilderWrapper
{
    void LoadForm(string formXmlString, bool canExport);
    void LoadEncryptedForm(string formXmlString, bool canExport);
    void LoadActionCodes(string actionCodesXmlString);
    void SetCaption(string title);
    void ShowWindow();
}

internal interface IFormEditorWrapper
{
    /// <summary>
    /// Program passes the device name, then the form XML read from a file, then the form ID.
    /// </summary>
    void LoadForm(string deviceName, string formXmlString, string formID);
    void SetCaption(string title);
    void ShowWindow();
    void ShowAsIndependantWindow();
}

internal interface IFormHistoryWrapper
{
    /// <summary>
    /// The form ID comes first here, unlike IFormEditorWrapper; Program calls LoadIDs before this
    /// method.
    /// </summary>
    void LoadForm(string formID, string formXml, string screenID);
    void LoadIDs(string formIDs);
    void SetCaption(string title);
    void ShowWindow();
}

internal interface IPxSigPadWrapper
{
    void LoadForm(string name, string formSignature, string id, string computer, string dateTime, string otherInfo);
    void SetCaption(string title);
    void ShowWindow();
    void ShowAsIndependantWindow();
}

internal interface IXmlExportWrapper
{
    void SaveXmlDocument();
    /// <summary>
    /// A section number is an int; Program pairs each call with SetReportDetailData, and calls the
    /// footer and SaveXmlDocument once, after every section.
    /// </summary>
    void SetReportData(int reportSection);
    void SetReportDetailData();
    void SetReportFooterData();
    void DeleteFiles();
}

internal interface ISurveyServiceProxy
{
}

/// <summary>
/// The interface is unsafe because several members take raw pointers, so callers need an unsafe
/// context and the buffers must stay valid for the whole call. Rows are addressed as uint and
/// columns as ushort, which gives columns a range of 0 to 65535.
/// </summary>
internal unsafe interface IDataTableWrapper
{
    IntPtr GetHwnd();
    int ResetData(bool clear);
    int SetWindowStyle(uint windowStyle);
    int GetColCount();
    int SetColCount(int columnCount);
    ushort GetColStyle(ushort aColumnNumber);
    int SetColStyle(ushort aColumnNumber, ushort columnStyle);
    int SetColType(ushort aColumnNumber, ushort aColumnType);
    int SetColLength(ushort aColumnNumber, ushort columnLength);
    int GetColWidth(ushort aColumnNumber);
    int SetColWidth(ushort aColumnNumber, int columnWidth);
    int SetColHead(ushort aColumnNumber, sbyte* aColumnHead);
    uint GetRowCount();
    uint GetTopIndex();
    int SetTopIndex(uint aRowNumber);
    ushort GetLeftIndex();
    int SetLeftIndex(ushort aColumnNumber);
    uint GetCurRow();
    ushort GetCurCol();
    int SetCurCell(ushort aColumnNumber, uint aRowNumber);
    int SetAccessPos(ushort aColumnNumber, uint aRowNumber);
    /// <summary>
    /// Row and cell data travel as void*, so the buffer layout is not fixed by this interface;
    /// anAccessMode selects how the row or cell is reached.
    /// </summary>
    int ReadRow(ushort anAccessMode, void* theRowData);
    int UpdateRow(ushort anAccessMode, void* theRowData);
    int InsertRow(ushort anAccessMode, void* theRowData);
    int DeleteCol(ushort anAccessMode);
    int ReplicateColTo(ushort anAccessMode, ushort aNewColumnNumber);
    int UpdateCell(ushort anAccessMode, void* theCellData);
    uint GetNotifyRow();
    ushort GetNotifyCol();
    /// <summary>
    /// The colour and font pointers point to the sequential structs declared in NativeTypes.cs.
    /// </summary>
    int SetCellColor(ushort anAccessMode, _tagDTCOLORSTRUCT* color);
    int ResetColor();
    int ResetRowColor(ushort anAccessMode);
    int ResetCellColor(ushort anAccessMode);
    int SetFont(tagLOGFONTA* font);
    int GetFont();
    int GetRowHeight(ushort anAccessMode);
    int SetStyle(uint dwStyle);
    int SetColorTemplate(ushort type, _tagDTCOLORSTRUCT* color);
    double GetHorizontalOffset();
    void SetHorizontalOffset(double offset);
    double GetVerticalOffset();
    void SetVerticalOffset(double offset);
    void DisableDispatcher();
    void EnableDispatcher();
}

/// <summary>
/// Adds methods that read or replace an _MWData block through a pointer, together with handlers for
/// mouse, timer and cancel-mode messages that take a uint wParam and an int lParam.
/// </summary>
internal unsafe interface IDDDataTableWrapper : IDataTableWrapper
{
    _MWData* GetData();
    void SetData(_MWData* value);
    void RedrawDDWindow();
    void HideDDWindow();
    void KillDDWindow();
    void SetDragging(bool val);
    void Invalidate(bool erase);
    int OnLButtonDown(uint wParam, int lParam);
    int OnLButtonUp(uint wParam, int lParam);
    int OnMouseMove(uint wParam, int lParam);
    int OnRButtonDown(uint wParam, int lParam);
    int OnTimer(uint wParam, int lParam);
    int MoveAppt(_MWData* DS);
    int OnCancelMode(uint wParam, int lParam);
    void SetCanDrag(bool value);
    void SetCanDrop(bool value);
}

internal interface ISchedulerDataTableWrapper : IDDDataTableWrapper
{
    int StopScrollCol();
    void SetSmoothScrolling(bool value);
}

internal interface IWkDayTitleDataTableWrapper : IDataTableWrapper
{
}

/// <summary>
/// These empty interfaces carry no members; Program implements four of them so that it can be
/// passed to the Create methods.
/// </summary>
internal interface IConfigEditorCallbacks
{
}

internal interface IPxSigPadCallbacks
{
}

internal interface ISchedulerDataTableCallbacks
{
}

internal interface IWkDayTitleDataTableCallbacks
{
}

internal interface IPatFormUtil
{
}

internal interface ISurveyServiceInterface
{
}
