// Stand-in for the DevExpress printing system (DevExpress.XtraPrinting: PrintingSystem, page
// settings, PrintableComponentLink, the preview window): a plain renderer that lays out a grid's
// shown rows on pages and sends them through the Windows Forms print, page setup and preview.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.Utils
{
    public partial class ImageCollectionStreamer
    {
    }

    public partial class ImageCollection
    {
        public ImageCollectionStreamer ImageStream { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public partial class XtraPageSettings
    {
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
    }

    /// <summary>Holds a built document (a grid table) and prints, previews and sets up its pages.</summary>
    public partial class PrintingSystem : Component, ISupportInitialize
    {
        private PrintPreviewFormEx _preview;
        private int _nextRow;

        public PrintingSystem() { }
        public PrintingSystem(IContainer container) { container?.Add(this); }

        public ArrayList Links { get; } = new ArrayList();
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();

        /// <summary>The document the last CreateDocument built, and the page layout it was built for.</summary>
        public ExportTable Document { get; internal set; }
        public XtraPageSettings DocumentPage { get; set; } = new XtraPageSettings();

        public void BeginInit() { }
        public void EndInit() { }

        public PrintPreviewFormEx PreviewFormEx
        {
            get
            {
                if (_preview == null || _preview.IsDisposed) _preview = new PrintPreviewFormEx(this);
                return _preview;
            }
        }

        /// <summary>A print document drawing the current document's pages.</summary>
        public PrintDocument CreatePrintDocument()
        {
            var doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = DocumentPage.Landscape;
            doc.DefaultPageSettings.Margins = DocumentPage.Margins;
            doc.DefaultPageSettings.PaperSize = PaperSizeOf(DocumentPage.PaperKind);
            doc.BeginPrint += (s, e) => _nextRow = 0;
            doc.PrintPage += (s, e) => e.HasMorePages = DrawPage(e.Graphics, PageRect(DocumentPage));
            return doc;
        }

        /// <summary>How many pages the current document takes.</summary>
        public int PageCount
        {
            get
            {
                if (Document == null) return 0;
                using (var bmp = new Bitmap(10, 10))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.PageUnit = GraphicsUnit.Display;
                    int pages = 0;
                    _nextRow = 0;
                    while (true) { pages++; if (!DrawPage(g, PageRect(DocumentPage), false)) break; }
                    return pages;
                }
            }
        }

        internal static PaperSize PaperSizeOf(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.Letter: return new PaperSize("Letter", 850, 1100);
                case PaperKind.Legal: return new PaperSize("Legal", 850, 1400);
                case PaperKind.A3: return new PaperSize("A3", 1169, 1654);
                default: return new PaperSize("A4", 827, 1169);
            }
        }

        private static Rectangle PageRect(XtraPageSettings page)
        {
            var size = PaperSizeOf(page.PaperKind);
            int w = page.Landscape ? size.Height : size.Width, h = page.Landscape ? size.Width : size.Height;
            var m = page.Margins;
            return new Rectangle(m.Left, m.Top, Math.Max(100, w - m.Left - m.Right), Math.Max(100, h - m.Top - m.Bottom));
        }

        /// <summary>Draws the band and column captions, then rows from the next unprinted one; true while rows remain.</summary>
        private bool DrawPage(Graphics g, Rectangle area, bool paint = true)
        {
            var doc = Document ?? new ExportTable();
            int total = doc.Widths.Sum();
            float scale = total > area.Width ? (float)area.Width / total : 1f;
            var x = new float[doc.Widths.Count + 1];
            x[0] = area.Left;
            for (int i = 0; i < doc.Widths.Count; i++) x[i + 1] = x[i] + doc.Widths[i] * scale;
            using (var font = new Font(FontFamily.GenericSansSerif, 7f))
            using (var bold = new Font(font, FontStyle.Bold))
            {
                float rowH = font.GetHeight(g) + 6, y = area.Top;
                var fmt = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                Action<float, float, string, Font, Color> cell = (l, r, text, f, back) =>
                {
                    var rect = new RectangleF(l, y, r - l, rowH);
                    if (!paint) return;
                    if (!back.IsEmpty) using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
                    g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                    g.DrawString(text ?? "", f, Brushes.Black, new RectangleF(rect.X + 2, rect.Y, rect.Width - 4, rect.Height), fmt);
                };
                int col = 0;
                foreach (var band in doc.Bands) { cell(x[col], x[col + band.Value], band.Key, bold, Color.LightGray); col += band.Value; }
                if (doc.Bands.Count > 0) y += rowH;
                for (int i = 0; i < doc.Headers.Count; i++) cell(x[i], x[i + 1], doc.Headers[i], bold, Color.LightGray);
                y += rowH;
                while (_nextRow < doc.Rows.Count && y + rowH <= area.Bottom)
                {
                    var row = doc.Rows[_nextRow++];
                    if (row.IsGroup) cell(x[0], x[x.Length - 1], row.GroupText, bold, Color.Empty);
                    else
                        for (int i = 0; i < row.Cells.Length; i++)
                        {
                            var c = row.Cells[i];
                            cell(x[i], x[i + 1], (c.Image != null ? "   " : "") + c.Text, c.Appearance.Options.UseFont && c.Appearance.Font != null ? c.Appearance.Font : font,
                                c.Appearance.Options.UseBackColor ? c.Appearance.BackColor : Color.Empty);
                            if (paint && c.Image != null) g.DrawImage(c.Image, x[i] + 1, y + 1, rowH - 2, rowH - 2);
                        }
                    y += rowH;
                }
            }
            return _nextRow < doc.Rows.Count;
        }

        /// <summary>The page setup dialog over the page settings; they change when the user presses OK.</summary>
        public void PageSetup()
        {
            var page = new PageSettings { Landscape = PageSettings.Landscape, Margins = (Margins)PageSettings.Margins.Clone(), PaperSize = PaperSizeOf(PageSettings.PaperKind) };
            using (var dlg = new PageSetupDialog { PageSettings = page, EnableMetric = true, AllowPrinter = false })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                PageSettings.Landscape = page.Landscape;
                PageSettings.Margins = page.Margins;
                PageSettings.PaperKind = page.PaperSize.Kind == PaperKind.Custom ? PageSettings.PaperKind : page.PaperSize.Kind;
            }
        }

        /// <summary>The print dialog; the document is printed when the user presses OK.</summary>
        public void PrintDlg()
        {
            using (var doc = CreatePrintDocument())
            using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
            {
                if (dlg.ShowDialog() == DialogResult.OK) doc.Print();
            }
        }

        public void Print() { using (var doc = CreatePrintDocument()) doc.Print(); }
    }

    /// <summary>Prints a component (a grid: its shown rows) through a printing system.</summary>
    public partial class PrintableComponentLink : Component
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(IContainer container) { container?.Add(this); }

        public object Component { get; set; }
        public DevExpress.Utils.ImageCollection ImageCollection { get; } = new DevExpress.Utils.ImageCollection();
        public object Owner { get; set; }
        public PrintingSystem PrintingSystem { get; set; }
        public PrintingSystem PrintingSystemBase { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        public void CreateDocument() { CreateDocument(PrintingSystem); }

        /// <summary>Takes the grid's shown rows, with their print appearance, as the printing system's document.</summary>
        public void CreateDocument(PrintingSystem ps)
        {
            PrintingSystem = ps;
            var view = (Component as GridControl)?.MainView as GridView;
            ps.Document = view == null ? new ExportTable() : ExportTable.FromView(view, view.OptionsPrint.ExpandAllGroups, null);
            ps.DocumentPage = new XtraPageSettings { Landscape = Landscape, PaperKind = PaperKind, Margins = (Margins)Margins.Clone() };
        }
    }

    /// <summary>The print preview window: the pages, with print, page setup, zoom and close buttons.</summary>
    public partial class PrintPreviewFormEx : Form
    {
        private readonly PrintingSystem _ps;
        private readonly PrintPreviewControl _control = new PrintPreviewControl { Dock = DockStyle.Fill, AutoZoom = true };
        private readonly ToolStrip _tools = new ToolStrip();
        private readonly StatusStrip _status = new StatusStrip();

        public PrintPreviewFormEx(PrintingSystem ps)
        {
            _ps = ps;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = PreviewLocalizer.GetString(PreviewStringId.PreviewForm_Caption);
            Add(PreviewStringId.TB_TTip_Print, (s, e) => _ps.PrintDlg());
            Add(PreviewStringId.TB_TTip_PageSetup, (s, e) => { _ps.PageSetup(); });
            Add(PreviewStringId.TB_TTip_ZoomIn, (s, e) => { _control.AutoZoom = false; _control.Zoom *= 1.25; });
            Add(PreviewStringId.TB_TTip_ZoomOut, (s, e) => { _control.AutoZoom = false; _control.Zoom /= 1.25; });
            Add(PreviewStringId.TB_TTip_Close, (s, e) => Close());
            Controls.Add(_control);
            Controls.Add(_tools);
            Controls.Add(_status);
        }

        private void Add(PreviewStringId id, EventHandler click)
        {
            _tools.Items.Add(new ToolStripButton(PreviewLocalizer.GetString(id), null, click) { ToolTipText = PreviewLocalizer.GetString(id) });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _control.Document = _ps.CreatePrintDocument();
            _status.Items.Clear();
            _status.Items.Add(string.Format("{0}: {1}", PreviewLocalizer.GetString(PreviewStringId.SB_TotalPageNo), _ps.PageCount));
        }
    }
}
