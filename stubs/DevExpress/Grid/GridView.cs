// Stand-in for the DevExpress grid views (GridView, BandedGridView): cell appearance events,
// filter popups and dialogs, group rows, editing and the drawing in the control's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public partial class BaseHitInfo
    {
        public Point HitPoint { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo : BaseHitInfo
    {
        public int RowHandle { get; set; } = int.MinValue;
        public GridColumn Column { get; set; }
        public bool InRow { get { return RowHandle != int.MinValue; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>The list of a filter popup: its items are FilterItem objects.</summary>
    public partial class FilterPopupComboBox
    {
        public ArrayList Items { get; } = new ArrayList();
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public partial class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(GridColumn column, FilterPopupComboBox comboBox) { Column = column; ComboBox = comboBox; }
        public GridColumn Column { get; }
        public FilterPopupComboBox ComboBox { get; }
    }
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

    public partial class CustomFilterDialogEventArgs : EventArgs
    {
        public CustomFilterDialogEventArgs(GridColumn column, ColumnFilterInfo filterInfo) { Column = column; FilterInfo = filterInfo; }
        public GridColumn Column { get; }
        public ColumnFilterInfo FilterInfo { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomFilterDialogEventHandler(object sender, CustomFilterDialogEventArgs e);

    /// <summary>An entry of a filter popup: its text and what choosing it does (a ColumnFilterInfo, or All / Custom).</summary>
    public partial class FilterItem
    {
        public static readonly object AllValue = new object(), CustomValue = new object();
        public FilterItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Text; }
    }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public partial class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public int ColumnFilterPopupMaxRecordsCount { get; set; } = -1;
    }
    public partial class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }
    public partial class GridOptionsPrint
    {
        public bool ExpandAllGroups { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
    }
    public partial class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }
    public partial class GridViewAppearances
    {
        public AppearanceObject BandPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject { BackColor = Color.FromArgb(240, 240, 248) };
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>A table view: rows, cells, group rows, filter popups, editing.</summary>
    public partial class GridView : ColumnView
    {
        private bool _gridHooked;
        private List<GridColumn> _shownColumns = new List<GridColumn>();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        public event CustomFilterDialogEventHandler CustomFilterDialog;

        /// <summary>The appearance of a data cell: even rows (on screen), format conditions, then the RowCellStyle handlers.</summary>
        public AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, bool onScreen = true)
        {
            var appearance = new AppearanceObject();
            if (onScreen && OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 1) appearance.Combine(Appearance.EvenRow);
            appearance.Combine(column.AppearanceCell);
            var row = GetDataRow(rowHandle);
            foreach (var c in FormatConditions)
                if ((c.ApplyToRow || c.Column == column) && c.Matches(row)) appearance.Combine(c.Appearance);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
            return appearance;
        }

        public BaseExportLink CreateExportLink(DevExpress.XtraExport.IExportProvider provider)
        {
            return new GridViewExportLink(this, provider);
        }

        /// <summary>The filter popup entries of a column: all, custom, blanks, non blanks, then its values.</summary>
        public FilterPopupComboBox CreateFilterPopup(GridColumn column)
        {
            var box = new FilterPopupComboBox();
            box.Items.Add(new FilterItem("(All)", FilterItem.AllValue));
            box.Items.Add(new FilterItem("(Custom)", FilterItem.CustomValue));
            box.Items.Add(new FilterItem("(Blanks)", new ColumnFilterInfo(ColumnFilterType.Custom, null, "[" + column.FieldName + "] IS NULL", "[" + column.Caption + "] is blank")));
            box.Items.Add(new FilterItem("(Non blanks)", new ColumnFilterInfo(ColumnFilterType.Custom, null, "[" + column.FieldName + "] IS NOT NULL", "[" + column.Caption + "] is not blank")));
            if (DataTable != null && DataTable.Columns.Contains(column.FieldName))
            {
                var values = DataTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                    .Select(r => r[column.FieldName]).Where(v => v != DBNull.Value).Distinct().OrderBy(v => v).ToList();
                int max = OptionsFilter.ColumnFilterPopupMaxRecordsCount;
                foreach (var v in max > 0 ? values.Take(max) : values)
                    box.Items.Add(new FilterItem(column.GetDisplayText(v), new ColumnFilterInfo(column, v)));
            }
            ShowFilterPopupListBox?.Invoke(this, new FilterPopupListBoxEventArgs(column, box));
            return box;
        }

        /// <summary>Does what choosing a filter popup entry does: clear, custom dialog or the entry's filter.</summary>
        public void ApplyFilterItem(GridColumn column, FilterItem item)
        {
            if (item.Value == FilterItem.AllValue) column.ClearFilter();
            else if (item.Value == FilterItem.CustomValue)
            {
                var e = new CustomFilterDialogEventArgs(column, column.FilterInfo);
                CustomFilterDialog?.Invoke(this, e);
                // e.Handled is never read, and no dialog of its own opens. With no handler, or a
                // handler that leaves e.FilterInfo as it was, choosing "(Custom)" changes nothing.
                // DevExpress opens its built-in filter dialog unless a handler sets Handled.
                if (e.FilterInfo != column.FilterInfo) column.FilterInfo = e.FilterInfo;
            }
            else if (item.Value is ColumnFilterInfo info) column.FilterInfo = info;
            else column.FilterInfo = new ColumnFilterInfo(column, item.Value);
        }

        // ---- focus, editing and hit testing ----

        public int FocusedRowHandle
        {
            get
            {
                var cell = GridControl?.Grid.CurrentCell;
                var shown = ShownRows;
                return cell == null || cell.RowIndex >= shown.Count ? int.MinValue : shown[cell.RowIndex].Handle;
            }
            set
            {
                int index = ShownRows.FindIndex(r => r.Handle == value);
                var grid = GridControl?.Grid;
                if (grid != null && index >= 0 && grid.ColumnCount > 0) grid.CurrentCell = grid[Math.Max(0, grid.CurrentCell?.ColumnIndex ?? 0), index];
            }
        }

        /// <summary>
        /// Read-only in this stub, whereas DevExpress lets callers set FocusedColumn to move the
        /// focus. It gives null when no cell is current.
        /// </summary>
        public GridColumn FocusedColumn
        {
            get
            {
                var cell = GridControl?.Grid.CurrentCell;
                return cell == null || cell.ColumnIndex >= _shownColumns.Count ? null : _shownColumns[cell.ColumnIndex];
            }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetDataRow(rowHandle);
            if (row == null || column == null) return;
            var dc = row.Table.Columns[column.FieldName];
            // Only the grid is repainted after the value is stored; no value-changed event is
            // raised by this method. DevExpress raises CellValueChanged after SetRowCellValue.
            row[dc] = value == null || (value is string s && s == "" && dc.DataType != typeof(string)) ? DBNull.Value : Convert.ChangeType(value, dc.DataType);
            GridControl?.Grid.Invalidate();
        }

        public void SetFocusedValue(object value) { SetRowCellValue(FocusedRowHandle, FocusedColumn, value); }

        public void DeleteRow(int rowHandle)
        {
            var row = GetDataRow(rowHandle);
            if (row != null) { row.Delete(); OnDataChanged(); }
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point };
            var grid = GridControl?.Grid;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            var shown = ShownRows;
            if (hit.RowIndex >= 0 && hit.RowIndex < shown.Count) info.RowHandle = shown[hit.RowIndex].Handle;
            if (hit.ColumnIndex >= 0 && hit.ColumnIndex < _shownColumns.Count) info.Column = _shownColumns[hit.ColumnIndex];
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        // ---- drawing in the control's DataGridView ----

        protected override void OnGridControlSet() { HookGrid(); OnLayoutChanged(); }

        internal override void OnLayoutChanged()
        {
            var control = GridControl;
            if (control == null) return;
            var grid = control.Grid;
            _shownColumns = GetVisibleColumns();
            grid.Columns.Clear();
            foreach (var c in _shownColumns)
            {
                DataGridViewColumn dc = new DataGridViewTextBoxColumn();
                dc.HeaderText = c.Caption + (c.OptionsFilter.AllowFilter ? (c.FilterInfo.IsEmpty ? "  \u25BF" : "  \u25BC") : "");
                dc.Width = Math.Max(c.MinWidth, c.Width);
                dc.ReadOnly = !IsEditable(c) || c.ColumnEdit is RepositoryItemImageComboBox; // its items drop down on a click
                // Headers never sort in this stub; a left click on a header opens the filter menu
                // built in Grid_ColumnHeaderMouseClick. DevExpress sorts on a header click and
                // opens the filter popup from a separate button.
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (c.AppearanceCell.Options.UseTextOptions) dc.DefaultCellStyle.Alignment = Align(c.AppearanceCell.TextOptions.HAlignment);
                grid.Columns.Add(dc);
            }
            grid.RowCount = grid.ColumnCount == 0 ? 0 : ShownRows.Count;
            UpdateBandsAndFilter();
            grid.Invalidate();
        }

        internal override void OnRowsChanged()
        {
            var control = GridControl;
            if (control == null) return;
            if (control.Grid.ColumnCount != _shownColumns.Count || _shownColumns.Any(c => c.GroupIndex >= 0)
                || GetVisibleColumns().Count != _shownColumns.Count) { OnLayoutChanged(); return; }
            for (int i = 0; i < _shownColumns.Count; i++)
                control.Grid.Columns[i].HeaderText = _shownColumns[i].Caption + (_shownColumns[i].OptionsFilter.AllowFilter ? (_shownColumns[i].FilterInfo.IsEmpty ? "  \u25BF" : "  \u25BC") : "");
            Point focused = control.Grid.CurrentCellAddress;
            control.Grid.RowCount = 0;
            if (control.Grid.ColumnCount > 0) control.Grid.RowCount = ShownRows.Count;
            // The focused row and column stay where they were (the last row when the rows got fewer).
            if (focused.Y >= 0 && control.Grid.RowCount > 0)
                control.Grid.CurrentCell = control.Grid[focused.X, Math.Min(focused.Y, control.Grid.RowCount - 1)];
            UpdateBandsAndFilter();
            control.Grid.Invalidate();
        }

        private void UpdateBandsAndFilter()
        {
            var control = GridControl;
            bool show = OptionsView.ShowFilterPanelMode == ShowFilterPanelMode.ShowAlways
                || (OptionsView.ShowFilterPanelMode == ShowFilterPanelMode.Default && !ActiveFilter.IsEmpty);
            control.FilterLabel.Text = ActiveFilter.DisplayText;
            control.FilterPanel.Visible = show;
            control.BandPanel.Visible = this is BandedGridView;
            control.BandPanel.Invalidate();
        }

        private static DataGridViewContentAlignment Align(HorzAlignment a)
        {
            return a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        private static bool IsEditable(GridColumn c)
        {
            return c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !(c.ColumnEdit is RepositoryItemImageComboBox r && r.ReadOnly);
        }

        private void HookGrid()
        {
            if (_gridHooked) return;
            _gridHooked = true;
            var control = GridControl;
            var grid = control.Grid;
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellPainting += Grid_CellPainting;
            grid.RowPrePaint += Grid_RowPrePaint;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.CellMouseClick += Grid_ShowComboItems;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.Scroll += (s, e) => control.BandPanel.Invalidate();
            grid.ColumnWidthChanged += (s, e) => control.BandPanel.Invalidate();
            grid.MouseDown += (s, e) => OnGridMouse(control, e);
            grid.KeyDown += (s, e) => RaiseControlKeyDown(control, e);
            control.BandPanel.Paint += BandPanel_Paint;
            control.FilterClearButton.Click += (s, e) => ActiveFilter.Clear();
        }

        private static void OnGridMouse(GridControl control, MouseEventArgs e)
        {
            var p = control.PointToClient(control.Grid.PointToScreen(e.Location));
            control.RaiseMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
        }

        private static void RaiseControlKeyDown(GridControl control, KeyEventArgs e) { control.RaiseKeyDown(e); }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var shown = ShownRows;
            if (e.RowIndex >= shown.Count || e.ColumnIndex >= _shownColumns.Count) return;
            var row = shown[e.RowIndex];
            e.Value = row.Handle < 0 ? (e.ColumnIndex == 0 ? GetGroupRowText(row) : "") : GetRowCellDisplayText(row.Handle, _shownColumns[e.ColumnIndex]);
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var shown = ShownRows;
            if (e.RowIndex >= shown.Count || shown[e.RowIndex].Handle < 0) return;
            SetRowCellValue(shown[e.RowIndex].Handle, _shownColumns[e.ColumnIndex], e.Value);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var shown = ShownRows;
            if (e.RowIndex < 0 || e.RowIndex >= shown.Count || shown[e.RowIndex].Handle < 0 || e.ColumnIndex >= _shownColumns.Count) return;
            var a = GetCellAppearance(shown[e.RowIndex].Handle, _shownColumns[e.ColumnIndex]);
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) e.CellStyle.Font = a.Font;
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var shown = ShownRows;
            if (e.RowIndex < 0 || e.RowIndex >= shown.Count || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count) return;
            var row = shown[e.RowIndex];
            var combo = _shownColumns[e.ColumnIndex].ColumnEdit as RepositoryItemImageComboBox;
            if (row.Handle < 0 || combo == null) return;
            var image = combo.GetImage(GetRowCellValue(row.Handle, _shownColumns[e.ColumnIndex]));
            int button = IsEditable(_shownColumns[e.ColumnIndex]) ? 18 : 0;
            if (image == null && button == 0) return;
            e.PaintBackground(e.CellBounds, true);
            int imageWidth = image == null ? 0 : image.Width + 2;
            if (image != null) e.Graphics.DrawImage(image, e.CellBounds.X + 2, e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font,
                new Rectangle(e.CellBounds.X + imageWidth + 2, e.CellBounds.Y, e.CellBounds.Width - imageWidth - 2 - button, e.CellBounds.Height),
                e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            if (button > 0) ControlPaint.DrawComboButton(e.Graphics, new Rectangle(e.CellBounds.Right - button - 1, e.CellBounds.Y + 1, button, e.CellBounds.Height - 3), ButtonState.Normal);
            e.Handled = true;
        }

        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var shown = ShownRows;
            if (e.RowIndex >= shown.Count || shown[e.RowIndex].Handle >= 0) return;
            var row = shown[e.RowIndex];
            var grid = (DataGridView)sender;
            var bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Y, Math.Max(e.RowBounds.Width, grid.ClientSize.Width), e.RowBounds.Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
            bool expanded = shown.Count > e.RowIndex + 1 && shown[e.RowIndex + 1].Handle >= 0;
            TextRenderer.DrawText(e.Graphics, (expanded ? "\u25BE " : "\u25B8 ") + GetGroupRowText(row), grid.Font,
                new Rectangle(bounds.X + 4, bounds.Y, bounds.Width - 4, bounds.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.Handled = true;
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var shown = ShownRows;
            if (e.RowIndex < 0 || e.RowIndex >= shown.Count || shown[e.RowIndex].Handle >= 0) return;
            bool expanded = shown.Count > e.RowIndex + 1 && shown[e.RowIndex + 1].Handle >= 0;
            SetGroupExpanded(shown[e.RowIndex].GroupValue, !expanded);
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count || e.Button != MouseButtons.Left) return;
            var column = _shownColumns[e.ColumnIndex];
            if (!column.OptionsFilter.AllowFilter) return;
            var box = CreateFilterPopup(column);
            var menu = new ContextMenuStrip();
            foreach (FilterItem item in box.Items)
            {
                var it = item;
                menu.Items.Add(item.Text, null, (s, a) => ApplyFilterItem(column, it));
            }
            var grid = (DataGridView)sender;
            var rect = grid.GetCellDisplayRectangle(e.ColumnIndex, -1, true);
            menu.Show(grid, new Point(rect.Left, rect.Bottom));
        }

        private void BandPanel_Paint(object sender, PaintEventArgs e)
        {
            var banded = this as BandedGridView;
            var grid = GridControl.Grid;
            if (banded == null) return;
            e.Graphics.Clear(SystemColors.Control);
            foreach (var band in banded.Bands.Where(b => b.Visible))
            {
                int left = int.MaxValue, right = int.MinValue;
                foreach (var c in band.Columns)
                {
                    int i = _shownColumns.IndexOf(c);
                    if (i < 0 || i >= grid.ColumnCount) continue;
                    // Where the grid draws the column; a column scrolled out of view has no width.
                    var column = grid.GetColumnDisplayRectangle(i, false);
                    if (column.Width == 0) continue;
                    left = Math.Min(left, column.Left);
                    right = Math.Max(right, column.Right);
                }
                if (left >= right) continue;
                var r = new Rectangle(left, 0, right - left - 1, ((Control)sender).Height - 1);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                TextRenderer.DrawText(e.Graphics, band.Caption, grid.Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

    }
}

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A grid view whose columns sit under band captions.</summary>
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }

        public GridBandCollection Bands { get; }

        public override List<GridColumn> GetVisibleColumns()
        {
            var result = new List<GridColumn>();
            // Bands, and the columns inside each band, are taken in collection order; no
            // VisibleIndex is read here. DevExpress orders bands and their columns by
            // VisibleIndex.
            foreach (var band in Bands.Where(b => b.Visible))
                result.AddRange(band.Columns.Where(c => c.Visible && c.GroupIndex < 0));
            result.AddRange(Columns.Where(c => c.Visible && c.GroupIndex < 0 && (c as BandedGridColumn)?.OwnerBand == null));
            return result;
        }
    }
}
