// Stand-in for the DevExpress print control (DevExpress.XtraPrinting.Control.PrintControl): shows
// the pages of the document its printing system holds, one under another, in a scrolling panel; a
// click on it takes the keyboard focus, so that the form's shortcuts reach it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting.Control
{
    public partial class PrintControl : Panel
    {
        private PrintingSystem _printingSystem;

        public PrintControl() { AutoScroll = true; BackColor = SystemColors.AppWorkspace; SetStyle(ControlStyles.Selectable, true); }

        protected override void OnMouseDown(MouseEventArgs e) { Focus(); base.OnMouseDown(e); }

        public PrintingSystem PrintingSystem
        {
            get { return _printingSystem; }
            set
            {
                if (_printingSystem != null) _printingSystem.ReportPagesChanged -= OnPagesChanged;
                _printingSystem = value;
                if (value != null) { value.ReportPagesChanged += OnPagesChanged; OnPagesChanged(value, System.EventArgs.Empty); }
            }
        }

        private readonly List<PictureBox> PageViews = new List<PictureBox>();

        private void OnPagesChanged(object sender, System.EventArgs e)
        {
            if (InvokeRequired && IsHandleCreated) BeginInvoke(new System.Action(() => ShowPages(_printingSystem.ReportPages)));
            else ShowPages(_printingSystem.ReportPages);
        }

        /// <summary>
        /// Pages show as fixed-size bitmaps, one pixel per hundredth of an inch, with no zoom,
        /// unlike the DevExpress print control, which can zoom.
        /// </summary>
        public void ShowPages(List<ReportPage> pages)
        {
            SuspendLayout();
            foreach (PictureBox old in PageViews) { Controls.Remove(old); old.Image?.Dispose(); old.Dispose(); }
            PageViews.Clear();
            int y = 10 + AutoScrollPosition.Y;
            if (pages != null)
                foreach (ReportPage page in pages)
                {
                    PictureBox view = new PictureBox { Image = page.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, y) };
                    view.MouseDown += (s, e) => Focus();
                    Controls.Add(view);
                    PageViews.Add(view);
                    y += view.Image.Height + 10;
                }
            ResumeLayout();
        }
    }
}
