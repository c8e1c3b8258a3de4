// Stand-in for the DevExpress editors (DevExpress.XtraEditors), written on plain Windows Forms
// from this project's callers only. Classes are partial so that other stand-in files can add the
// members their callers need.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is turned into text: a format type and a .NET format string.</summary>
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return f.ToString(FormatString, null);
            return value.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx, Regular, Simple, Custom }

    /// <summary>The edit mask of a text editor: which text the user may type.</summary>
    public partial class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";

        /// <summary>True when the text is one the mask lets the user type.</summary>
        public bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            switch (MaskType)
            {
                case MaskType.Numeric:
                    return Regex.IsMatch(text, @"^-?\d*$");
                case MaskType.RegEx:
                    return Regex.IsMatch(text, "^(" + EditMask + ")$");
                default:
                    return true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Customization
{
    /// <summary>Holds nothing: the namespace is named by the project's usings.</summary>
    internal static class CustomizationNamespace { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor, shared by an editor and the grid cells that use it.</summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        public event EventHandler PropertiesChanged;
        public void BeginInit() { }
        public void EndInit() { }
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private char _passwordChar;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnPropertiesChanged(); } }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "";
        public string Caption { get { return _caption; } set { _caption = value; OnPropertiesChanged(); } }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A form: the look-and-feel of the suite is not reproduced.</summary>
    public partial class XtraForm : Form
    {
    }

    /// <summary>The base of the editors: a control with an edit value and its settings.</summary>
    public abstract partial class BaseEdit : UserControl
    {
        public event EventHandler EditValueChanged;

        protected BaseEdit() { Height = 20; }

        public virtual object EditValue { get; set; }

        protected void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A one-line text box; the password char and the numeric/regex mask are applied.</summary>
    public partial class TextEdit : BaseEdit
    {
        protected readonly TextBox _box = new TextBox();
        private string _lastGood = "";

        public TextEdit()
        {
            _box.Dock = DockStyle.Fill;
            Controls.Add(_box);
            Properties.PropertiesChanged += (s, e) => _box.PasswordChar = Properties.PasswordChar;
            _box.TextChanged += (s, e) =>
            {
                if (!Properties.Mask.Accepts(_box.Text)) { _box.Text = _lastGood; return; }
                _lastGood = _box.Text;
                OnTextChanged(e);
                OnEditValueChanged();
            };
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        [Browsable(true)]
        public override string Text { get { return _box.Text; } set { _box.Text = value ?? ""; } }

        public override object EditValue { get { return Text; } set { Text = value == null ? "" : Properties.EditFormat.Format(value); } }

        /// <summary>
        /// After a cancelled validation Mono can leave another editor as this one's active control,
        /// and selecting it on focus throws: the box takes the focus then.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SETFOCUS = 0x0007;
            if (m.Msg == WM_SETFOCUS && ActiveControl != null && ActiveControl.Parent != this)
                _box.Focus();
            else
                base.WndProc(ref m);
        }
    }

    /// <summary>A check box whose caption comes from its properties.</summary>
    public partial class CheckEdit : BaseEdit
    {
        protected readonly CheckBox _box = new CheckBox();

        public event EventHandler CheckedChanged;

        public CheckEdit()
        {
            _box.Dock = DockStyle.Fill;
            Controls.Add(_box);
            Properties.PropertiesChanged += (s, e) => _box.Text = Properties.Caption;
            _box.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); OnEditValueChanged(); };
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public bool Checked { get { return _box.Checked; } set { _box.Checked = value; } }

        public override object EditValue { get { return Checked; } set { Checked = value is bool b && b; } }
    }

    public partial class SimpleButton : Button
    {
    }

    public partial class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    /// <summary>A captioned group box.</summary>
    public partial class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
