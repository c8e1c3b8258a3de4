/*
 * Builds a report table from the records in Data/Library/records.xml through ReportTableManager,
 * then checks each produced row's style, texts and status icons. Build fixes the UI culture to
 * invariant so the captions match the expected strings. It fills one image list with blank bitmaps
 * named after the statuses and passes that same list for both arguments, so icon controls can be
 * told apart only by their Name.
 */
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bratavex.ReportingFramework;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests.Library
{
    public class ReportTableManagerTests
    {
        static XRTable Build(DataTable records)
        {
            // The culture stays set on the test thread after Build returns.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            var icons = new ImageList();
            foreach (string name in new[] { "OK", "Tolerable", "Fault", "Defective" })
                icons.Images.Add(name, new Bitmap(16, 16));
            var table = new XRTable { Width = 650 };
            new ReportTableManager(table, icons, icons).CreateTable(records);
            return table;
        }

        static DataTable Records()
        {
            var set = new DataSet();
            set.ReadXml("Data/Library/records.xml");
            return set.Tables["Record"];
        }

        static string[] Icons(XRTableRow row)
        {
            // Flattens every control in every cell into its name, in cell order, so a stereo row
            // with one icon per channel gives two names.
            return row.Cells.SelectMany(c => c.Controls).Select(c => c.Name).ToArray();
        }

        [Fact]
        public void EveryRowTypeAndStatusBuildsItsRows()
        {
            XRTable table = Build(Records());
            string[] styles = table.Rows.Select(r => r.StyleName).ToArray();
            // basic, figure, mono group + its first sub-row, mono sub-row, separator, header, stereo,
            // stereo group + its first sub-row, stereo sub-row, legend, closing row
            Assert.Equal(new[] { "EvenRow", "OddRow", "EvenRow", "OddRow", "EvenRow", "Header", "OddRow", "EvenRow", "OddRow", "EvenRow", "" }, styles);
            Assert.Equal(11, table.Rows.Count);
            Assert.Equal("Voltage, V", table.Rows[0].Cells[0].Text);
            Assert.Equal(new[] { "OK" }, Icons(table.Rows[0]));
            Assert.Equal("см. рис. 1", table.Rows[1].Cells[1].Text);
            Assert.Equal(new[] { "Mono group", "mono sub 1", "1", "1.1", "" }, table.Rows[2].Cells.Select(c => c.Text).ToArray());
            Assert.Equal(new[] { "Defective" }, Icons(table.Rows[2]));
            // The group row's icon is named Defective while its Tag holds Fault.
            Assert.Equal("Fault", table.Rows[2].Cells[4].Controls[0].Tag);
            Assert.Equal(new[] { "Параметр", "Норма", "Канал А", "Канал Б" }, table.Rows[5].Cells.Select(c => c.Text).ToArray());
            // Stereo rows give one icon per channel, channel A first.
            Assert.Equal(new[] { "OK", "NA" }, Icons(table.Rows[6]));
            Assert.Equal("stereo sub 1", table.Rows[7].Cells[1].Text);
            Assert.Equal(new[] { "NA", "OK" }, Icons(table.Rows[7]));
            Assert.Equal(1, table.Rows.Count(r => r.StyleName == "Header"));
            // a status 1 gives the three-icon legend
            Assert.Equal(new[] { "OK", "Tolerable", "Fault" }, Icons(table.Rows[9]));
            Assert.Equal("— норма", table.Rows[9].Cells[2].Text);
            // The closing row has no cells at all.
            Assert.Equal(0, table.Rows[10].Cells.Count);
        }

        [Fact]
        public void WithoutTolerableTheLegendHasTwoIconsAndNoTwoChannelHeader()
        {
            DataTable records = Records();
            // Removes the records whose Type is found in "2 3 5" or equals "4"; ToList copies the
            // matches first because rows cannot be removed while the collection is being
            // enumerated.
            foreach (DataRow row in records.Rows.Cast<DataRow>().Where(r => "2 3 5".Contains((string)r["Type"]) || (string)r["Type"] == "4").ToList())
                records.Rows.Remove(row);
            XRTable table = Build(records);
            Assert.Equal(0, table.Rows.Count(r => r.StyleName == "Header"));
            // The legend is the second-to-last row, just before the closing row.
            Assert.Equal(new[] { "OK", "Fault" }, Icons(table.Rows[table.Rows.Count - 2]));
            // the rebuild starts from an empty table
            Assert.Equal(4, table.Rows.Count);
        }
    }
}
