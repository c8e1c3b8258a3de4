// Stand-in for the DevExpress printing system (DevExpress.XtraPrinting: PrintingSystem, page
// settings, PrintableComponentLink, the preview window): a plain renderer that lays out a grid's
// shown rows on pages and sends them through the Windows Forms print, page setup and preview.
using System;
using System.Collections;
using System.Collections.Generic;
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
            int page = 0;
            doc.DefaultPageSettings.Landscape = DocumentPage.Landscape;
            doc.DefaultPageSettings.Margins = DocumentPage.Margins;
            doc.DefaultPageSettings.PaperSize = PaperSizeOf(DocumentPage.PaperKind);
            doc.BeginPrint += (s, e) => page = 0;
            doc.PrintPage += (s, e) => { DrawPage(e.Graphics, page++); e.HasMorePages = page < PageCount; };
            return doc;
        }

        private const float RowHeight = 17f, FontSize = 7f;

        private int HeaderRows { get { return Document != null && Document.Bands.Count > 0 ? 2 : 1; } }

        /// <summary>
        /// Every row here is a fixed 17 hundredths of an inch with no wrapping, unlike DevExpress,
        /// whose printed rows take the height their fonts need. For example, A4 portrait with
        /// margins of 100 leaves 969, so 57 rows fit. Of these, 56 take data, or 55 when a band row
        /// is drawn.
        /// </summary>
        private int RowsPerPage { get { return Math.Max(1, (int)(PageRect(DocumentPage).Height / RowHeight) - HeaderRows); } }

        /// <summary>How many pages the current document takes.</summary>
        public int PageCount
        {
            get { return Document == null ? 0 : Math.Max(1, (Document.Rows.Count + RowsPerPage - 1) / RowsPerPage); }
        }

        /// <summary>The size of a page in hundredths of an inch.</summary>
        public Size PageSize
        {
            get
            {
                var size = PaperSizeOf(DocumentPage.PaperKind);
                return DocumentPage.Landscape ? new Size(size.Height, size.Width) : new Size(size.Width, size.Height);
            }
        }

        /// <summary>A page of the current document drawn as an image, one pixel a hundredth of an inch.</summary>
        public Bitmap RenderPage(int index)
        {
            var page = new Bitmap(PageSize.Width, PageSize.Height);
            page.SetResolution(100, 100);
            using (var g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                DrawPage(g, index);
            }
            return page;
        }

        /// <summary>
        /// Only Letter, Legal and A3 have their own sizes here. Every other paper kind is laid out
        /// as A4 (827 by 1169 hundredths of an inch), while DevExpress sizes the page for each
        /// paper kind.
        /// </summary>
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

        /// <summary>Draws the band and column captions, then the rows of the page (units: hundredths of an inch).</summary>
        public void DrawPage(Graphics g, int index)
        {
            var area = PageRect(DocumentPage);
            var doc = Document ?? new ExportTable();
            int total = doc.Widths.Sum();
            float scale = total > area.Width ? (float)area.Width / total : 1f;
            var x = new float[doc.Widths.Count + 1];
            x[0] = area.Left;
            for (int i = 0; i < doc.Widths.Count; i++) x[i + 1] = x[i] + doc.Widths[i] * scale;
            using (var font = new Font(FontFamily.GenericSansSerif, FontSize))
            using (var bold = new Font(font, FontStyle.Bold))
            {
                float rowH = RowHeight, y = area.Top;
                var fmt = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                Action<float, float, string, Font, Color, Image, Color> cell = (l, r, text, f, back, image, fore) =>
                {
                    var rect = new RectangleF(l, y, r - l, rowH);
                    if (!back.IsEmpty) using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
                    g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                    float indent = image == null ? 2 : rowH;
                    if (image != null) g.DrawImage(image, l + 1, y + 1, rowH - 2, rowH - 2);
                    using (var brush = new SolidBrush(fore.IsEmpty ? Color.Black : fore))
                        g.DrawString(text ?? "", f, brush, new RectangleF(rect.X + indent, rect.Y, rect.Width - indent - 2, rect.Height), fmt);
                };
                int col = 0;
                foreach (var band in doc.Bands) { cell(x[col], x[col + band.Value], band.Key, bold, Color.LightGray, null, Color.Empty); col += band.Value; }
                if (doc.Bands.Count > 0) y += rowH;
                for (int i = 0; i < doc.Headers.Count; i++) cell(x[i], x[i + 1], doc.Headers[i], bold, Color.LightGray, null, Color.Empty);
                y += rowH;
                for (int r = index * RowsPerPage; r < Math.Min(doc.Rows.Count, (index + 1) * RowsPerPage); r++)
                {
                    var row = doc.Rows[r];
                    if (row.IsGroup) cell(x[0], x[x.Length - 1], row.GroupText, bold, Color.Empty, null, Color.Empty);
                    else
                        for (int i = 0; i < row.Cells.Length; i++)
                        {
                            var c = row.Cells[i];
                            cell(x[i], x[i + 1], c.Text, c.Appearance.Options.UseFont && c.Appearance.Font != null ? c.Appearance.Font : font,
                                c.Appearance.Options.UseBackColor ? c.Appearance.BackColor : Color.Empty, c.Image,
                                c.Appearance.Options.UseForeColor ? c.Appearance.ForeColor : Color.Empty);
                        }
                    y += rowH;
                }
            }
        }

        /// <summary>The page setup dialog over the page settings; they change when the user presses OK.</summary>
        public void PageSetup()
        {
            using (var dlg = new PageSetupForm(PageSettings))
                if (dlg.ShowDialog() == DialogResult.OK) dlg.Apply(PageSettings);
        }

        /// <summary>The print dialog: the document goes to the chosen printer when the user presses OK.</summary>
        public void PrintDlg()
        {
            // Only the printer is asked for here: no page range or copies, and the whole document
            // goes to that printer. DevExpress instead shows the standard Windows print dialog
            // with those choices.
            using (var dlg = new PrintForm())
                if (dlg.ShowDialog() == DialogResult.OK)
                    using (var doc = CreatePrintDocument())
                    {
                        doc.PrinterSettings.PrinterName = dlg.PrinterName;
                        doc.Print();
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
            // Only a GridControl whose main view is a GridView gives content here. Any other
            // component, or none, leaves an empty document, while DevExpress prints any component
            // that supports its printing.
            var view = (Component as GridControl)?.MainView as GridView;
            ps.Document = view == null ? new ExportTable() : ExportTable.FromView(view, view.OptionsPrint.ExpandAllGroups, null);
            ps.DocumentPage = new XtraPageSettings { Landscape = Landscape, PaperKind = PaperKind, Margins = (Margins)Margins.Clone() };
        }
    }

    /// <summary>A small dialog of the stand-in: rows of labelled fields over OK and Cancel.</summary>
    public partial class PrintingDialog : Form
    {
        private int _top = 10;

        public PrintingDialog(string caption)
        {
            Text = caption.Replace("&", "").TrimEnd('.');
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected T Field<T>(PreviewStringId label, T field) where T : System.Windows.Forms.Control { return Field(PreviewLocalizer.GetString(label), field); }

        protected T Field<T>(string label, T field) where T : System.Windows.Forms.Control
        {
            Controls.Add(new Label { Text = label.Replace("&", "").TrimEnd('.'), Left = 10, Top = _top + 3, Width = 140 });
            field.SetBounds(155, _top, 150, 20);
            Controls.Add(field);
            _top += 28;
            return field;
        }

        protected void AddButtons()
        {
            var ok = new Button { Text = PreviewLocalizer.GetString(PreviewStringId.Button_Ok), DialogResult = DialogResult.OK, Left = 145, Top = _top + 6, Width = 75 };
            var cancel = new Button { Text = PreviewLocalizer.GetString(PreviewStringId.Button_Cancel), DialogResult = DialogResult.Cancel, Left = 230, Top = _top + 6, Width = 75 };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(315, _top + 40);
        }
    }

    /// <summary>Paper, orientation and margins (in millimetres).</summary>
    public partial class PageSetupForm : PrintingDialog
    {
        private static readonly PaperKind[] Papers = { PaperKind.A4, PaperKind.A3, PaperKind.Letter, PaperKind.Legal };
        private readonly ComboBox _paper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox _orientation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown[] _margins = new NumericUpDown[4];

        public PageSetupForm(XtraPageSettings settings) : base(PreviewLocalizer.GetString(PreviewStringId.MenuItem_PageSetup))
        {
            foreach (var p in Papers) _paper.Items.Add(p);
            // The list holds only these four paper kinds, unlike DevExpress's page setup. Settings
            // on any other kind open with A4 selected, and OK then writes A4 back.
            _paper.SelectedIndex = Math.Max(0, Array.IndexOf(Papers, settings.PaperKind));
            Field(PreviewStringId.MenuItem_PageSetup, _paper);
            _orientation.Items.Add(PreviewLocalizer.GetString(PreviewStringId.WMForm_Direction_Vertical).Replace("&", ""));
            _orientation.Items.Add(PreviewLocalizer.GetString(PreviewStringId.WMForm_Direction_Horizontal).Replace("&", ""));
            _orientation.SelectedIndex = settings.Landscape ? 1 : 0;
            Field("", _orientation);
            var m = settings.Margins;
            int[] values = { m.Left, m.Right, m.Top, m.Bottom };
            PreviewStringId[] labels = { PreviewStringId.Margin_LeftMargin, PreviewStringId.Margin_RightMargin, PreviewStringId.Margin_TopMargin, PreviewStringId.Margin_BottomMargin };
            for (int i = 0; i < 4; i++)
                _margins[i] = Field(labels[i], new NumericUpDown { Maximum = 100, Value = (decimal)Math.Round(values[i] * 0.254) });
            AddButtons();
        }

        public PaperKind Paper { get { return Papers[_paper.SelectedIndex]; } set { _paper.SelectedIndex = Array.IndexOf(Papers, value); } }
        public bool Landscape { get { return _orientation.SelectedIndex == 1; } set { _orientation.SelectedIndex = value ? 1 : 0; } }
        public NumericUpDown[] MarginsMillimeters { get { return _margins; } }

        public void Apply(XtraPageSettings settings)
        {
            settings.PaperKind = Paper;
            settings.Landscape = Landscape;
            int[] v = _margins.Select(n => (int)Math.Round((double)n.Value / 0.254)).ToArray();
            settings.Margins = new Margins(v[0], v[1], v[2], v[3]);
        }
    }

    /// <summary>The printer (of the installed ones) and the number of copies.</summary>
    public partial class PrintForm : PrintingDialog
    {
        private readonly ComboBox _printer = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public PrintForm() : base(PreviewLocalizer.GetString(PreviewStringId.MenuItem_Print))
        {
            foreach (string p in PrinterSettings.InstalledPrinters) _printer.Items.Add(p);
            if (_printer.Items.Count > 0) _printer.SelectedIndex = 0;
            Field(PreviewStringId.MenuItem_Print, _printer);
            AddButtons();
        }

        public string PrinterName { get { return _printer.SelectedItem as string; } }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult == DialogResult.OK && PrinterName == null)
            {
                MessageBox.Show(this, PreviewLocalizer.GetString(PreviewStringId.Msg_NeedPrinter), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }
    }

    /// <summary>The print preview window: the pages, with print, page setup, zoom and close buttons.</summary>
    public partial class PrintPreviewFormEx : Form
    {
        private readonly PrintingSystem _ps;
        private readonly FlowLayoutPanel _pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
        private readonly ToolStrip _tools = new ToolStrip();
        private readonly StatusStrip _status = new StatusStrip();
        private float _zoom = 0.6f;

        public PrintPreviewFormEx(PrintingSystem ps)
        {
            _ps = ps;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = PreviewLocalizer.GetString(PreviewStringId.PreviewForm_Caption);
            // The window offers only print, page setup, zoom in, zoom out and close. DevExpress's
            // preview window has many more tools, such as export, search and page navigation.
            Add(PreviewStringId.TB_TTip_Print, (s, e) => _ps.PrintDlg());
            Add(PreviewStringId.TB_TTip_PageSetup, (s, e) => { _ps.PageSetup(); _ps.DocumentPage = _ps.PageSettings; ShowPages(); });
            Add(PreviewStringId.TB_TTip_ZoomIn, (s, e) => { _zoom *= 1.25f; ShowPages(); });
            Add(PreviewStringId.TB_TTip_ZoomOut, (s, e) => { _zoom /= 1.25f; ShowPages(); });
            Add(PreviewStringId.TB_TTip_Close, (s, e) => Close());
            Controls.Add(_pages);
            Controls.Add(_tools);
            Controls.Add(_status);
        }

        private void Add(PreviewStringId id, EventHandler click)
        {
            _tools.Items.Add(new ToolStripButton(PreviewLocalizer.GetString(id), null, click));
        }

        /// <summary>The shown pages.</summary>
        public List<Panel> Pages { get { return _pages.Controls.OfType<Panel>().ToList(); } }

        /// <summary>One white panel per page, each drawing its page when painted.</summary>
        private void ShowPages()
        {
            foreach (var c in Pages) c.Dispose();
            _pages.Controls.Clear();
            var size = _ps.PageSize;
            for (int i = 0; i < _ps.PageCount; i++)
            {
                int index = i;
                var page = new Panel { BackColor = Color.White, Margin = new Padding(10), Size = new Size((int)(size.Width * _zoom), (int)(size.Height * _zoom)) };
                page.Paint += (s, e) => { e.Graphics.ScaleTransform(_zoom, _zoom); _ps.DrawPage(e.Graphics, index); };
                _pages.Controls.Add(page);
            }
            _status.Items.Clear();
            _status.Items.Add(PreviewLocalizer.GetString(PreviewStringId.SB_TotalPageNo) + " " + _ps.PageCount);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowPages();
        }
    }
}
