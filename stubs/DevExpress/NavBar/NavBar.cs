// Stand-in for the DevExpress nav bar (DevExpress.XtraNavBar): a side panel of captioned groups,
// each showing its control container or its item links (with LinkClicked). Written on plain
// Windows Forms from this project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public partial class SkinExplorerBarViewInfoRegistrator { }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText, SmallIconsList, LargeIconsList, ControlContainer }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public partial class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    public partial class NavPaneOptions { public int ExpandedWidth { get; set; } }

    /// <summary>An item of the nav bar: a caption that raises LinkClicked.</summary>
    public partial class NavBarItem : Component
    {
        private bool _enabled = true;
        internal readonly List<Control> Views = new List<Control>();
        public event NavBarLinkEventHandler LinkClicked;
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; foreach (Control c in Views) c.Enabled = value; }
        }

        /// <summary>Does what a click on the item's link does.</summary>
        public void PerformClick() { if (_enabled) LinkClicked?.Invoke(this, new NavBarLinkEventArgs(new NavBarItemLink(this))); }
    }

    public partial class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
    }

    /// <summary>The panel a control-container group shows.</summary>
    public partial class NavBarGroupControlContainer : Panel { }

    public partial class NavBarGroup : Component
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Expanded { get; set; }
        public int GroupClientHeight { get; set; } = 100;
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
    }

    /// <summary>The nav bar: its groups stacked top to bottom, each under a caption.</summary>
    public partial class NavBarControl : Panel, ISupportInitialize
    {
        private bool _initializing;

        public NavBarControl() { AutoScroll = true; }

        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public int ExplorerBarGroupInterval { get; set; }
        public BarLookAndFeel LookAndFeel { get; } = new BarLookAndFeel();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public bool StoreDefaultPaintStyleName { get; set; }
        public object View { get; set; }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; LayoutGroups(); }

        /// <summary>Lays out each group: a caption, then its container or its item links.</summary>
        public void LayoutGroups()
        {
            if (_initializing) return;
            SuspendLayout();
            foreach (Control c in new List<Control>(Controls.Count > 0 ? ControlsArray() : new Control[0]))
                if (!(c is NavBarGroupControlContainer)) { Controls.Remove(c); c.Dispose(); }
            int top = 0, width = Math.Max(ClientSize.Width - 4, 60);
            foreach (NavBarGroup group in Groups)
            {
                // Captions here are plain labels, and every group is shown whatever its Expanded
                // value. Each style except ControlContainer is drawn as a column of text links
                // without icons. In DevExpress, a caption click expands or collapses its group,
                // and a collapsed group hides its content.
                Label caption = new Label { Text = group.Caption, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.ControlDark,
                    ForeColor = SystemColors.ControlLightLight, Location = new Point(2, top), Size = new Size(width, 20),
                    TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
                Controls.Add(caption);
                top += 22;
                if (group.GroupStyle == NavBarGroupStyle.ControlContainer && group.ControlContainer != null)
                {
                    NavBarGroupControlContainer box = group.ControlContainer;
                    if (box.Parent != this) Controls.Add(box);
                    box.Bounds = new Rectangle(2, top, width, group.GroupClientHeight);
                    box.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                    top += group.GroupClientHeight + 4;
                }
                else
                {
                    foreach (NavBarItemLink link in group.ItemLinks)
                    {
                        NavBarItem item = link.Item;
                        LinkLabel view = new LinkLabel { Text = item.Caption, Location = new Point(12, top), AutoSize = true, Enabled = item.Enabled };
                        view.LinkClicked += (s, e) => item.PerformClick();
                        item.Views.Add(view);
                        Controls.Add(view);
                        top += 22;
                    }
                    top += 4;
                }
            }
            ResumeLayout();
        }

        private Control[] ControlsArray()
        {
            Control[] all = new Control[Controls.Count];
            Controls.CopyTo(all, 0);
            return all;
        }
    }
}
