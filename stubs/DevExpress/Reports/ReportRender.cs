// Stand-in renderer of the report: lays the bands' labels, tables and pictures out on pages and
// draws them on screen, on the printer, into a PDF (PDFsharp, DejaVu fonts), a spreadsheet (NPOI
// HSSF), an RTF and an HTML file. Preview, print and page setup are plain Windows Forms dialogs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraReports.UI
{
    /// <summary>One laid-out piece of a page: a box with text or a picture.</summary>
    public partial class DrawItem
    {
        public RectangleF Bounds;
        public string Text;
        public Font Font;
        public Color ForeColor, BackColor;
        public BorderSide Borders;
        public TextAlignment Alignment;
        public float Padding;
        public Image Image;
        public ImageSizeMode Sizing;
    }

    /// <summary>A laid-out page, in hundredths of an inch.</summary>
    public partial class ReportPage
    {
        public SizeF Size;
        public List<DrawItem> Items = new List<DrawItem>();

        public IEnumerable<string> Texts { get { return Items.Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.Text); } }

        /// <summary>The page's text boxes grouped into lines (same top), left to right.</summary>
        public List<List<DrawItem>> Lines()
        {
            return Items.Where(i => !string.IsNullOrEmpty(i.Text)).GroupBy(i => (int)Math.Round(i.Bounds.Top))
                .OrderBy(g => g.Key).Select(g => g.OrderBy(i => i.Bounds.Left).ToList()).ToList();
        }

        /// <summary>Draws the page on a GDI+ surface whose unit is a hundredth of an inch.</summary>
        public void Draw(Graphics g)
        {
            foreach (DrawItem i in Items) Canvas.Draw(new GdiCanvas(g), i);
        }

        public Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap((int)Size.Width, (int)Size.Height);
            using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.White); Draw(g); }
            return bmp;
        }
    }

    public partial class XtraReport
    {
        public static readonly Font DefaultFont = new Font("DejaVu Sans", 9f);
        internal List<ReportPage> Pages = new List<ReportPage>();

        /// <summary>Lays the report out on pages and hands them to its printing system.</summary>
        public void CreateDocument()
        {
            Pages = Render();
            PrintingSystem.SetReportPages(Pages);
        }

        /// <summary>
        /// Every export lays the report out again here and never reuses the pages made by
        /// CreateDocument. DevExpress exports the document already created and builds one only when
        /// there is none.
        /// </summary>
        private List<ReportPage> EnsurePages()
        {
            return Render();
        }

        internal List<ReportPage> Render()
        {
            // The page is always A4 here (827 by 1169 hundredths of an inch, swapped for
            // landscape), because this stub has no paper kind. A DevExpress report takes its page
            // size from PaperKind.
            SizeF size = Landscape ? new SizeF(1169, 827) : new SizeF(827, 1169);
            float contentH = size.Height - Margins.Top - Margins.Bottom;
            Band footer = Bands[BandKind.PageFooter];
            float footerH = footer != null && footer.Visible ? footer.Height : 0;
            float limit = contentH - footerH;
            List<ReportPage> pages = new List<ReportPage>();
            ReportPage page = new ReportPage { Size = size };
            pages.Add(page);
            float y = 0;
            // Each band is laid out once, in BandKind order, with no data source. So the page
            // header shows only on the first page, the margin bands sit inside the content area,
            // and the detail band appears once. DevExpress repeats the page header on every page,
            // draws the margin bands in the margins and prints the detail band once per data
            // record.
            foreach (Band band in Bands.Where(b => b.Visible && b.BandKind != BandKind.PageFooter).OrderBy(b => b.BandKind))
            {
                float bandBase = y, bottom = y + band.Height;
                foreach (KeyValuePair<float, List<DrawItem>> block in Blocks(band, 0))
                {
                    float h = block.Value.Count == 0 ? 0 : block.Value.Max(i => i.Bounds.Bottom) - block.Key;
                    float top = bandBase + block.Key;
                    if (top + h > limit && top > 0)
                    {
                        page = new ReportPage { Size = size };
                        pages.Add(page);
                        bandBase -= top;
                        top = 0;
                        bottom = 0;
                    }
                    foreach (DrawItem i in block.Value)
                    {
                        i.Bounds.Offset(Margins.Left, Margins.Top + bandBase);
                        page.Items.Add(i);
                    }
                    bottom = Math.Max(bottom, top + h);
                }
                y = Math.Max(bottom, bandBase + band.Height);
            }
            if (footerH > 0)
                foreach (ReportPage p in pages)
                    foreach (KeyValuePair<float, List<DrawItem>> block in Blocks(footer, 0))
                        foreach (DrawItem i in block.Value)
                        {
                            i.Bounds.Offset(Margins.Left, Margins.Top + limit);
                            p.Items.Add(i);
                        }
            return pages;
        }

        /// <summary>The band's controls as blocks keyed by their top; a table gives a block per row.</summary>
        private List<KeyValuePair<float, List<DrawItem>>> Blocks(Band band, float unused)
        {
            List<KeyValuePair<float, List<DrawItem>>> blocks = new List<KeyValuePair<float, List<DrawItem>>>();
            float shift = 0;
            foreach (XRControl c in band.Controls.Where(c => c.Visible).OrderBy(c => c.Top))
            {
                if (c is XRTable table)
                {
                    float rowY = c.Top + shift;
                    foreach (XRTableRow row in table.Rows)
                    {
                        List<DrawItem> items = new List<DrawItem>();
                        float x = table.Left, height = row.Height;
                        foreach (XRTableCell cell in row.Cells)
                            if (!string.IsNullOrEmpty(cell.Text))
                                height = Math.Max(height, Canvas.TextHeight(cell.Text, FontOf(cell), cell.Width - 2 * (cell.Padding + 2)) + 2 * (cell.Padding + 2));
                        foreach (XRTableCell cell in row.Cells)
                        {
                            items.Add(Item(cell, x, rowY, cell.Width, height));
                            foreach (XRControl inner in cell.Controls)
                                if (inner.Visible) items.Add(Item(inner, x + inner.Left, rowY + inner.Top, inner.Width, inner.Height));
                            x += cell.Width;
                        }
                        blocks.Add(new KeyValuePair<float, List<DrawItem>>(rowY, items));
                        rowY += height;
                    }
                    shift += rowY - (c.Top + shift) - c.Height;
                }
                else
                {
                    List<DrawItem> items = new List<DrawItem> { Item(c, c.Left, c.Top + shift, c.Width, c.Height) };
                    foreach (XRControl inner in c.Controls)
                        if (inner.Visible) items.Add(Item(inner, c.Left + inner.Left, c.Top + shift + inner.Top, inner.Width, inner.Height));
                    blocks.Add(new KeyValuePair<float, List<DrawItem>>(c.Top + shift, items));
                }
            }
            return blocks;
        }

        private DrawItem Item(XRControl c, float x, float y, float w, float h)
        {
            DrawItem i = new DrawItem
            {
                Bounds = new RectangleF(x, y, w, h), Text = c is XRPictureBox ? null : c.Text, Alignment = c.TextAlignment,
                Padding = c.Padding, BackColor = Look(c, s => s.BackColor, o => o.BackColor),
                ForeColor = Look(c, s => s.ForeColor, o => o.ForeColor), Font = FontOf(c), Borders = BordersOf(c)
            };
            if (i.ForeColor.IsEmpty) i.ForeColor = Color.Black;
            if (c is XRPictureBox p) { i.Image = p.Image; i.Sizing = p.Sizing; }
            return i;
        }

        private Color Look(XRControl c, Func<XRControlStyle, Color> fromStyle, Func<XRControl, Color> own)
        {
            for (; c != null; c = c.Parent)
            {
                if (!own(c).IsEmpty) return own(c);
                XRControlStyle s = StyleSheet[c.StyleName ?? ""];
                if (s != null && !fromStyle(s).IsEmpty) return fromStyle(s);
            }
            return Color.Empty;
        }

        private Font FontOf(XRControl c)
        {
            for (; c != null; c = c.Parent)
            {
                if (c.Font != null) return c.Font;
                XRControlStyle s = StyleSheet[c.StyleName ?? ""];
                if (s != null && s.Font != null) return s.Font;
            }
            return DefaultFont;
        }

        private BorderSide BordersOf(XRControl c)
        {
            for (; c != null; c = c.Parent)
            {
                if (c.Borders != BorderSide.None) return c.Borders;
                XRControlStyle s = StyleSheet[c.StyleName ?? ""];
                if (s != null && s.Borders != BorderSide.None) return s.Borders;
                if (!c.ParentStyleUsing.UseBorders) return BorderSide.None;
            }
            return BorderSide.None;
        }

        // ---- export ----

        public void ExportToPdf(string path) { using (FileStream s = File.Create(path)) ExportToPdf(s, ExportOptions.Pdf); }
        public void ExportToPdf(Stream stream) { ExportToPdf(stream, ExportOptions.Pdf); }

        /// <summary>Writes the pages into a PDF whose text reads back (fonts embedded with Unicode maps).</summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            // No font embedding option is read here, so NeverEmbeddedFonts has no effect. Every
            // font is written as DejaVu Sans, regular or bold (see DejaVuResolver), whereas
            // DevExpress writes each report font in its own face.
            PdfCanvas.Init();
            PdfDocument doc = new PdfDocument();
            doc.Info.Title = options.DocumentOptions.Title ?? "";
            doc.Info.Author = options.DocumentOptions.Author ?? "";
            doc.Info.Subject = options.DocumentOptions.Subject ?? "";
            doc.Info.Keywords = options.DocumentOptions.Keywords ?? "";
            doc.Info.Creator = options.DocumentOptions.Application ?? "";
            foreach (ReportPage p in EnsurePages())
            {
                PdfPage pdfPage = doc.AddPage();
                pdfPage.Width = XUnit.FromPoint(p.Size.Width * 0.72);
                pdfPage.Height = XUnit.FromPoint(p.Size.Height * 0.72);
                using (XGraphics g = XGraphics.FromPdfPage(pdfPage))
                {
                    g.ScaleTransform(0.72);
                    PdfCanvas canvas = new PdfCanvas(g);
                    foreach (DrawItem i in p.Items) Canvas.Draw(canvas, i);
                }
            }
            doc.Save(stream, false);
        }

        /// <summary>Writes the pages' text lines into an Excel 97 workbook, a row per line.</summary>
        public void ExportToXls(string path, XlsExportOptions options)
        {
            // Only the text goes over, one row per page line, with no colours, fonts, borders or
            // column widths, and the options' export and text modes are ignored. DevExpress places
            // each control in cells with its formatting.
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(options?.SheetName) ? "Sheet1" : options.SheetName);
            int r = 0;
            foreach (ReportPage p in EnsurePages())
                foreach (List<DrawItem> line in p.Lines())
                {
                    NPOI.SS.UserModel.IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < line.Count; c++) row.CreateCell(c).SetCellValue(line[c].Text);
                }
            using (FileStream s = File.Create(path)) book.Write(s);
        }

        /// <summary>Writes the pages' text lines into an RTF document, cells tab-separated.</summary>
        public void ExportToRtf(string path)
        {
            // The output is text only: one paragraph per page line, cells separated by tabs, all
            // in Arial at 9 points. The DevExpress RTF export keeps the page layout, fonts and
            // colours.
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
            List<ReportPage> pages = EnsurePages();
            for (int n = 0; n < pages.Count; n++)
            {
                if (n > 0) rtf.Append(@"\page ");
                foreach (List<DrawItem> line in pages[n].Lines())
                {
                    rtf.Append(string.Join(@"\tab ", line.Select(i => RtfText(i.Text))));
                    rtf.Append(@"\par" + "\n");
                }
            }
            File.WriteAllText(path, rtf.Append("}").ToString(), Encoding.ASCII);
        }

        private static string RtfText(string text)
        {
            StringBuilder s = new StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '{' || ch == '}') s.Append('\\').Append(ch);
                else if (ch == '\n') s.Append(@"\line ");
                else if (ch == '\r') continue;
                else if (ch > 127) s.Append(@"\u").Append((int)(short)ch).Append('?');
                else s.Append(ch);
            }
            return s.ToString();
        }

        /// <summary>Writes the pages' text lines into an HTML table.</summary>
        public void ExportToHtml(string path)
        {
            // The output is text only, one table row per page line. The DevExpress HTML export
            // keeps positions, fonts and colours.
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table>\n");
            foreach (ReportPage p in EnsurePages())
                foreach (List<DrawItem> line in p.Lines())
                    html.Append("<tr>").Append(string.Concat(line.Select(i => "<td>" + System.Net.WebUtility.HtmlEncode(i.Text) + "</td>"))).Append("</tr>\n");
            File.WriteAllText(path, html.Append("</table></body></html>").ToString(), Encoding.UTF8);
        }

        // ---- preview, print, page setup ----

        /// <summary>The print dialog, then the pages to the chosen printer.</summary>
        public void PrintDialog()
        {
            using (PrintDocument doc = CreatePrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = doc, UseEXDialog = true })
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (doc.PrinterSettings.IsValid) doc.Print();
                    else MessageBox.Show("No printers are installed.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }

        internal PrintDocument CreatePrintDocument()
        {
            List<ReportPage> pages = Render();
            PrintDocument doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = Landscape;
            doc.DefaultPageSettings.Margins = Margins;
            int index = 0;
            doc.BeginPrint += (s, e) => index = 0;
            doc.PrintPage += (s, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Display;
                pages[index++].Draw(e.Graphics);
                e.HasMorePages = index < pages.Count;
            };
            return doc;
        }

        /// <summary>A window showing the pages.</summary>
        public void ShowPreviewDialog()
        {
            // A plain window shows the pages and a Close button, with none of the zoom, print,
            // export or page navigation of the DevExpress preview.
            using (Form form = new Form { Text = "Preview", Width = 900, Height = 700, StartPosition = FormStartPosition.CenterParent })
            {
                DevExpress.XtraPrinting.Control.PrintControl view = new DevExpress.XtraPrinting.Control.PrintControl { Dock = DockStyle.Fill };
                Button close = new Button { Text = "Close", Dock = DockStyle.Top, DialogResult = DialogResult.Cancel };
                form.Controls.Add(view);
                form.Controls.Add(close);
                form.CancelButton = close;
                view.ShowPages(Render());
                form.ShowDialog();
            }
        }

        /// <summary>Margins (hundredths of an inch) and orientation.</summary>
        public DialogResult ShowPageSetupDialog()
        {
            // Only the four margins and the orientation can be set here, while the DevExpress page
            // setup also offers the paper size.
            using (Form form = new Form { Text = "Page Setup", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(260, 200), StartPosition = FormStartPosition.CenterParent })
            {
                string[] names = { "Left", "Right", "Top", "Bottom" };
                int[] values = { Margins.Left, Margins.Right, Margins.Top, Margins.Bottom };
                NumericUpDown[] boxes = new NumericUpDown[4];
                for (int i = 0; i < 4; i++)
                {
                    form.Controls.Add(new Label { Text = names[i], Location = new Point(10, 12 + i * 28), AutoSize = true });
                    boxes[i] = new NumericUpDown { Maximum = 1000, Value = values[i], Location = new Point(100, 10 + i * 28), Width = 80 };
                    form.Controls.Add(boxes[i]);
                }
                CheckBox landscape = new CheckBox { Text = "Landscape", Checked = Landscape, Location = new Point(10, 122), AutoSize = true };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 160) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 160) };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { landscape, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Margins = new Margins((int)boxes[0].Value, (int)boxes[1].Value, (int)boxes[2].Value, (int)boxes[3].Value);
                    Landscape = landscape.Checked;
                    CreateDocument();
                }
                return result;
            }
        }
    }

    /// <summary>What a page is drawn on.</summary>
    internal abstract class Canvas
    {
        public abstract float Measure(string text, Font font);
        public abstract float LineHeight(Font font);
        public abstract void Text(string text, Font font, Color color, float x, float y);
        public abstract void Fill(RectangleF r, Color color);
        public abstract void Line(Color color, float x1, float y1, float x2, float y2);
        public abstract void Picture(Image image, RectangleF r);

        private static readonly Canvas Measurer = new GdiCanvas(Graphics.FromImage(new Bitmap(1, 1)));

        /// <summary>The height a text takes when wrapped to a width.</summary>
        public static float TextHeight(string text, Font font, float width)
        {
            lock (Measurer) return Wrap(Measurer, text, font, width).Count * Measurer.LineHeight(font);
        }

        public static void Draw(Canvas c, DrawItem i)
        {
            RectangleF r = i.Bounds;
            if (!i.BackColor.IsEmpty && i.BackColor.A > 0) c.Fill(r, i.BackColor);
            if (i.Image != null) c.Picture(i.Image, Fit(i.Image, r, i.Sizing));
            if (!string.IsNullOrEmpty(i.Text))
            {
                float pad = i.Padding + 2;
                List<string> lines = Wrap(c, i.Text, i.Font, r.Width - 2 * pad);
                float lh = c.LineHeight(i.Font), total = lh * lines.Count;
                string a = i.Alignment.ToString();
                float y = a.StartsWith("Top") ? r.Top + pad : a.StartsWith("Bottom") ? r.Bottom - pad - total : r.Top + (r.Height - total) / 2;
                foreach (string line in lines)
                {
                    float w = c.Measure(line, i.Font);
                    // Justified alignments fall through to left here, so text is never justified,
                    // unlike in DevExpress.
                    float x = a.EndsWith("Center") ? r.Left + (r.Width - w) / 2 : a.EndsWith("Right") ? r.Right - pad - w : r.Left + pad;
                    c.Text(line, i.Font, i.ForeColor, x, y);
                    y += lh;
                }
            }
            // Borders here are always black lines of width one, whereas DevExpress draws them with
            // the control's BorderColor and BorderWidth.
            Color b = Color.Black;
            if ((i.Borders & BorderSide.Left) != 0) c.Line(b, r.Left, r.Top, r.Left, r.Bottom);
            if ((i.Borders & BorderSide.Top) != 0) c.Line(b, r.Left, r.Top, r.Right, r.Top);
            if ((i.Borders & BorderSide.Right) != 0) c.Line(b, r.Right, r.Top, r.Right, r.Bottom);
            if ((i.Borders & BorderSide.Bottom) != 0) c.Line(b, r.Left, r.Bottom, r.Right, r.Bottom);
        }

        private static RectangleF Fit(Image img, RectangleF r, ImageSizeMode mode)
        {
            SizeF s = new SizeF(img.Width, img.Height);
            if (mode == ImageSizeMode.StretchImage) return r;
            if (mode == ImageSizeMode.ZoomImage || mode == ImageSizeMode.Squeeze && (s.Width > r.Width || s.Height > r.Height))
            {
                float k = Math.Min(r.Width / s.Width, r.Height / s.Height);
                s = new SizeF(s.Width * k, s.Height * k);
            }
            if (mode == ImageSizeMode.Normal) return new RectangleF(r.Location, s);
            return new RectangleF(r.Left + (r.Width - s.Width) / 2, r.Top + (r.Height - s.Height) / 2, s.Width, s.Height);
        }

        private static List<string> Wrap(Canvas c, string text, Font font, float width)
        {
            List<string> lines = new List<string>();
            foreach (string para in text.Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (string word in para.Split(' '))
                {
                    string next = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && c.Measure(next, font) > width) { lines.Add(line); line = word; }
                    else line = next;
                }
                lines.Add(line);
            }
            return lines;
        }
    }

    internal class GdiCanvas : Canvas
    {
        private readonly Graphics _g;
        public GdiCanvas(Graphics g) { _g = g; }
        public override float Measure(string text, Font font) { return _g.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width; }
        public override float LineHeight(Font font) { return font.GetHeight(_g); }
        public override void Text(string text, Font font, Color color, float x, float y)
        {
            using (SolidBrush b = new SolidBrush(color)) _g.DrawString(text, font, b, x, y, StringFormat.GenericTypographic);
        }
        public override void Fill(RectangleF r, Color color) { using (SolidBrush b = new SolidBrush(color)) _g.FillRectangle(b, r); }
        public override void Line(Color color, float x1, float y1, float x2, float y2) { using (Pen p = new Pen(color)) _g.DrawLine(p, x1, y1, x2, y2); }
        public override void Picture(Image image, RectangleF r) { _g.DrawImage(image, r); }
    }

    internal class PdfCanvas : Canvas
    {
        private static bool _ready;
        private readonly XGraphics _g;
        private readonly Dictionary<Font, XFont> _fonts = new Dictionary<Font, XFont>();

        public PdfCanvas(XGraphics g) { _g = g; }

        public static void Init()
        {
            if (_ready) return;
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuResolver();
            _ready = true;
        }

        private XFont X(Font f)
        {
            XFont x;
            if (!_fonts.TryGetValue(f, out x))
            {
                XFontStyleEx style = (f.Bold ? XFontStyleEx.Bold : 0) | (f.Italic ? XFontStyleEx.Italic : 0);
                _fonts[f] = x = new XFont("DejaVu Sans", f.SizeInPoints / 0.72, style);
            }
            return x;
        }

        public override float Measure(string text, Font font) { return (float)_g.MeasureString(text, X(font)).Width; }
        public override float LineHeight(Font font) { return (float)X(font).GetHeight(); }
        public override void Text(string text, Font font, Color color, float x, float y)
        {
            _g.DrawString(text, X(font), new XSolidBrush(XColor.FromArgb(color.ToArgb())), x, y, XStringFormats.TopLeft);
        }
        public override void Fill(RectangleF r, Color color) { _g.DrawRectangle(new XSolidBrush(XColor.FromArgb(color.ToArgb())), r.X, r.Y, r.Width, r.Height); }
        public override void Line(Color color, float x1, float y1, float x2, float y2) { _g.DrawLine(new XPen(XColor.FromArgb(color.ToArgb()), 1), x1, y1, x2, y2); }
        public override void Picture(Image image, RectangleF r)
        {
            MemoryStream ms = new MemoryStream();
            new Bitmap(image).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            ms.Position = 0;
            _g.DrawImage(XImage.FromStream(ms), r.X, r.Y, r.Width, r.Height);
        }

        /// <summary>Every report font is written as DejaVu Sans (regular, bold), read from the system fonts.</summary>
        private class DejaVuResolver : IFontResolver
        {
            /// <summary>
            /// The family and italic arguments are ignored, so every font maps to one of the two
            /// upright DejaVu Sans faces and italic text gets an upright face.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) { return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans"); }

            public byte[] GetFont(string faceName)
            {
                foreach (string dir in new[] { "/usr/share/fonts/truetype/dejavu", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
                {
                    string path = Path.Combine(dir, faceName + ".ttf");
                    if (File.Exists(path)) return File.ReadAllBytes(path);
                }
                throw new FileNotFoundException("Font file not found: " + faceName + ".ttf (install fonts-dejavu-core)");
            }
        }
    }
}
