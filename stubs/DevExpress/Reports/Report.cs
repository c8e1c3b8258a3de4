// Stand-in for the DevExpress report (DevExpress.XtraReports.UI.XtraReport): bands of report
// controls, a style sheet, margins and orientation, a layout file (XML) that keeps all of it,
// pictures included, and the document, preview, print and export entry points (see ReportRender.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Xml;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum BandKind { TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, ReportFooter, PageFooter, BottomMargin }

    public partial class XRControl
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public bool Visible { get; set; } = true;
    }

    public partial class XRLabel : XRControl
    {
    }

    /// <summary>A horizontal strip of the report holding controls.</summary>
    public abstract partial class Band : XRControl
    {
        protected Band() { Height = 50; }
        public abstract BandKind BandKind { get; }
    }

    public partial class TopMarginBand : Band { public override BandKind BandKind { get { return BandKind.TopMargin; } } }
    public partial class BottomMarginBand : Band { public override BandKind BandKind { get { return BandKind.BottomMargin; } } }
    public partial class ReportHeaderBand : Band { public override BandKind BandKind { get { return BandKind.ReportHeader; } } }
    public partial class PageHeaderBand : Band { public override BandKind BandKind { get { return BandKind.PageHeader; } } }
    public partial class GroupHeaderBand : Band { public override BandKind BandKind { get { return BandKind.GroupHeader; } } }
    public partial class DetailBand : Band { public override BandKind BandKind { get { return BandKind.Detail; } } }
    public partial class GroupFooterBand : Band { public override BandKind BandKind { get { return BandKind.GroupFooter; } } }
    public partial class ReportFooterBand : Band { public override BandKind BandKind { get { return BandKind.ReportFooter; } } }
    public partial class PageFooterBand : Band { public override BandKind BandKind { get { return BandKind.PageFooter; } } }

    /// <summary>The report's bands, found by kind.</summary>
    public partial class BandCollection : IEnumerable<Band>
    {
        private readonly List<Band> _items = new List<Band>();
        public int Count { get { return _items.Count; } }
        public Band this[BandKind kind] { get { return _items.Find(b => b.BandKind == kind); } }
        public void Add(Band band) { _items.Add(band); }
        public void Remove(Band band) { _items.Remove(band); }
        public void Clear() { _items.Clear(); }
        public IEnumerator<Band> GetEnumerator() { return _items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A named look that controls take through their StyleName.</summary>
    public partial class XRControlStyle
    {
        public XRControlStyle() { }
        public XRControlStyle(string name) { Name = name; }
        public string Name { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public BorderSide Borders { get; set; }
    }

    /// <summary>The report's styles, saved to and loaded from a stream.</summary>
    public partial class XRControlStyleSheet : IEnumerable<XRControlStyle>
    {
        private readonly List<XRControlStyle> _items = new List<XRControlStyle>();
        public int Count { get { return _items.Count; } }
        public XRControlStyle this[string name] { get { return _items.Find(s => s.Name == name); } }
        public IEnumerator<XRControlStyle> GetEnumerator() { return _items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void SaveToStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(Write(doc));
            doc.Save(stream);
            stream.Position = 0;
        }

        public void LoadFromStream(Stream stream)
        {
            stream.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            Read(doc.DocumentElement);
        }

        internal XmlElement Write(XmlDocument doc)
        {
            XmlElement styles = doc.CreateElement("Styles");
            foreach (XRControlStyle s in _items)
            {
                XmlElement e = doc.CreateElement("Style");
                e.SetAttribute("Name", s.Name);
                LayoutIO.SetColor(e, "BackColor", s.BackColor);
                LayoutIO.SetColor(e, "ForeColor", s.ForeColor);
                if (s.Font != null) e.SetAttribute("Font", LayoutIO.FontToText(s.Font));
                e.SetAttribute("Borders", s.Borders.ToString());
                styles.AppendChild(e);
            }
            return styles;
        }

        internal void Read(XmlElement styles)
        {
            _items.Clear();
            if (styles == null) return;
            foreach (XmlElement e in styles.GetElementsByTagName("Style"))
                _items.Add(new XRControlStyle(e.GetAttribute("Name"))
                {
                    BackColor = LayoutIO.GetColor(e, "BackColor"),
                    ForeColor = LayoutIO.GetColor(e, "ForeColor"),
                    Font = e.HasAttribute("Font") ? LayoutIO.TextToFont(e.GetAttribute("Font")) : null,
                    Borders = LayoutIO.GetEnum<BorderSide>(e, "Borders")
                });
        }
    }

    /// <summary>A report: bands, styles and page settings, with a layout file that keeps them all.</summary>
    public partial class XtraReport : Component
    {
        private PrintingSystem _printingSystem;

        public BandCollection Bands { get; } = new BandCollection();
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool Landscape { get; set; }
        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public PrintingSystem PrintingSystem
        {
            get { if (_printingSystem == null) _printingSystem = new PrintingSystem(); return _printingSystem; }
        }

        /// <summary>
        /// Layouts here use this stub's own XML: a Report root, a Styles element, nested Control
        /// elements and pictures as PNG in Base64. This is not the REPX format that DevExpress
        /// saves and loads, so layout files do not carry over between the two.
        /// </summary>
        public void SaveLayout(string fileName) { using (FileStream s = File.Create(fileName)) SaveLayout(s); }
        public void LoadLayout(string fileName) { using (FileStream s = File.OpenRead(fileName)) LoadLayout(s); }

        /// <summary>Writes the whole report: page settings, styles, bands and their controls.</summary>
        public void SaveLayout(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Report");
            doc.AppendChild(root);
            root.SetAttribute("Landscape", Landscape.ToString());
            root.SetAttribute("Margins", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", Margins.Left, Margins.Right, Margins.Top, Margins.Bottom));
            root.AppendChild(StyleSheet.Write(doc));
            foreach (Band band in Bands) root.AppendChild(LayoutIO.Write(doc, band));
            doc.Save(stream);
            if (stream.CanSeek) stream.Position = 0;
        }

        /// <summary>Replaces the report's bands, styles and page settings with the layout's.</summary>
        public void LoadLayout(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            // Only this stub's own layouts pass this check, so a REPX layout saved by DevExpress
            // is rejected here.
            if (root == null || root.Name != "Report") throw new FormatException("Not a report layout");
            Bands.Clear();
            if (root.HasAttribute("Landscape")) Landscape = bool.Parse(root.GetAttribute("Landscape"));
            if (root.HasAttribute("Margins"))
            {
                string[] m = root.GetAttribute("Margins").Split(',');
                Margins = new Margins(int.Parse(m[0]), int.Parse(m[1]), int.Parse(m[2]), int.Parse(m[3]));
            }
            StyleSheet.Read(root["Styles"]);
            foreach (XmlNode n in root.ChildNodes)
                if (n is XmlElement e && e.Name == "Control") Bands.Add((Band)LayoutIO.Read(e));
        }
    }

    /// <summary>Reads and writes report controls as XML elements.</summary>
    internal static class LayoutIO
    {
        public static XmlElement Write(XmlDocument doc, XRControl c)
        {
            XmlElement e = doc.CreateElement("Control");
            e.SetAttribute("Type", c.GetType().Name);
            e.SetAttribute("Name", c.Name ?? "");
            if (c.Tag != null) e.SetAttribute("Tag", c.Tag.ToString());
            e.SetAttribute("Text", c.Text ?? "");
            e.SetAttribute("Bounds", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", c.Left, c.Top, c.Width, c.Height));
            e.SetAttribute("Padding", c.Padding.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("Borders", c.Borders.ToString());
            e.SetAttribute("TextAlignment", c.TextAlignment.ToString());
            e.SetAttribute("StyleName", c.StyleName ?? "");
            e.SetAttribute("UseBorders", c.ParentStyleUsing.UseBorders.ToString());
            if (!c.Visible) e.SetAttribute("Visible", "False");
            SetColor(e, "BackColor", c.BackColor);
            SetColor(e, "ForeColor", c.ForeColor);
            if (c.Font != null) e.SetAttribute("Font", FontToText(c.Font));
            if (c is XRPictureBox p)
            {
                e.SetAttribute("Sizing", p.Sizing.ToString());
                if (p.Image != null)
                    using (MemoryStream ms = new MemoryStream())
                    {
                        new Bitmap(p.Image).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        e.SetAttribute("Image", Convert.ToBase64String(ms.ToArray()));
                    }
            }
            IEnumerable<XRControl> children = c is XRTable t ? (IEnumerable<XRControl>)t.Rows : c is XRTableRow r ? (IEnumerable<XRControl>)r.Cells : null;
            if (children != null) foreach (XRControl child in children) e.AppendChild(Write(doc, child));
            foreach (XRControl child in c.Controls) e.AppendChild(Write(doc, child));
            return e;
        }

        public static XRControl Read(XmlElement e)
        {
            Type type = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + e.GetAttribute("Type")) ?? typeof(XRLabel);
            XRControl c = (XRControl)Activator.CreateInstance(type);
            c.Name = e.GetAttribute("Name");
            if (e.HasAttribute("Tag")) c.Tag = e.GetAttribute("Tag");
            c.Text = e.GetAttribute("Text");
            string[] b = e.GetAttribute("Bounds").Split(',');
            if (b.Length == 4) { c.Left = int.Parse(b[0]); c.Top = int.Parse(b[1]); c.Width = int.Parse(b[2]); c.Height = int.Parse(b[3]); }
            if (e.HasAttribute("Padding")) c.Padding = int.Parse(e.GetAttribute("Padding"));
            c.Borders = GetEnum<BorderSide>(e, "Borders");
            c.TextAlignment = GetEnum<TextAlignment>(e, "TextAlignment");
            c.StyleName = e.GetAttribute("StyleName");
            if (e.HasAttribute("UseBorders")) c.ParentStyleUsing.UseBorders = bool.Parse(e.GetAttribute("UseBorders"));
            c.Visible = e.GetAttribute("Visible") != "False";
            c.BackColor = GetColor(e, "BackColor");
            c.ForeColor = GetColor(e, "ForeColor");
            if (e.HasAttribute("Font")) c.Font = TextToFont(e.GetAttribute("Font"));
            if (c is XRPictureBox p)
            {
                p.Sizing = GetEnum<ImageSizeMode>(e, "Sizing");
                if (e.HasAttribute("Image")) p.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(e.GetAttribute("Image"))));
            }
            foreach (XmlNode n in e.ChildNodes)
            {
                if (!(n is XmlElement ce)) continue;
                XRControl child = Read(ce);
                if (c is XRTable t && child is XRTableRow row) t.Rows.Add(row);
                else if (c is XRTableRow r && child is XRTableCell cell) r.Cells.Add(cell);
                else c.Controls.Add(child);
            }
            return c;
        }

        public static T GetEnum<T>(XmlElement e, string name) where T : struct
        {
            T value;
            return Enum.TryParse(e.GetAttribute(name), out value) ? value : default(T);
        }

        public static void SetColor(XmlElement e, string name, Color color)
        {
            if (!color.IsEmpty) e.SetAttribute(name, ColorTranslator.ToHtml(color));
        }

        public static Color GetColor(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? ColorTranslator.FromHtml(e.GetAttribute(name)) : Color.Empty;
        }

        public static string FontToText(Font f)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", f.FontFamily.Name, f.Size, f.Style);
        }

        public static Font TextToFont(string text)
        {
            string[] p = text.Split(';');
            return new Font(p[0], float.Parse(p[1], CultureInfo.InvariantCulture), (FontStyle)Enum.Parse(typeof(FontStyle), p[2]));
        }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum XlsExportMode { SingleFile, DifferentFiles }
    public enum TextExportMode { Value, Text }

    public partial class PdfDocumentOptions
    {
        public string Application { get; set; }
        public string Author { get; set; }
        public string Keywords { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
    }

    public partial class PdfExportOptions
    {
        /// <summary>
        /// The PDF export in this stub never reads this and writes every font as DejaVu Sans.
        /// DevExpress leaves the fonts named here out of the file.
        /// </summary>
        public string NeverEmbeddedFonts { get; set; }
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
    }

    public partial class XlsExportOptions
    {
        public string SheetName { get; set; }
        /// <summary>
        /// ExportToXls ignores this. DevExpress writes a separate file per page when it is
        /// DifferentFiles.
        /// </summary>
        public XlsExportMode ExportMode { get; set; }
        /// <summary>
        /// ExportToXls also ignores this, and every cell always gets the drawn text as a string.
        /// With Value, DevExpress writes the underlying values.
        /// </summary>
        public TextExportMode TextExportMode { get; set; }
    }

    public partial class ExportOptions
    {
        public PdfExportOptions Pdf { get; } = new PdfExportOptions();
    }
}
