/*
 * Builds a report whose detail band holds a results table, then one picture with a caption for
 * each figure record, then the equipment and measurer labels placed below the last picture. Create
 * and Refresh pass the records to ReportTableManager.CreateTable and lay out the figures again.
 * FillUpReportInfo writes header texts into the controls it finds by their Tag. Both methods keep
 * their source DataTable as XML with schema in a control's Tag, and the two Retrieve methods
 * rebuild the table from that text. The status icons in the table can be switched between a colour
 * set and a black-and-white set after the table is built.
 */
namespace ReglamentReportView
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Bratavex.ReportingFramework;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Протокол: таблица результатов с рисунками, строки оборудования и подписи в области данных.
    /// Исходные таблицы Record и ReportInfo хранятся в тегах таблицы и метки IDLabel, поэтому
    /// сохраненный протокол (.rrep) возвращает их после открытия.
    /// </summary>
    public class BratavexReport : XtraReport
    {
        /// <summary>
        /// SwapImages only changes picture boxes whose Name is one of these strings, and each name
        /// is also the key of its icon in both image lists.
        /// </summary>
        private static readonly string[] StatusNames = { "OK", "Tolerable", "Fault", "Defective" };
        /// <summary>
        /// Position i of each colour list pairs with StatusNames[i], so Fault is drawn Red in the
        /// colour set and Gray in the black set.
        /// </summary>
        private readonly ImageList _images = StatusImages(Color.ForestGreen, Color.Gold, Color.Red, Color.DarkRed);
        private readonly ImageList _imagesBlack = StatusImages(Color.White, Color.Silver, Color.Gray, Color.Black);
        /// <summary>
        /// 645 is the width that every full-row control in the band uses.
        /// </summary>
        private readonly XRTable _table = new XRTable { Name = "ResultTable", Width = 645, Borders = BorderSide.All };

        public BratavexReport()
        {
            DetailBand detail = new DetailBand { Name = "Detail" };
            detail.Controls.Add(_table);
            // This label is never shown; it only carries the equipment name and, in its Tag, the
            // ReportInfo XML written by FillUpReportInfo.
            detail.Controls.Add(new XRLabel { Name = "IDLabel", Visible = false });
            detail.Controls.Add(new XRLabel { Name = "EquipmentLabel", Top = 40, Width = 645 });
            detail.Controls.Add(new XRLabel { Name = "MeasByLabel", Top = 70, Width = 645 });
            Bands.Add(detail);
        }

        /// <summary>Строит таблицу результатов и рисунки по записям.</summary>
        public void Create(DataTable records)
        {
            // Create does the same as Refresh, and either one can run again on the same report
            // because old figures are removed first.
            Refresh(records);
        }

        /// <summary>Перестраивает таблицу результатов и рисунки по записям.</summary>
        public void Refresh(DataTable records)
        {
            Band detail = Bands[BandKind.Detail];
            // The table is looked up by its name in the detail band, not through the field, so
            // this only works while the control is still called ResultTable.
            XRTable table = (XRTable)detail.Controls["ResultTable"];
            new ReportTableManager(table, _images, _imagesBlack).CreateTable(records);
            // RetrieveInfoFromTable reads this text back as a table named Record.
            table.Tag = TableToXml(records, "Record");
            // The loop runs over a copy of the collection because Controls cannot change while it
            // is enumerated; the FigureCaption labels also start with Figure, so they are removed
            // too.
            foreach (XRControl old in new System.Collections.Generic.List<XRControl>(detail.Controls))
                if (old.Name.StartsWith("Figure")) detail.Controls.Remove(old);
            // Pictures start 30 below the band top, and each figure takes 330: a 300-high picture
            // plus its caption. With two figures, top moves from 30 to 360 to 690, the labels go
            // to 700 and 730, and the band is 760 high.
            int top = 30;
            foreach (DataRow row in records.Rows)
            {
                // Only rows whose first column reads 6 get a figure; column 3 is the image path,
                // and columns 2 and 1 make the caption.
                if (row[0].ToString() != "6") continue;
                string path = row[3].ToString();
                // The name uses the running offset, so every figure in one rebuild gets a
                // different name.
                XRPictureBox picture = new XRPictureBox { Name = "Figure" + top, Top = top, Width = 645, Height = 300, Sizing = ImageSizeMode.ZoomImage, Tag = path };
                if (File.Exists(path))
                    using (Image image = Image.FromFile(path)) picture.Image = new Bitmap(image);
                else
                    picture.Text = Mess.Report.ImageFromFile + path;
                XRLabel caption = new XRLabel { Name = "FigureCaption" + top, Top = top + 300, Width = 645, TextAlignment = TextAlignment.TopCenter,
                    Text = Mess.Report.Fig + row[2] + ". " + row[1] };
                detail.Controls.Add(picture);
                detail.Controls.Add(caption);
                top += 330;
            }
            // The two labels follow the last figure, or start at 40 and 70 when there are no
            // figures, and the band ends 30 below the second label.
            detail.Controls["EquipmentLabel"].Top = top + 10;
            detail.Controls["MeasByLabel"].Top = top + 40;
            detail.Height = top + 70;
        }

        /// <summary>Заполняет метки заголовка таблицы и шапки сведениями о протоколе.</summary>
        public void FillUpReportInfo(DataTable reportInfo)
        {
            // Only the first row is read, and an empty table fails here with an index exception.
            DataRow info = reportInfo.Rows[0];
            // Only the direct controls of each band are checked, and they are matched by their
            // string Tag, not by name; controls without a string Tag are left as they are.
            foreach (Band band in Bands)
                foreach (XRControl control in band.Controls)
                    switch (control.Tag as string)
                    {
                        case "DateTimeLabel": control.Text = info["Date"] + " " + info["Time"]; break;
                        case "Header": control.Text = info["TableHeader"].ToString(); break;
                        case "DocHeader": control.Text = info["NormativeDoc"].ToString(); break;
                        case "ModeLabel": control.Text = info["MeasurementMode"].ToString(); break;
                        case "DateLabel": control.Text = info["Date"].ToString(); break;
                    }
            XRControl id = Bands[BandKind.Detail].Controls["IDLabel"];
            id.Text = info["Equipment"].ToString();
            // The whole table is stored, not only the row that was read, so RetrieveReportInfo
            // returns it unchanged.
            id.Tag = TableToXml(reportInfo, "ReportInfo");
        }

        /// <summary>Таблица записей, по которой построен протокол.</summary>
        public DataTable RetrieveInfoFromTable()
        {
            // A missing or non-string Tag gives an empty table named Record, not null.
            return XmlToTable(Bands[BandKind.Detail].Controls["ResultTable"].Tag as string, "Record");
        }

        /// <summary>Сведения о протоколе, которыми он заполнен.</summary>
        public DataTable RetrieveReportInfo()
        {
            return XmlToTable(Bands[BandKind.Detail].Controls["IDLabel"].Tag as string, "ReportInfo");
        }

        /// <summary>
        /// Both only replace icons already placed in the table, so they take effect after Create or
        /// Refresh.
        /// </summary>
        public void ChangeImagesToBlack() { SwapImages(_imagesBlack); }
        public void ChangeImagesToColor() { SwapImages(_images); }

        /// <summary>Показывает текст в нижнем колонтитуле каждой страницы.</summary>
        public void ShowPageFooter(string text)
        {
            // Any old footer is removed first, so repeated calls always leave exactly one footer
            // band.
            HidePageFooter();
            PageFooterBand footer = new PageFooterBand { Name = "PageFooter", Height = 30 };
            footer.Controls.Add(new XRLabel { Name = "PageFooterLabel", Text = text, Width = 645, TextAlignment = TextAlignment.MiddleRight });
            Bands.Add(footer);
        }

        public void HidePageFooter()
        {
            Band footer = Bands[BandKind.PageFooter];
            // The null check covers a report that has no page footer band.
            if (footer != null) Bands.Remove(footer);
        }

        private void SwapImages(ImageList list)
        {
            // A report without a detail band or without ResultTable simply leaves the icons as
            // they are.
            XRControl table = Bands[BandKind.Detail]?.Controls["ResultTable"];
            if (table == null) return;
            foreach (XRTableRow row in ((XRTable)table).Rows)
                foreach (XRTableCell cell in row.Cells)
                    foreach (XRControl control in cell.Controls)
                        if (control is XRPictureBox picture && Array.IndexOf(StatusNames, picture.Name) >= 0)
                            picture.Image = list.Images[picture.Name];
        }

        /// <summary>Значки состояний: квадраты цвета состояния (рисунков значков нет).</summary>
        private static ImageList StatusImages(params Color[] colors)
        {
            // colors needs one entry per status name, in the same order; if it has fewer, the loop
            // throws.
            ImageList list = new ImageList { ImageSize = new Size(14, 14) };
            for (int i = 0; i < StatusNames.Length; i++)
            {
                Bitmap bitmap = new Bitmap(14, 14);
                // Each icon is a square filled with the status colour with a black outline;
                // drawing at 0,0,13,13 keeps the outline inside the 14 by 14 bitmap.
                using (Graphics g = Graphics.FromImage(bitmap)) { g.Clear(colors[i]); g.DrawRectangle(Pens.Black, 0, 0, 13, 13); }
                list.Images.Add(StatusNames[i], bitmap);
            }
            return list;
        }

        private static string TableToXml(DataTable table, string name)
        {
            // A copy is renamed so that the caller's table keeps its own name.
            DataTable copy = table.Copy();
            copy.TableName = name;
            using (StringWriter writer = new StringWriter())
            {
                // WriteSchema puts the column names and types into the text, which XmlToTable
                // needs because the table it reads into starts with no columns.
                copy.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        private static DataTable XmlToTable(string xml, string name)
        {
            DataTable table = new DataTable(name);
            // Null or empty text returns a table with no columns and no rows.
            if (!string.IsNullOrEmpty(xml))
                using (StringReader reader = new StringReader(xml)) table.ReadXml(reader);
            return table;
        }
    }
}
