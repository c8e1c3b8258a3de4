// Stand-in for the DevExpress vertical grid (DevExpress.XtraVerticalGrid): one caption/editor line
// per row, bound by field name to the first record of its DataTable; combo, date and time rows use
// their repository item. Written on plain Windows Forms from this project's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public partial class RowProperties
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public RepositoryItem RowEdit { get; set; }
    }

    public abstract partial class BaseRow : Component
    {
        public string Name { get; set; }
        public int Height { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
    }

    public partial class EditorRow : BaseRow { }
}

namespace DevExpress.XtraVerticalGrid
{
    public partial class VGridControl : TableLayoutPanel, ISupportInitialize
    {
        private object _dataSource;

        public VGridControl() { ColumnCount = 2; AutoScroll = true; ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40)); ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60)); }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseRow> Rows { get; } = new List<BaseRow>();
        /// <summary>
        /// Both are empty here, whereas the DevExpress grid defers its updates between BeginInit
        /// and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Rows are laid out only here, when DataSource is set, and only for the first record; rows
        /// added afterwards stay hidden until DataSource is set again, unlike the DevExpress grid,
        /// which reacts to changes in its Rows collection.
        /// </summary>
        public object DataSource { get { return _dataSource; } set { _dataSource = value; Build(); } }

        private void Build()
        {
            Controls.Clear();
            RowCount = 0;
            DataTable table = _dataSource as DataTable;
            if (table == null || table.Rows.Count == 0) return;
            DataRow record = table.Rows[0];
            foreach (BaseRow row in Rows)
            {
                string field = row.Properties.FieldName;
                Control editor = Editor(row.Properties.RowEdit, record, field);
                editor.Dock = DockStyle.Fill;
                Controls.Add(new Label { Text = row.Properties.Caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, RowCount);
                Controls.Add(editor, 1, RowCount);
                RowCount++;
            }
        }

        private static Control Editor(RepositoryItem item, DataRow record, string field)
        {
            object value = record[field];
            if (item is RepositoryItemDateEdit)
            {
                DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
                if (value is DateTime d) picker.Value = d;
                picker.ValueChanged += (s, e) => record[field] = picker.Value.Date;
                return picker;
            }
            if (item is RepositoryItemTimeEdit time)
            {
                TextBox box = new TextBox { Text = value is TimeSpan t ? DateTime.Today.Add(t).ToString("HH:mm") : value.ToString() };
                box.TextChanged += (s, e) =>
                {
                    DateTime parsed;
                    if (DateTime.TryParseExact(box.Text, "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
                        record[field] = time.ParseValue(parsed);
                };
                return box;
            }
            if (item is RepositoryItemComboBox combo)
            {
                ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
                foreach (object o in combo.Items) box.Items.Add(o);
                box.Text = value.ToString();
                box.TextChanged += (s, e) => record[field] = box.Text;
                return box;
            }
            TextBox text = new TextBox { Text = value.ToString() };
            text.TextChanged += (s, e) => record[field] = text.Text;
            return text;
        }
    }
}
