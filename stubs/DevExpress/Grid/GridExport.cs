// Stand-in for the DevExpress grid export (export links and the HTML, Excel, text and XML
// providers): the view's shown columns and rows, with their band captions and cell appearances,
// are written to a file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraExport
{
    public partial class ExportCell
    {
        public string Text;
        public object Value;
        public AppearanceObject Appearance;
        public Image Image;
    }

    public partial class ExportRow
    {
        public string GroupText;
        public ExportCell[] Cells;
        public bool IsGroup { get { return GroupText != null; } }
    }

    /// <summary>A grid as it is printed or exported: band captions with their spans, column captions, rows.</summary>
    public partial class ExportTable
    {
        public List<KeyValuePair<string, int>> Bands = new List<KeyValuePair<string, int>>();
        public List<string> Headers = new List<string>();
        public List<string> FieldNames = new List<string>();
        public List<int> Widths = new List<int>();
        public List<ExportRow> Rows = new List<ExportRow>();

        /// <summary>Takes the view's shown columns and rows (all groups expanded when asked), raising the cell appearance events.</summary>
        public static ExportTable FromView(GridView view, bool expandAll, Action<int> progress)
        {
            var table = new ExportTable();
            var columns = view.GetVisibleColumns();
            foreach (var c in columns) { table.Headers.Add(c.Caption); table.FieldNames.Add(c.FieldName); table.Widths.Add(Math.Max(c.MinWidth, c.Width)); }
            if (view is BandedGridView banded)
                foreach (var band in banded.Bands.Where(b => b.Visible))
                {
                    int span = band.Columns.Count(c => columns.Contains(c));
                    if (span > 0) table.Bands.Add(new KeyValuePair<string, int>(band.Caption, span));
                }
            var shown = view.ShownRows;
            var rows = new List<DevExpress.XtraGrid.Views.Base.ViewRow>();
            foreach (var r in shown)
            {
                if (r.Handle >= 0 && r.Level > 0 && expandAll) continue;
                rows.Add(r);
                if (r.Handle < 0 && expandAll)
                    foreach (var dr in r.GroupRows) rows.Add(new DevExpress.XtraGrid.Views.Base.ViewRow { Handle = view.IndexOfDataRow(dr), Level = 1 });
            }
            for (int i = 0; i < rows.Count; i++)
            {
                var r = rows[i];
                if (r.Handle < 0) table.Rows.Add(new ExportRow { GroupText = view.GetGroupRowText(r) });
                else
                    table.Rows.Add(new ExportRow
                    {
                        Cells = columns.Select(c =>
                        {
                            object value = view.GetRowCellValue(r.Handle, c);
                            return new ExportCell
                            {
                                Text = c.GetDisplayText(value), Value = value,
                                Appearance = view.GetCellAppearance(r.Handle, c, false),
                                Image = (c.ColumnEdit as RepositoryItemImageComboBox)?.GetImage(value)
                            };
                        }).ToArray()
                    });
                progress?.Invoke((i + 1) * 100 / rows.Count);
            }
            return table;
        }
    }

    public partial interface IExportProvider
    {
        void Write(ExportTable table);
    }

    public abstract partial class ExportProviderBase : IExportProvider
    {
        protected ExportProviderBase(string fileName) { FileName = fileName; }
        public string FileName { get; }
        public abstract void Write(ExportTable table);

        protected static string Color(Color c) { return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2"); }
    }

    /// <summary>An HTML page with one table: band captions, column captions, rows with their colours.</summary>
    public partial class ExportHtmlProvider : ExportProviderBase
    {
        public ExportHtmlProvider(string fileName) : base(fileName) { }

        public override void Write(ExportTable table)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\">\n");
            if (table.Bands.Count > 0)
                sb.Append("<tr>" + string.Concat(table.Bands.Select(b => "<th colspan=\"" + b.Value + "\">" + WebUtility.HtmlEncode(b.Key) + "</th>")) + "</tr>\n");
            sb.Append("<tr>" + string.Concat(table.Headers.Select(h => "<th>" + WebUtility.HtmlEncode(h) + "</th>")) + "</tr>\n");
            foreach (var r in table.Rows)
            {
                if (r.IsGroup) { sb.Append("<tr><td colspan=\"" + table.Headers.Count + "\"><b>" + WebUtility.HtmlEncode(r.GroupText) + "</b></td></tr>\n"); continue; }
                sb.Append("<tr>");
                foreach (var c in r.Cells)
                {
                    string style = "";
                    if (c.Appearance.Options.UseBackColor && !c.Appearance.BackColor.IsEmpty) style += "background-color:" + Color(c.Appearance.BackColor) + ";";
                    if (c.Appearance.Options.UseForeColor && !c.Appearance.ForeColor.IsEmpty) style += "color:" + Color(c.Appearance.ForeColor) + ";";
                    sb.Append("<td" + (style == "" ? "" : " style=\"" + style + "\"") + ">" + WebUtility.HtmlEncode(c.Text) + "</td>");
                }
                sb.Append("</tr>\n");
            }
            sb.Append("</table></body></html>\n");
            File.WriteAllText(FileName, sb.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>An Excel workbook (XML spreadsheet): numbers stay numbers, state colours fill the cells.</summary>
    public partial class ExportXlsProvider : ExportProviderBase
    {
        public ExportXlsProvider(string fileName) : base(fileName) { }

        /// <summary>
        /// Writes an XML spreadsheet as text, not the binary XLS workbook that the DevExpress XLS
        /// provider produces.
        /// </summary>
        public override void Write(ExportTable table)
        {
            var styles = new List<Color>();
            var rows = new StringBuilder();
            Action<IEnumerable<string>> header = cells => rows.Append("<Row>" + string.Concat(cells) + "</Row>\n");
            if (table.Bands.Count > 0)
                header(table.Bands.Select(b => "<Cell ss:MergeAcross=\"" + (b.Value - 1) + "\"><Data ss:Type=\"String\">" + Esc(b.Key) + "</Data></Cell>"));
            header(table.Headers.Select(h => "<Cell><Data ss:Type=\"String\">" + Esc(h) + "</Data></Cell>"));
            foreach (var r in table.Rows)
            {
                if (r.IsGroup) { header(new[] { "<Cell><Data ss:Type=\"String\">" + Esc(r.GroupText) + "</Data></Cell>" }); continue; }
                header(r.Cells.Select(c =>
                {
                    string style = "";
                    if (c.Appearance.Options.UseBackColor && !c.Appearance.BackColor.IsEmpty)
                    {
                        if (!styles.Contains(c.Appearance.BackColor)) styles.Add(c.Appearance.BackColor);
                        style = " ss:StyleID=\"s" + styles.IndexOf(c.Appearance.BackColor) + "\"";
                    }
                    bool number = c.Value is IConvertible && !(c.Value is string) && !(c.Value is DateTime) && !(c.Value is bool)
                        && !(c.Value is DBNull) && c.Text == Convert.ToString(c.Value);
                    return "<Cell" + style + "><Data ss:Type=\"" + (number ? "Number" : "String") + "\">"
                        + Esc(number ? Convert.ToString(c.Value, System.Globalization.CultureInfo.InvariantCulture) : c.Text) + "</Data></Cell>";
                }));
            }
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n"
                + "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n<Styles>");
            for (int i = 0; i < styles.Count; i++)
                sb.Append("<Style ss:ID=\"s" + i + "\"><Interior ss:Color=\"" + Color(styles[i]) + "\" ss:Pattern=\"Solid\"/></Style>");
            sb.Append("</Styles>\n<Worksheet ss:Name=\"Sheet1\"><Table>\n").Append(rows).Append("</Table></Worksheet></Workbook>\n");
            File.WriteAllText(FileName, sb.ToString(), Encoding.UTF8);
        }

        private static string Esc(string s) { return SecurityElementEscape(s ?? ""); }
        internal static string SecurityElementEscape(string s) { return System.Security.SecurityElement.Escape(s); }
    }

    /// <summary>Plain text: one line per row, cells separated by tabs.</summary>
    public partial class ExportTxtProvider : ExportProviderBase
    {
        public ExportTxtProvider(string fileName) : base(fileName) { }

        public override void Write(ExportTable table)
        {
            var lines = new List<string> { string.Join("\t", table.Headers) };
            foreach (var r in table.Rows) lines.Add(r.IsGroup ? r.GroupText : string.Join("\t", r.Cells.Select(c => c.Text)));
            File.WriteAllLines(FileName, lines, Encoding.UTF8);
        }
    }

    /// <summary>XML: one Row element per row holding an element per shown field.</summary>
    public partial class ExportXmlProvider : ExportProviderBase
    {
        public ExportXmlProvider(string fileName) : base(fileName) { }

        public override void Write(ExportTable table)
        {
            using (var w = XmlWriter.Create(FileName, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("Rows");
                foreach (var r in table.Rows)
                {
                    if (r.IsGroup) { w.WriteElementString("Group", r.GroupText); continue; }
                    w.WriteStartElement("Row");
                    for (int i = 0; i < r.Cells.Length; i++) w.WriteElementString(XmlConvert.EncodeLocalName(table.FieldNames[i]), r.Cells[i].Text);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Export
{
    public enum ExportPhase { Link, Export, End }

    public partial class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(ExportPhase phase, int position) { Phase = phase; Position = position; }
        public ExportPhase Phase { get; }
        public int Position { get; }
    }
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    public abstract partial class BaseExportLink
    {
        public event ProgressEventHandler Progress;
        protected void OnProgress(ExportPhase phase, int position) { Progress?.Invoke(this, new ProgressEventArgs(phase, position)); }
        public abstract void ExportTo(bool closeProvider);
    }

    /// <summary>Exports the view's shown rows through the provider, reporting progress while it reads them.</summary>
    public partial class GridViewExportLink : BaseExportLink
    {
        private readonly GridView _view;
        private readonly IExportProvider _provider;
        public GridViewExportLink(GridView view, IExportProvider provider) { _view = view; _provider = provider; }
        public bool ExpandAll { get; set; } = true;

        /// <summary>
        /// closeProvider is ignored: each provider here writes its whole file and closes it inside
        /// Write. The DevExpress link leaves the provider open when it is false.
        /// </summary>
        public override void ExportTo(bool closeProvider)
        {
            var table = ExportTable.FromView(_view, ExpandAll, p => OnProgress(ExportPhase.Link, p));
            OnProgress(ExportPhase.Export, 0);
            _provider.Write(table);
            OnProgress(ExportPhase.End, 100);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        internal int IndexOfDataRow(System.Data.DataRow row) { EnsureData(); return _rows.IndexOf(row); }
    }
}
