// Stand-in for the DevExpress editors and small types the ReportView window needs (radio group,
// progress bar, image combo box, lookup settings, look-and-feel, skins, wait dialog), written on
// plain Windows Forms from this project's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    /// <summary>A small window telling the user to wait, shown at once and closed by the caller.</summary>
    public partial class WaitDialogForm : Form
    {
        private readonly Label _label = new Label();

        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            Size = new Size(260, 80);
            Text = title;
            _label.Dock = DockStyle.Fill;
            _label.TextAlign = ContentAlignment.MiddleCenter;
            _label.Text = caption;
            Controls.Add(_label);
            Show();
            Refresh();
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public string Caption { get { return _label.Text; } set { _label.Text = value; _label.Refresh(); } }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Look settings: kept, not drawn (the plain Windows Forms look is used).</summary>
    public partial class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }

    public partial class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        /// <summary>
        /// Settings kept here reach no other control in this stub, while in DevExpress the skin and
        /// style set on a DefaultLookAndFeel become the look of every control whose
        /// UseDefaultLookAndFeel is true.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins
{
    public static partial class SkinManager
    {
        public static bool FormSkinsEnabled { get; private set; }
        /// <summary>
        /// Only records that the call was made; nothing is drawn differently here, whereas in
        /// DevExpress this call makes forms paint their title bars and borders with the current
        /// skin.
        /// </summary>
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>Registers the extra skins: their names are accepted, nothing is drawn with them.</summary>
    public static partial class BonusSkins
    {
        public static bool Registered { get; private set; }
        public static void Register() { Registered = true; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>A radio group choice: its value and caption.</summary>
    public partial class RadioGroupItem
    {
        private string _description;
        internal RadioGroupItemCollection Owner;

        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; _description = description; }

        public object Value { get; set; }
        public string Description { get { return _description; } set { _description = value; Owner?.OnChanged(); } }
    }

    public partial class RadioGroupItemCollection : IEnumerable
    {
        private readonly List<RadioGroupItem> _items = new List<RadioGroupItem>();
        public event EventHandler Changed;

        public int Count { get { return _items.Count; } }
        public RadioGroupItem this[int index] { get { return _items[index]; } }
        public void Add(RadioGroupItem item) { item.Owner = this; _items.Add(item); OnChanged(); }
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) { i.Owner = this; _items.Add(i); } OnChanged(); }
        public void Clear() { _items.Clear(); OnChanged(); }
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>An image combo box choice: caption, value and the index of its small image.</summary>
    public partial class ImageComboBoxItem
    {
        public ImageComboBoxItem() { ImageIndex = -1; }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public partial class ImageComboBoxItemCollection : IEnumerable
    {
        private readonly List<ImageComboBoxItem> _items = new List<ImageComboBoxItem>();
        private int _updates;
        public event EventHandler Changed;

        public int Count { get { return _items.Count; } }
        public ImageComboBoxItem this[int index] { get { return _items[index]; } }
        public void Add(object item) { _items.Add((ImageComboBoxItem)item); OnChanged(); }
        public void AddRange(object[] items) { foreach (var i in items) _items.Add((ImageComboBoxItem)i); OnChanged(); }
        public void Clear() { _items.Clear(); OnChanged(); }
        public void RemoveAt(int index) { _items.RemoveAt(index); OnChanged(); }
        public int IndexOf(object item) { return item is ImageComboBoxItem i ? _items.IndexOf(i) : -1; }
        public bool Contains(object item) { return IndexOf(item) >= 0; }

        /// <summary>The item holding the value, or null.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (var i in _items)
                if (SameValue(i.Value, value)) return i;
            return null;
        }

        public void BeginUpdate() { _updates++; }
        public void EndUpdate() { if (--_updates <= 0) { _updates = 0; OnChanged(); } }
        private void OnChanged() { if (_updates == 0) Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }

        /// <summary>Values match as objects or by their text (a database gives Int64 where the item holds Int32).</summary>
        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            return a != null && b != null && a.ToString() == b.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemCheckEdit
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
    }

    /// <summary>Settings of an image combo box: its items turn a value into a caption and an image.</summary>
    public partial class RepositoryItemImageComboBox : RepositoryItem
    {
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool ReadOnly { get; set; }
        public string Name { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public string GetDisplayText(object value)
        {
            var item = Items.GetItem(value);
            return item != null ? item.Description : (value == null || value == DBNull.Value ? "" : value.ToString());
        }

        public Image GetImage(object value)
        {
            var item = Items.GetItem(value);
            var list = SmallImages as ImageList;
            if (item == null || list == null || item.ImageIndex < 0 || item.ImageIndex >= list.Images.Count) return null;
            return list.Images[item.ImageIndex];
        }
    }

    /// <summary>Settings of a lookup editor: which member is shown for which value.</summary>
    public partial class RepositoryItemLookUpEdit : RepositoryItem
    {
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public bool ReadOnly { get; set; }
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>Radio buttons built from the items; the selected index follows the user's choice.</summary>
    public partial class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private int _selectedIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public RadioGroup()
        {
            Properties.Items.Changed += (s, e) => Rebuild();
            Resize += (s, e) => LayoutButtons();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                for (int i = 0; i < _buttons.Count; i++) _buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                OnEditValueChanged();
            }
        }

        public override object EditValue
        {
            get { return _selectedIndex < 0 ? null : Properties.Items[_selectedIndex].Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (ImageComboBoxItemCollection.SameValue(Properties.Items[i].Value, value)) index = i;
                SelectedIndex = index;
            }
        }

        private void Rebuild()
        {
            int count = Properties.Items.Count;
            while (_buttons.Count > count) { Controls.Remove(_buttons[_buttons.Count - 1]); _buttons.RemoveAt(_buttons.Count - 1); }
            while (_buttons.Count < count)
            {
                var b = new RadioButton { AutoCheck = false };
                int index = _buttons.Count;
                b.Click += (s, e) => SelectedIndex = index;
                _buttons.Add(b);
                Controls.Add(b);
            }
            for (int i = 0; i < count; i++) { _buttons[i].Text = Properties.Items[i].Description; _buttons[i].Checked = i == _selectedIndex; }
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            if (_buttons.Count == 0) return;
            int h = Math.Max(18, ClientSize.Height / _buttons.Count);
            for (int i = 0; i < _buttons.Count; i++) _buttons[i].SetBounds(4, i * h, Math.Max(10, ClientSize.Width - 8), h);
        }
    }

    public partial class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressBarControl() { Controls.Add(_bar); }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        public int Position { get { return _bar.Value; } set { _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, value)); } }

        public override object EditValue { get { return Position; } set { Position = Convert.ToInt32(value); } }
    }

    /// <summary>A drop-down list of the image combo items; the edit value is the chosen item's value.</summary>
    public partial class ImageComboBoxEdit : BaseEdit
    {
        /// <summary>
        /// A plain drop-down of captions: the items' small images and GlyphAlignment are not drawn
        /// here, unlike the DevExpress image combo box, which shows each item's image beside its
        /// caption.
        /// </summary>
        private readonly ComboBox _box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

        public event EventHandler SelectedIndexChanged;

        public ImageComboBoxEdit()
        {
            Controls.Add(_box);
            Properties.Items.Changed += (s, e) => Rebuild();
            _box.SelectedIndexChanged += (s, e) => { SelectedIndexChanged?.Invoke(this, e); OnEditValueChanged(); };
            _box.DropDown += (s, e) => { for (int i = 0; i < _box.Items.Count; i++) _box.Items[i] = Properties.Items[i].Description ?? ""; };
        }

        public RepositoryItemImageComboBox Properties { get; } = new RepositoryItemImageComboBox();

        public int SelectedIndex { get { return _box.SelectedIndex; } set { _box.SelectedIndex = value < _box.Items.Count ? value : -1; } }

        public override object EditValue
        {
            get { return SelectedIndex < 0 ? null : Properties.Items[SelectedIndex].Value; }
            set { SelectedIndex = Properties.Items.IndexOf(Properties.Items.GetItem(value)); }
        }

        [Browsable(true)]
        public override string Text { get { return _box.Text; } set { } }

        private void Rebuild()
        {
            int index = _box.SelectedIndex;
            _box.BeginUpdate();
            _box.Items.Clear();
            foreach (ImageComboBoxItem i in Properties.Items) _box.Items.Add(i.Description ?? "");
            _box.EndUpdate();
            if (index < _box.Items.Count) _box.SelectedIndex = index;
        }
    }
}
