// Stand-in for the DevExpress grid (DevExpress.XtraGrid: GridControl, ColumnView, GridView,
// BandedGridView): the view filters, sorts and groups the bound DataTable; the control shows the
// result in a Windows Forms DataGridView with band captions and a filter panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    public partial class ViewCollection : List<BaseView>
    {
    }

    /// <summary>The grid control: shows its main view over the data source.</summary>
    public partial class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Panel BandPanel = new Panel { Dock = DockStyle.Top, Height = 20, Visible = false };
        internal readonly Panel FilterPanel = new Panel { Dock = DockStyle.Bottom, Height = 24, Visible = false };
        internal readonly Label FilterLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        internal readonly Button FilterClearButton = new Button { Dock = DockStyle.Left, Width = 24, Text = "X" };
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.VirtualMode = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.BackgroundColor = SystemColors.Window;
            FilterPanel.Controls.Add(FilterLabel);
            FilterPanel.Controls.Add(FilterClearButton);
            Controls.Add(Grid);
            Controls.Add(BandPanel);
            Controls.Add(FilterPanel);
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public object MenuManager { get; set; }

        public BaseView MainView
        {
            get { return _mainView; }
            set { _mainView = value; if (value != null) value.GridControl = this; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; (_mainView as ColumnView)?.SetDataSource(value); }
        }

        /// <summary>
        /// Both are empty here; in DevExpress they hold off layout and data updates between them
        /// while the designer code sets the grid up.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public abstract partial class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;
        public string Name { get; set; } = "";
        public string PaintStyleName { get; set; } = "";

        public GridControl GridControl
        {
            get { return _grid; }
            set { if (_grid == value) return; _grid = value; if (value != null) { value.MainView = this; OnGridControlSet(); } }
        }

        protected virtual void OnGridControlSet() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The filter of the view: the filters of its columns, joined with AND.</summary>
    public partial class ViewFilter
    {
        private readonly ColumnView _view;
        public ViewFilter(ColumnView view) { _view = view; }

        public event EventHandler Changed;

        public bool IsEmpty { get { return !_view.Columns.Any(c => !c.FilterInfo.IsEmpty); } }

        /// <summary>The row filter expression of the filtered columns, in DataView syntax.</summary>
        public string Expression
        {
            get
            {
                return string.Join(" AND ", _view.Columns.Where(c => !c.FilterInfo.IsEmpty)
                    .Select(c => "(" + c.FilterInfo.FilterString.Replace("!=", "<>") + ")"));
            }
        }

        public string DisplayText
        {
            get { return string.Join(" AND ", _view.Columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => c.FilterInfo.DisplayText)); }
        }

        public void Clear()
        {
            _view.SuspendFilterEvents = true;
            foreach (var c in _view.Columns) c.ClearFilter();
            _view.SuspendFilterEvents = false;
            _view.OnFilterChanged();
        }

        internal void RaiseChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>One shown row: a data row (Handle >= 0) or a group row (Handle < 0).</summary>
    public partial class ViewRow
    {
        public int Handle;
        public int Level;
        public object GroupValue;
        public List<DataRow> GroupRows;
    }

    /// <summary>A view over the rows of a DataTable: filter, sort, group, row access.</summary>
    public abstract partial class ColumnView : BaseView
    {
        private DataTable _table;
        private DataView _dataView;
        private List<DataRow> _rows = new List<DataRow>();
        private List<ViewRow> _shown = new List<ViewRow>();
        private readonly Dictionary<object, bool> _expanded = new Dictionary<object, bool>();
        private bool _dirty = true, _refreshPosted;
        internal bool SuspendFilterEvents;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; }
        public ViewFilter ActiveFilter { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();
        public DataTable DataTable { get { return _table; } }

        /// <summary>How many data rows pass the filter.</summary>
        public int DataRowCount { get { EnsureData(); return _rows.Count; } }

        public DataRow GetDataRow(int rowHandle)
        {
            EnsureData();
            return rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetDataRow(rowHandle);
            return row == null || !row.Table.Columns.Contains(column.FieldName) ? null : row[column.FieldName];
        }

        internal void SetDataSource(object source)
        {
            // Only a DataTable, or the table behind a DataView, is taken. Any other source leaves
            // the view with no rows, while DevExpress grids also bind to lists such as IList or
            // IListSource. Sorting and filtering use a new DataView over the table, so the
            // RowFilter and Sort of a DataView that was passed in are not applied.
            var table = source as DataTable ?? (source as DataView)?.Table;
            if (_dataView != null) _dataView.ListChanged -= DataView_ListChanged;
            _table = table;
            _dataView = table == null ? null : new DataView(table);
            if (_dataView != null) _dataView.ListChanged += DataView_ListChanged;
            OnDataChanged();
        }

        private void DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            _dirty = true;
            var grid = GridControl;
            if (grid != null && grid.IsHandleCreated && !_refreshPosted)
            {
                _refreshPosted = true;
                grid.BeginInvoke((Action)(() => { _refreshPosted = false; EnsureData(); }));
            }
        }

        /// <summary>The grouping columns in group order.</summary>
        public List<GridColumn> GroupedColumns
        {
            get { return Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList(); }
        }

        internal void OnFilterChanged()
        {
            if (SuspendFilterEvents) return;
            OnDataChanged();
            ActiveFilter.RaiseChanged();
        }

        internal void OnDataChanged() { _dirty = true; EnsureData(); }

        internal virtual void OnLayoutChanged() { }

        /// <summary>Recomputes the filtered, sorted and grouped rows when the data or the filter changed.</summary>
        internal void EnsureData()
        {
            if (!_dirty) return;
            _dirty = false;
            _rows = new List<DataRow>();
            if (_dataView != null)
            {
                _dataView.ListChanged -= DataView_ListChanged;
                var sort = GroupedColumns.Select(c => "[" + c.FieldName + "] ASC")
                    .Concat(SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None && _table.Columns.Contains(s.Column.FieldName))
                        .Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
                _dataView.Sort = string.Join(", ", sort.Where(s => _table.Columns.Contains(s.Substring(1, s.IndexOf(']') - 1))));
                _dataView.RowFilter = ActiveFilter.Expression;
                foreach (DataRowView v in _dataView) _rows.Add(v.Row);
                _dataView.ListChanged += DataView_ListChanged;
            }
            BuildShownRows();
            OnRowsChanged();
        }

        private void BuildShownRows()
        {
            _shown = new List<ViewRow>();
            // Only the first grouping column forms group rows, and expansion is remembered per
            // value of that column alone; further grouping columns only add to the sort.
            // DevExpress nests one group level for each grouping column.
            var group = GroupedColumns.FirstOrDefault();
            if (group == null || _table == null || !_table.Columns.Contains(group.FieldName))
            {
                for (int i = 0; i < _rows.Count; i++) _shown.Add(new ViewRow { Handle = i });
                return;
            }
            int g = 0;
            for (int i = 0; i < _rows.Count;)
            {
                object value = _rows[i][group.FieldName];
                var groupRow = new ViewRow { Handle = -(++g), GroupValue = value, GroupRows = new List<DataRow>() };
                int start = i;
                while (i < _rows.Count && Equals(_rows[i][group.FieldName], value)) groupRow.GroupRows.Add(_rows[i++]);
                _shown.Add(groupRow);
                if (GetGroupExpanded(value))
                    for (int j = start; j < i; j++) _shown.Add(new ViewRow { Handle = j, Level = 1 });
            }
        }

        private bool GetGroupExpanded(object value)
        {
            bool expanded;
            return _expanded.TryGetValue(value ?? DBNull.Value, out expanded) && expanded;
        }

        /// <summary>The rows as shown: group rows and the data rows of expanded groups.</summary>
        public List<ViewRow> ShownRows { get { EnsureData(); return _shown; } }

        public void SetGroupExpanded(object groupValue, bool expanded)
        {
            _expanded[groupValue ?? DBNull.Value] = expanded;
            _dirty = true;
            EnsureData();
        }

        public void CollapseAllGroups() { SetAllGroups(false); }
        public void ExpandAllGroups() { SetAllGroups(true); }

        private void SetAllGroups(bool expanded)
        {
            EnsureData();
            _expanded.Clear();
            foreach (var r in _shown.Where(r => r.Handle < 0)) _expanded[r.GroupValue ?? DBNull.Value] = expanded;
            _dirty = true;
            EnsureData();
        }

        /// <summary>The text of a group row: column caption, value and the group summaries.</summary>
        public string GetGroupRowText(ViewRow row)
        {
            var column = GroupedColumns.FirstOrDefault();
            string text = (column == null ? "" : column.Caption + ": " + column.GetDisplayText(row.GroupValue));
            foreach (var s in GroupSummary) text += " " + s.GetText(row.GroupRows);
            return text;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.GetDisplayText(GetRowCellValue(rowHandle, column));
        }

        /// <summary>The columns shown, in band and column order.</summary>
        public virtual List<GridColumn> GetVisibleColumns()
        {
            return Columns.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex).ToList();
        }

        internal virtual void OnRowsChanged() { }
    }
}
