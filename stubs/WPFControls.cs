// Stand-in for the maker's WPFControls assembly, not the real one: WPF does not run on Mono, so this
// only lets the data-table wrappers compile; every member answers 0 or its default.
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

namespace WPFControls
{
    public class DataTable : UserControl
    {
        public bool CanDrag { get; set; }
        public bool CanDrop { get; set; }
        public bool SmoothScrolling { get; set; }

        public long ResetData(bool clear) => 0;
        public int GetColCount() => 0;
        public long SetColCount(int columnCount) => 0;
        public ushort GetColStyle(ushort column) => 0;
        public long SetColStyle(ushort column, ushort style) => 0;
        public int GetColWidth(ushort column) => 0;
        public long SetColWidth(ushort column, int width) => 0;
        public long SetColHead(ushort column, string head) => 0;
        public long GetRowCount() => 0;
        public long GetTopIndex() => 0;
        public long SetTopIndex(uint row) => 0;
        public ushort GetLeftIndex() => 0;
        public long SetLeftIndex(ushort column) => 0;
        public long GetCurRow() => 0;
        public ushort GetCurCol() => 0;
        public long SetCurCell(ushort column, uint row) => 0;
        public long SetAccessPos(ushort column, uint row) => 0;
        public long ReadRow(ushort accessMode, ref Models.Apt_info row) => 0;
        public long InsertRow(ushort accessMode, Models.Apt_info row) => 0;
        public long DeleteCol(ushort accessMode) => 0;
        public long ReplicateColTo(ushort accessMode, ushort newColumn) => 0;
        public long UpdateCell(ushort accessMode, string cell) => 0;
        public long GetNotifyRow() => 0;
        public ushort GetNotifyCol() => 0;
        public long SetCellColor(ushort accessMode, Models.TagDTColor color) => 0;
        public long ResetRowColor(ushort accessMode) => 0;
        public long ResetCellColor(ushort accessMode) => 0;
        public long SetDTFont(Models.DTFont font) => 0;
        public int GetRowHeight(ushort accessMode) => 0;
        public long SetColorTemplate(ushort type, Models.TagDTColor color) => 0;
        public double GetHorizontalOffset() => 0;
        public void SetHorizontalOffset(double offset) { }
        public double GetVerticalOffset() => 0;
        public void SetVerticalOffset(double offset) { }
        public void DisableDispatcher() { }
        public void EnableDispatcher() { }
        public void RedrawDDWindow() { }
        public void HideDDWindow() { }
        public void KillDDWindow() { }
        public void SetDragging(bool value) { }
        public void SetData(Models.MWData data) { }
        public void DisplayMoveApptWindow(uint wParam, long lParam) { }
        public int StopScrollCol() => 0;
    }

    public static class DataTableFactory
    {
        public static DataTable getDDDataTable() => new DataTable();
        public static DataTable getSchedulerDataTable() => new DataTable();
        public static DataTable getWkDayTitleDataTable() => new DataTable();
    }
}

namespace WPFControls.Models
{
    public enum DTCellBackgroundStyle
    {
        Solid
    }

    public class DTCell
    {
    }

    public class DTFont
    {
        public string FaceName { get; set; }
        public int Height { get; set; }
        public int Weight { get; set; }
        public bool Italic { get; set; }
    }

    public class Apt_info
    {
        public string Time { get; set; }
        public string Dsptime { get; set; }
        public int DataLength { get; set; }
        public string[] Chair { get; } = new string[405];
        public List<DTCell> Cells { get; } = new List<DTCell>();
    }

    public class TagDTColor
    {
        public Color BkgrdColor { get; set; }
        public Color TextColor { get; set; }
        public Color SelBkgrdColor { get; set; }
        public Color SelTextColor { get; set; }
        public Color SecondaryBkgrdColor { get; set; }
        public DTCellBackgroundStyle Style { get; set; }
    }

    public class MWData
    {
        public Color HatchColour { get; set; }
        public DTFont DTFont { get; set; }
        public int NumStrings { get; set; }
        public string[] Strings { get; } = new string[14];
        public string ExtraInfo { get; set; }
        public System.Drawing.Rectangle Size { get; set; }
        public int ShadowDepth { get; set; }
        public int Mode { get; set; }
    }
}
