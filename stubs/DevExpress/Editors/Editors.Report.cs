// Stand-in for the DevExpress editors the report program uses (DevExpress.XtraEditors): date and
// memo editors, editor buttons, the combo, date, time, spin and button-edit repository items, and the
// grid's popup menu base. Written on plain Windows Forms from this project's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList
{
    /// <summary>Holds nothing: the namespace is named by the project's usings.</summary>
    internal static class TreeListNamespace { }
}

namespace DevExpress.XtraEditors.Mask
{
    public partial class MaskProperties
    {
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, OK, Plus, Minus, Undo, Redo, Delete, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown }

    /// <summary>A button shown in an editor.</summary>
    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public partial class EditorButtonCollection : List<EditorButton>
    {
        public new void AddRange(IEnumerable<EditorButton> buttons) { base.AddRange(buttons); }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public partial class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public partial class RepositoryItemTextEdit
    {
        public bool AutoHeight { get; set; } = true;
        public string NullValuePrompt { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ExportMode ExportMode { get; set; }
    }

    /// <summary>A text editor with buttons; a click on one raises ButtonClick.</summary>
    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Raised by the editor (or grid cell) showing the button when it is clicked.</summary>
        internal void OnButtonClick(EditorButton button) { ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button)); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public string Name { get; set; }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public List<object> Items { get; } = new List<object>();
    }

    /// <summary>A date editor's settings; a typed text is turned into its value through ParseEditValue.</summary>
    public partial class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit() { VistaTimeProperties = new RepositoryItemTimeEdit(); }
        public RepositoryItemTimeEdit VistaTimeProperties { get; }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public event ConvertEditValueEventHandler ParseEditValue;

        /// <summary>The value a typed text stands for, after the ParseEditValue handlers.</summary>
        public object ParseValue(object value)
        {
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
            ParseEditValue?.Invoke(this, e);
            return e.Value;
        }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A multi-line text box.</summary>
    public partial class MemoEdit : BaseEdit
    {
        private readonly TextBox _box = new TextBox { Multiline = true, Dock = DockStyle.Fill, AcceptsReturn = true };

        public MemoEdit()
        {
            Controls.Add(_box);
            _box.TextChanged += (s, e) => { OnTextChanged(e); OnEditValueChanged(); };
            Properties.PropertiesChanged += (s, e) => _box.ScrollBars = Properties.ScrollBars;
        }

        public RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();

        [Browsable(true)]
        public override string Text { get { return _box.Text; } set { _box.Text = value ?? ""; } }

        public override object EditValue { get { return Text; } set { Text = value?.ToString(); } }
    }

    /// <summary>A date picker whose edit value is null (empty, unchecked) or the chosen date.</summary>
    public partial class DateEdit : BaseEdit
    {
        private readonly DateTimePicker _picker = new DateTimePicker { Dock = DockStyle.Fill, ShowCheckBox = true, Format = DateTimePickerFormat.Short };

        public DateEdit()
        {
            Controls.Add(_picker);
            _picker.Checked = false;
            _picker.ValueChanged += (s, e) => OnEditValueChanged();
        }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public override object EditValue
        {
            get { return _picker.Checked ? (object)_picker.Value.Date : null; }
            set
            {
                if (value is DateTime d) { _picker.Value = d; _picker.Checked = true; }
                else _picker.Checked = false;
                OnEditValueChanged();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>A context menu of a grid view; subclasses fill its items in Init.</summary>
    public partial class GridViewMenu : IDisposable
    {
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView view) { View = view; }

        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
        public ContextMenuStrip Menu { get; } = new ContextMenuStrip();
        public ToolStripItemCollection Items { get { return Menu.Items; } }

        public virtual void Init(object hitInfo) { }

        /// <summary>Shows the menu at a point of the grid.</summary>
        public void Show(Point point)
        {
            Control grid = View?.GridControl;
            if (grid != null) Menu.Show(grid, point);
            else Menu.Show(point);
        }

        public void Dispose() { Menu.Dispose(); }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class XtraForm
    {
        /// <summary>The form's appearance; a font set here is the form's font.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
