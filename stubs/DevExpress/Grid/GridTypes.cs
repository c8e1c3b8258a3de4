// Stand-in for the DevExpress grid's data types (DevExpress.XtraGrid columns, bands, filters,
// summaries, format conditions, appearances), written on plain Windows Forms from this project's
// callers only. The view and its drawing are in GridControl.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool HighPriority { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours, font and text alignment of a painted element; setting a colour marks it used.</summary>
    public partial class AppearanceObject
    {
        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _foreColor = Color.Empty, _borderColor = Color.Empty;
        private Font _font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public LinearGradientMode GradientMode { get; set; }
        public Color BackColor { get { return _backColor; } set { _backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }
        public Font Font { get { return _font; } set { _font = value; Options.UseFont = value != null; } }

        /// <summary>Copies the used settings of another appearance onto this one.</summary>
        public void Combine(AppearanceObject other)
        {
            if (other.Options.UseBackColor) { BackColor = other.BackColor; BackColor2 = other.BackColor2; }
            if (other.Options.UseForeColor) ForeColor = other.ForeColor;
            if (other.Options.UseBorderColor) BorderColor = other.BorderColor;
            if (other.Options.UseFont) Font = other.Font;
            if (other.Options.UseTextOptions) { TextOptions.HAlignment = other.TextOptions.HAlignment; Options.UseTextOptions = true; }
        }
    }
}

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>Gives its appearance to the cells (or the whole row) whose column value meets the condition.</summary>
    public partial class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }

        public bool Matches(System.Data.DataRow row)
        {
            if (Column == null || row == null || !row.Table.Columns.Contains(Column.FieldName)) return false;
            bool same = DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection.SameValue(row[Column.FieldName], Value1);
            // Only Equal and NotEqual are tested in this stub. Between, Less, Greater, Expression
            // and the other conditions never match, whereas DevExpress evaluates each of them.
            return Condition == FormatConditionEnum.Equal ? same : Condition == FormatConditionEnum.NotEqual && !same;
        }
    }

    public partial class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
    }

    public partial class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        /// <summary>The summary text over the given rows (count, sum, min, max or average of the field).</summary>
        public string GetText(IList<System.Data.DataRow> rows)
        {
            object value = rows.Count;
            if (SummaryType != SummaryItemType.Count && rows.Count > 0)
            {
                var values = new List<double>();
                foreach (var r in rows) if (r[FieldName] != DBNull.Value) values.Add(Convert.ToDouble(r[FieldName]));
                double v = 0;
                // Custom falls into the summing branch here, so it gives the plain sum of the
                // field. DevExpress computes a Custom summary through its CustomSummaryCalculate
                // event instead.
                foreach (var d in values) v = SummaryType == SummaryItemType.Min ? (v == 0 ? d : Math.Min(v, d)) : SummaryType == SummaryItemType.Max ? Math.Max(v, d) : v + d;
                if (SummaryType == SummaryItemType.Average && values.Count > 0) v /= values.Count;
                value = v;
            }
            return string.Format(string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, value);
        }
    }

    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public partial class GridSummaryItemCollection : List<GridSummaryItem>
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }

    /// <summary>A column filter: the condition in the grid's filter syntax and the text shown for it.</summary>
    public partial class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();

        public ColumnFilterInfo() { FilterString = ""; DisplayText = ""; }
        public ColumnFilterInfo(string filterString, string displayText) : this(ColumnFilterType.Custom, null, filterString, displayText) { }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayText)
        {
            Type = type; Value = value; FilterString = filterString ?? ""; DisplayText = displayText ?? "";
        }

        /// <summary>A filter keeping the rows whose column holds the value.</summary>
        public ColumnFilterInfo(GridColumn column, object value)
        {
            Type = ColumnFilterType.Value;
            Value = value;
            FilterString = "[" + column.FieldName + "] " + (value == null || value == DBNull.Value ? "IS NULL" : "= " + Literal(value));
            DisplayText = "[" + column.Caption + "] = " + column.GetDisplayText(value);
        }

        public ColumnFilterType Type { get; private set; }
        public object Value { get; private set; }
        public string FilterString { get; private set; }
        public string DisplayText { get; private set; }
        public bool IsEmpty { get { return string.IsNullOrEmpty(FilterString); } }

        internal static string Literal(object value)
        {
            if (value is string s) return "'" + s.Replace("'", "''") + "'";
            if (value is DateTime d) return "#" + d.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (value is bool b) return b ? "true" : "false";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public partial class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A grid column bound to a field of the data source.</summary>
    public partial class GridColumn : Component
    {
        private ColumnFilterInfo _filterInfo = ColumnFilterInfo.Empty;
        private int _groupIndex = -1;
        private bool _visible = true;
        private string _caption;

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get { return _caption ?? FieldName; } set { _caption = value; View?.OnLayoutChanged(); } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        /// <summary>
        /// A plain number in this stub: setting it raises no layout change and does not touch
        /// Visible. In DevExpress, VisibleIndex and Visible are tied, and -1 hides the column.
        /// </summary>
        public int VisibleIndex { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; View?.OnLayoutChanged(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ColumnView View { get; internal set; }

        /// <summary>Grouping level, -1 when the view is not grouped by this column.</summary>
        public int GroupIndex { get { return _groupIndex; } set { _groupIndex = value; View?.OnDataChanged(); } }

        public ColumnFilterInfo FilterInfo
        {
            get { return _filterInfo; }
            set
            {
                value = value ?? ColumnFilterInfo.Empty;
                if (value.IsEmpty && _filterInfo.IsEmpty) return;
                _filterInfo = value;
                View?.OnFilterChanged();
            }
        }

        public void ClearFilter() { FilterInfo = ColumnFilterInfo.Empty; }

        /// <summary>The cell text of a value: the image combo item's caption or the display format.</summary>
        public string GetDisplayText(object value)
        {
            if (ColumnEdit is RepositoryItemImageComboBox combo) return combo.GetDisplayText(value);
            return DisplayFormat.Format(value);
        }
    }

    public partial class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _items = new List<GridColumn>();
        private readonly ColumnView _view;
        public GridColumnCollection(ColumnView view) { _view = view; }

        public int Count { get { return _items.Count; } }
        public GridColumn this[int index] { get { return _items[index]; } }
        public GridColumn this[string fieldName] { get { return _items.Find(c => c.FieldName == fieldName); } }
        public void Add(GridColumn column) { column.View = _view; _items.Add(column); _view.OnLayoutChanged(); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = _view; _items.Add(c); } _view.OnLayoutChanged(); }
        public IEnumerator<GridColumn> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public partial class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }

    public partial class BandedGridColumnCollection : List<BandedGridColumn>
    {
        private readonly GridBand _band;
        public BandedGridColumnCollection(GridBand band) { _band = band; }
        /// <summary>
        /// This hides List.Add without overriding it. A column added through a
        /// List&lt;BandedGridColumn&gt; or IList reference, or through AddRange or Insert, gets no
        /// OwnerBand here, unlike DevExpress, where every way of adding sets the band.
        /// </summary>
        public new void Add(BandedGridColumn column) { column.OwnerBand = _band; base.Add(column); }
    }

    /// <summary>A caption over a group of columns; hiding it hides them.</summary>
    public partial class GridBand : Component
    {
        private bool _visible = true;
        private string _caption = "";
        public GridBand() { Columns = new BandedGridColumnCollection(this); }
        public string Name { get; set; } = "";
        public string Caption { get { return _caption; } set { _caption = value; View?.OnLayoutChanged(); } }
        public int Width { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; View?.OnLayoutChanged(); } }
        public BandedGridColumnCollection Columns { get; }
        public BandedGridView View { get; internal set; }
    }

    public partial class GridBandCollection : List<GridBand>
    {
        private readonly BandedGridView _view;
        public GridBandCollection(BandedGridView view) { _view = view; }
        /// <summary>
        /// Only this AddRange sets each band's View and refreshes the layout. A band added through
        /// Add or Insert keeps a null View, so its Caption and Visible setters reach no view,
        /// unlike DevExpress, which attaches every added band.
        /// </summary>
        public new void AddRange(IEnumerable<GridBand> bands) { foreach (var b in bands) { b.View = _view; Add(b); } _view.OnLayoutChanged(); }
    }
}
