// Stand-in for the DevExpress bars (DevExpress.XtraBars): a bar manager that turns its bars into a
// menu strip, tool strips and a status strip on the form, items with captions and ItemClick, sub
// menus, check buttons and a popup menu. Written on plain Windows Forms from this project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemCaptionAlignment { Left, Top, Right, Bottom }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Glyph = 4, Width = 8 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public partial class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    [Serializable]
    public partial class BarManagerCategory
    {
        public string Name { get; set; }
        public Guid Guid { get; set; }
    }

    /// <summary>Look-and-feel settings of the bars and nav bar; kept, not painted.</summary>
    public partial class BarLookAndFeel
    {
        public string SkinName { get; set; }
        public object Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    public partial class BarAppearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public BarAppearanceOptions Options { get; } = new BarAppearanceOptions();
        public BarAppearance Normal { get { return this; } }
    }

    public partial class BarAppearanceOptions { public bool UseBackColor { get; set; } }

    public partial class BarProperties
    {
        public bool AllowLinkLighting { get; set; }
        public Size DefaultGlyphSize { get; set; }
        public Size DefaultLargeGlyphSize { get; set; }
    }

    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarLookAndFeel LookAndFeel { get; } = new BarLookAndFeel();
        public BarProperties PropertiesBar { get; } = new BarProperties();
        public string PaintStyleName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController() { }
        public DefaultBarAndDockingController(IContainer container) { container?.Add(this); }
        public BarAndDockingController Controller { get; } = new BarAndDockingController();
    }

    /// <summary>A command: caption, glyphs, enabled state, shortcut and the ItemClick event.</summary>
    public partial class BarItem : Component
    {
        private string _caption = "";
        private bool _enabled = true;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public Guid CategoryGuid { get; set; }
        public Image Glyph { get; set; }
        public Image GlyphDisabled { get; set; }
        public Image LargeGlyph { get; set; }
        public Image LargeGlyphDisabled { get; set; }
        public Image LargeGlyphHot { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemCaptionAlignment CaptionAlignment { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public bool ShowCaptionOnBar { get; set; } = true;
        public BarManager Manager { get; internal set; }

        public string Caption
        {
            get { return _caption; }
            // Setting the caption rewrites every view, including those whose link has its own
            // caption, while in DevExpress a caption defined on the link stays.
            set { _caption = value ?? ""; foreach (ToolStripItem v in Views) v.Text = _caption; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; foreach (ToolStripItem v in Views) v.Enabled = value; }
        }

        /// <summary>Does what a click on the item does.</summary>
        public virtual void PerformClick() { OnClick(null); }

        /// <summary>Raises ItemClick; then the form gets the keyboard focus back on the control that had it.</summary>
        internal virtual void OnClick(BarItemLink link)
        {
            if (!_enabled) return;
            Form form = Manager?.Form;
            Control focused = form?.ActiveControl;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            if (form == null || form.IsDisposed || !form.Visible) return;
            form.Activate();
            if (focused != null && !focused.IsDisposed) focused.Focus();
        }

        internal virtual ToolStripItem CreateView(BarItemLink link, bool onMenu)
        {
            ToolStripItem view = onMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Text = link.Caption ?? _caption;
            view.Enabled = _enabled;
            view.Image = onMenu ? Glyph : (LargeGlyph ?? Glyph);
            view.Click += (s, e) => OnClick(link);
            if (onMenu && ItemShortcut != null)
                ((ToolStripMenuItem)view).ShortcutKeys = ItemShortcut.Key;
            Views.Add(view);
            return view;
        }
    }

    public partial class BarButtonItem : BarItem
    {
        private bool _down;
        public BarButtonStyle ButtonStyle { get; set; }

        public bool Down
        {
            get { return _down; }
            set { _down = value; foreach (ToolStripItem v in Views) SetChecked(v, value); }
        }

        internal override void OnClick(BarItemLink link)
        {
            if (Enabled && ButtonStyle == BarButtonStyle.Check) Down = !Down;
            base.OnClick(link);
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool onMenu)
        {
            ToolStripItem view = base.CreateView(link, onMenu);
            SetChecked(view, _down);
            return view;
        }

        private static void SetChecked(ToolStripItem view, bool value)
        {
            if (view is ToolStripMenuItem m) m.Checked = value;
            else if (view is ToolStripButton b) b.Checked = value;
        }
    }

    public partial class BarLargeButtonItem : BarButtonItem { }

    /// <summary>A text shown on a bar, e.g. in the status bar.</summary>
    public partial class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool onMenu)
        {
            // The label shows only the item's caption and ignores a caption set on the link,
            // unlike DevExpress, which shows the link caption.
            ToolStripItem view = new ToolStripLabel(Caption);
            Views.Add(view);
            return view;
        }
    }

    /// <summary>A sub menu: the items its links name.</summary>
    public partial class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo(this); }
        public LinksInfo LinksPersistInfo { get; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();

        internal override ToolStripItem CreateView(BarItemLink link, bool onMenu)
        {
            ToolStripMenuItem menu = onMenu ? new ToolStripMenuItem(link.Caption ?? Caption) : null;
            ToolStripDropDownItem view = menu ?? (ToolStripDropDownItem)new ToolStripDropDownButton(link.Caption ?? Caption);
            view.Enabled = Enabled;
            BarManager.FillItems(view.DropDownItems, ItemLinks, true);
            Views.Add(view);
            return view;
        }
    }

    /// <summary>One appearance of an item on a bar or in a menu.</summary>
    public partial class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>How an item is linked to a bar: its item, group start and user-defined caption.</summary>
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// The user-defined flags and paint style are dropped here, while DevExpress keeps the
        /// paint style on the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption) : this(userDefine, item, caption, false) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) : this(item, beginGroup)
        {
            if ((userDefine & BarLinkUserDefines.Caption) != 0 && !string.IsNullOrEmpty(caption)) Caption = caption;
        }
        /// <summary>
        /// Visible, width, glyph and paint style are ignored, so a link marked invisible still
        /// shows here, whereas DevExpress hides it.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible,
            bool allowed, int width, Image glyph, BarItemPaintStyle paintStyle) : this(userDefine, item, caption, beginGroup) { }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public string Caption { get; }
    }

    /// <summary>The link list of a bar, sub menu or popup menu; changes show at once.</summary>
    public partial class LinksInfo : List<LinkPersistInfo>
    {
        private readonly object _owner;
        internal LinksInfo(object owner) { _owner = owner; }

        public new void AddRange(IEnumerable<LinkPersistInfo> infos) { base.AddRange(infos); Apply(); }
        public new void Clear() { base.Clear(); Apply(); }

        private void Apply()
        {
            List<BarItemLink> links = _owner is BarSubItem s ? s.ItemLinks : _owner is Bar b ? b.ItemLinks : ((PopupMenu)_owner).ItemLinks;
            links.Clear();
            foreach (LinkPersistInfo i in this)
                links.Add(new BarItemLink(i.Item) { BeginGroup = i.BeginGroup, Caption = i.Caption });
            (_owner as Bar)?.Manager?.Rebuild();
        }
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    /// <summary>A bar: a row of item links docked on the form.</summary>
    public partial class Bar
    {
        public Bar() { LinksPersistInfo = new LinksInfo(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarAppearance BarAppearance { get; } = new BarAppearance();
        public LinksInfo LinksPersistInfo { get; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
        public BarManager Manager { get; internal set; }
        public ToolStrip Strip { get; internal set; }
    }

    /// <summary>The panel a form's top or bottom bars dock into.</summary>
    public partial class BarDockControl : Panel
    {
        public BarAppearance Appearance { get; } = new BarAppearance();
    }

    public partial class BarManager : Component, ISupportInitialize
    {
        private Form _form;
        private bool _initializing;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool ShowFullMenus { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }

        public Form Form
        {
            get { return _form; }
            set { _form = value; if (!_initializing) Rebuild(); }
        }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; Rebuild(); }

        /// <summary>Puts the bars on the form as a menu strip, tool strips and a status strip.</summary>
        internal void Rebuild()
        {
            if (_form == null || _initializing) return;
            foreach (BarItem item in Items) { item.Manager = this; item.Views.Clear(); }
            foreach (Bar bar in Bars)
            {
                bar.Manager = this;
                if (bar.Strip != null) { bar.Strip.Parent = null; bar.Strip.Dispose(); }
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                // Only Bottom is honoured: bars docked Left, Right, None or Standalone go to the
                // top here, while DevExpress docks them at that side or floats them.
                strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                strip.Text = bar.BarName;
                FillItems(strip.Items, bar.ItemLinks, bar == MainMenu);
                bar.Strip = strip;
                _form.Controls.Add(strip);
                if (bar.DockStyle != BarDockStyle.Bottom) strip.SendToBack();
            }
            foreach (Bar bar in Bars)
                if (bar.DockStyle == BarDockStyle.Bottom) bar.Strip.SendToBack();
            for (int i = Bars.Count - 1; i >= 0; i--)
                if (Bars[i].DockStyle != BarDockStyle.Bottom) Bars[i].Strip.SendToBack();
            // The strips sit on the form itself and the dock controls shrink to nothing, while in
            // DevExpress the bars are placed inside these dock controls.
            foreach (BarDockControl c in DockControls) c.Size = Size.Empty;
            foreach (BarItem item in Items)
                if (item.ItemShortcut != null && !(item is BarSubItem))
                    _shortcuts[item.ItemShortcut.Key] = item;
            if (!_hooked) { _form.KeyPreview = true; _form.KeyDown += Form_KeyDown; _hooked = true; }
        }

        private readonly Dictionary<Keys, BarItem> _shortcuts = new Dictionary<Keys, BarItem>();
        private bool _hooked;

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (_shortcuts.TryGetValue(e.KeyData, out BarItem item) && !IsOnMenu(item)) { item.OnClick(null); e.Handled = true; }
        }

        private bool IsOnMenu(BarItem item)
        {
            foreach (ToolStripItem v in item.Views) if (v is ToolStripMenuItem m && m.ShortcutKeys == item.ItemShortcut.Key) return true;
            return false;
        }

        internal static void FillItems(ToolStripItemCollection target, List<BarItemLink> links, bool onMenu)
        {
            foreach (BarItemLink link in links)
            {
                if (link.Item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(link, onMenu));
            }
        }
    }

    /// <summary>A context menu of item links (built by the designer; shown by its owner).</summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { LinksPersistInfo = new LinksInfo(this); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
