extern alias reportview;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Xunit;
using FormV = reportview::ReportView.FormV;
using Options = reportview::ReportView.Options;
using OleDb = reportview::System.Data.OleDb;

namespace Tests.ReportView
{
    /// <summary>The ReportView window as Main creates it, over databases made through the OleDb replacement in a temporary HOME.</summary>
    public class ReportViewTests : IDisposable, IClassFixture<ReportViewTests.TempHome>
    {
        /// <summary>Points the per-user folder at a temporary HOME for this class's tests, then restores it.</summary>
        public class TempHome : IDisposable
        {
            readonly string _saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

            public TempHome()
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
                Directory.CreateDirectory(Path.Combine(ReportDir, "Archive"));
                MakeDb(Path.Combine(ReportDir, "Current.mdb"), Rows);
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _saved);
                Directory.Delete(Home, true);
            }
        }

        static readonly string Home = Path.Combine(Path.GetTempPath(), "reportview-tests-" + Guid.NewGuid().ToString("N"));
        static readonly string ReportDir = Path.Combine(Home, ".config", "BRATAVEX", "Report");
        static readonly DateTime Now = DateTime.Now;

        // time offset, transmitter, video state, RF state, Tvs state
        static readonly object[][] Rows =
        {
            new object[] { -10.0, "TX-1", 1, 0, 2 },
            new object[] { -30.0, "TX-2", 2, 0, 1 },
            new object[] { -180.0, "TX-1", 0, 3, 0 },
            new object[] { -3 * 1440.0, "TX-3", 3, 2, 5 },
            new object[] { -40 * 1440.0, "TX-2", 5, 1, 0 },
        };

        readonly CultureInfo _culture = Thread.CurrentThread.CurrentUICulture;
        readonly CultureInfo _format = Thread.CurrentThread.CurrentCulture;
        FormV _form;

        public ReportViewTests()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            _form?.Close();
            _form?.Dispose();
            Thread.CurrentThread.CurrentUICulture = _culture;
            Thread.CurrentThread.CurrentCulture = _format;
        }

        /// <summary>A copy of ReportWriter's blank database holding the rows; every other value is 1.5 with state 0.</summary>
        static void MakeDb(string path, object[][] rows)
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ReportView", "Blank.mdb"), path, true);
            string[] values = { "TvsRed", "Sp", "Color", "ColorSync", "Modulation", "DiffGain", "ColorSyncDiff", "RfSp" };
            string sql = "INSERT INTO Measurements (Time_, TransmitterName, CategoryID, VideoState, RfState, ResponseState, Tvs, TvsState"
                + string.Concat(values.Select(v => ", " + v + ", " + v + "State")) + ") VALUES (@t, @n, 1, @v, @r, 0, 1.5, @s"
                + string.Concat(values.Select(v => ", 1.5, 0")) + ")";
            using (var c = new OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path))
            {
                c.Open();
                foreach (var r in rows)
                {
                    var cmd = new OleDb.OleDbCommand(sql, c);
                    cmd.Parameters.Add("@t", OleDb.OleDbType.Date).Value = Now.AddMinutes((double)r[0]);
                    cmd.Parameters.Add("@n", OleDb.OleDbType.VarWChar).Value = r[1];
                    cmd.Parameters.Add("@v", OleDb.OleDbType.Integer).Value = r[2];
                    cmd.Parameters.Add("@r", OleDb.OleDbType.Integer).Value = r[3];
                    cmd.Parameters.Add("@s", OleDb.OleDbType.Integer).Value = r[4];
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Runs the action on the first shown form of the kind while a modal loop runs.</summary>
        static void OnDialog(Func<Form, bool> kind, Action<Form> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && kind(f)) { timer.Stop(); timer.Dispose(); action(f); return; }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the result and hands back its text.</summary>
        static Func<string> AnswerMessageBox(DialogResult result)
        {
            string text = null;
            OnDialog(f => f.GetType().Name == "MessageBoxForm", f => { text = F<string>(f, "msgbox_text"); f.DialogResult = result; });
            return () => text;
        }

        FormV Start(bool loadcurr)
        {
            _form = new FormV(loadcurr);
            _form.Show();
            Application.DoEvents();
            return _form;
        }

        BandedGridView View { get { return F<BandedGridView>(_form, "bandedGridView1"); } }
        int Count { get { return View.DataRowCount; } }
        string Status { get { return F<DevExpress.XtraBars.BarStaticItem>(_form, "barStaticItem1").Caption; } }

        [Fact]
        public void StartShowsCurrentDatabaseWithStateColoursAndCount()
        {
            Start(true);
            Assert.Equal(Rows.Length, Count);
            Assert.Equal("Records: 5", Status);
            // newest first; its Tvs cell (state 2) is a fault, the next one's (state 1) tolerable
            Assert.Equal("TX-1", View.GetDataRow(0)["TransmitterName"]);
            var tvs = F<GridColumn>(_form, "tvsColumn");
            Assert.Equal(Color.FromArgb(255, 180, 180), View.GetCellAppearance(0, tvs).BackColor);
            Assert.Equal(Color.FromArgb(255, 255, 170), View.GetCellAppearance(1, tvs).BackColor);
            Assert.Equal(Color.Gray, View.GetCellAppearance(3, tvs).ForeColor);
            Assert.False(View.GetCellAppearance(2, tvs).Options.UseBackColor);
            Assert.Equal(0, F<RadioGroup>(_form, "resRadioGroup").SelectedIndex);
        }

        [Fact]
        public void NoLoadStartsEmpty()
        {
            Start(false);
            Assert.Equal(0, Count);
        }

        [Fact]
        public void ResultFilterKeepsTheRowsOfEachChoiceAndClearingResetsIt()
        {
            Start(true);
            var radio = F<RadioGroup>(_form, "resRadioGroup");
            int[] expected = { 5, 2, 3, 2, 2 };
            for (int i = 1; i < 5; i++)
            {
                radio.SelectedIndex = i;
                Assert.Equal(expected[i], Count);
                Assert.Equal("Records: " + expected[i], Status);
            }
            View.ActiveFilter.Clear();
            Assert.Equal(0, radio.SelectedIndex);
            Assert.Equal(5, Count);
            Assert.Equal("Records: 5", Status);
        }

        int PickTimeFilter(int index)
        {
            var time = F<GridColumn>(_form, "timeColumn");
            var popup = View.CreateFilterPopup(time);
            View.ApplyFilterItem(time, (FilterItem)popup.Items[index]);
            return Count;
        }

        [Fact]
        public void TimeFilterPopupOffersTodayLastHourAndCustomRange()
        {
            // regional settings whose date and time separators are dots
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
            Start(true);
            var popup = View.CreateFilterPopup(F<GridColumn>(_form, "timeColumn"));
            Assert.Equal(new[] { "(All)", "(Range...)", "(Today)", "(Last hour)" }, popup.Items.Cast<FilterItem>().Select(i => i.Text));
            Func<DateTime, DateTime, int> within = (a, b) => Rows.Count(r => Now.AddMinutes((double)r[0]) >= a && Now.AddMinutes((double)r[0]) <= b);
            Assert.Equal(within(DateTime.Today, DateTime.Today.AddDays(1)), PickTimeFilter(2));
            Assert.Equal(2, PickTimeFilter(3));
            Assert.Equal(5, PickTimeFilter(0));

            DateTime from = DateTime.Today.AddDays(-5), to = DateTime.Today.AddDays(-1);
            OnDialog(f => f is reportview::ReportView.DateDlgForm, f =>
            {
                var dlg = (reportview::ReportView.DateDlgForm)f;
                dlg.MinDate = from;
                dlg.MaxDate = to;
                dlg.DialogResult = DialogResult.OK;
            });
            Assert.Equal(1, PickTimeFilter(1));
            Assert.Equal(within(from, to), Count);
            Assert.Contains(from.ToShortDateString(), F<GridColumn>(_form, "timeColumn").FilterInfo.DisplayText);
        }

        [Fact]
        public void GroupingByTransmitterCollapsesExpandsAndColumnBoxesHideColumns()
        {
            Start(true);
            F<CheckEdit>(_form, "groupCheckEdit").Checked = true;
            Assert.True(F<SimpleButton>(_form, "collapseButton").Enabled);
            Assert.Equal(3, View.ShownRows.Count);
            Assert.Equal("Transmitter: TX-1 (records: 2)", View.GetGroupRowText(View.ShownRows[0]));
            F<SimpleButton>(_form, "expandButton").PerformClick();
            Assert.Equal(8, View.ShownRows.Count);
            F<SimpleButton>(_form, "collapseButton").PerformClick();
            Assert.Equal(3, View.ShownRows.Count);
            F<CheckEdit>(_form, "groupCheckEdit").Checked = false;
            Assert.Equal(5, View.ShownRows.Count);

            F<CheckEdit>(_form, "tvsCheckEdit").Checked = false;
            F<CheckEdit>(_form, "timeCheckEdit").Checked = false;
            var shown = View.GetVisibleColumns();
            Assert.DoesNotContain(F<GridColumn>(_form, "tvsColumn"), shown);
            Assert.DoesNotContain(F<GridColumn>(_form, "timeColumn"), shown);
            Assert.Contains(F<GridColumn>(_form, "modulationColumn"), shown);
        }

        [Fact]
        public void ArchiveOpensTheChosenMonthAndBadFilesGiveTheirMessage()
        {
            Start(true);
            MakeDb(Path.Combine(ReportDir, "Archive", "2024.03.mdb"), Rows.Take(2).ToArray());
            OnDialog(f => f is reportview::ReportView.ArchiveDlg, f =>
            {
                f.Controls.OfType<NumericUpDown>().Single().Value = 2024;
                f.Controls.OfType<ComboBox>().Single().SelectedIndex = 2;
                f.DialogResult = DialogResult.OK;
            });
            Call(_form, "ProtocolArchive", null, null);
            Assert.Equal(2, Count);

            string missing = Path.Combine(ReportDir, "none.mdb");
            var text = AnswerMessageBox(DialogResult.OK);
            Call(_form, "ReInitializeData", missing);
            Assert.Equal("File not found: " + missing, text());
            Assert.Equal(0, Count);

            string bad = Path.Combine(ReportDir, "bad.mdb");
            File.WriteAllText(bad, "not a database");
            text = AnswerMessageBox(DialogResult.OK);
            Call(_form, "ReInitializeData", bad);
            Assert.Equal("Incompatible file format: " + bad, text());
            Assert.Equal(0, Count);

            Call(_form, "ReInitializeData", Path.Combine(ReportDir, "Current.mdb"));
            Assert.Equal(5, Count);
        }

        [Fact]
        public void PrintPreviewLaysOutTheRowsInPrintColours()
        {
            Start(true);
            Call(_form, "ProtocolPrintPreview", null, null);
            var ps = F<PrintingSystem>(_form, "printingSystem1");
            Assert.True(ps.PreviewFormEx.Visible);
            Assert.Equal("Print preview", ps.PreviewFormEx.Text);
            Assert.Equal(5, ps.Document.Rows.Count);
            Assert.True(ps.DocumentPage.Landscape);
            Assert.Equal(1, ps.PageCount);
            var fault = ps.Document.Rows[0].Cells[ps.Document.FieldNames.IndexOf("Tvs")];
            Assert.False(fault.Appearance.Options.UseBackColor);
            Assert.True(fault.Appearance.Font.Bold);
            // the view is back to its screen colours
            Assert.True(View.GetCellAppearance(0, F<GridColumn>(_form, "tvsColumn")).Options.UseBackColor);
            ps.PreviewFormEx.Close();

            // page setup: portrait A4 with 20 mm margins is used by the next document
            OnDialog(f => f is PageSetupForm, f =>
            {
                var dlg = (PageSetupForm)f;
                dlg.Landscape = false;
                foreach (var m in dlg.MarginsMillimeters) m.Value = 20;
                dlg.DialogResult = DialogResult.OK;
            });
            Call(_form, "ProtocolPageSetup", null, null);
            bool printDialogShown = false;
            OnDialog(f => f is PrintForm, f => { printDialogShown = true; f.DialogResult = DialogResult.Cancel; });
            Call(_form, "ProtocolPrint", null, null);
            Assert.True(printDialogShown);
            Assert.False(ps.DocumentPage.Landscape);
            Assert.Equal(79, ps.DocumentPage.Margins.Left);
            Assert.Equal(new Size(827, 1169), ps.RenderPage(0).Size);
        }

        [Fact]
        public void ExportWritesTheVisibleRowsInEachFormat()
        {
            Start(true);
            F<RadioGroup>(_form, "resRadioGroup").SelectedIndex = 3;
            string dir = Path.Combine(Home, "export");
            Directory.CreateDirectory(dir);
            var files = new Dictionary<string, IExportProvider>
            {
                { "r.html", new ExportHtmlProvider(Path.Combine(dir, "r.html")) },
                { "r.xls", new ExportXlsProvider(Path.Combine(dir, "r.xls")) },
                { "r.txt", new ExportTxtProvider(Path.Combine(dir, "r.txt")) },
                { "r.xml", new ExportXmlProvider(Path.Combine(dir, "r.xml")) },
            };
            foreach (var f in files)
            {
                Call(_form, "ExportTo", f.Value);
                string text = File.ReadAllText(Path.Combine(dir, f.Key));
                Assert.Contains("TX-2", text);
                Assert.Contains("TX-3", text);
                Assert.DoesNotContain("TX-1", text);
            }
            Assert.Equal(3, File.ReadAllLines(Path.Combine(dir, "r.txt")).Length);
            Assert.Contains("background-color:#FFFF00", File.ReadAllText(Path.Combine(dir, "r.html")));
            Assert.False(F<ProgressBarControl>(_form, "progressBar1").Visible);
        }

        [Fact]
        public void LanguageChoiceIsSavedAndTextsFollowTheCultureWindowSizeKept()
        {
            Start(true);
            var answer = AnswerMessageBox(DialogResult.No);
            Call(_form, "LangRu_Click", null, null);
            Assert.Equal("The language changes after a restart. Restart now?", answer());
            Assert.True(F<DevExpress.XtraBars.BarButtonItem>(_form, "langRuBarItem").Down);
            Assert.False(F<DevExpress.XtraBars.BarButtonItem>(_form, "langEngBarItem").Down);
            _form.Size = new Size(900, 650);
            _form.Close();
            Options.Reload();
            Assert.Equal("ru-RU", Options.Is.Startup.UiCultureName);
            Assert.Equal(900, Options.Is.Startup.Width);

            Thread.CurrentThread.CurrentUICulture = Options.Is.Startup.UiCulture();
            Start(true);
            Assert.Equal(new Size(900, 650), _form.Size);
            Assert.Equal("Записей: 5", Status);
            Assert.Equal("Результат", F<DevExpress.XtraNavBar.NavBarGroup>(_form, "navBarGroup1").Caption);
            AnswerMessageBox(DialogResult.No);
            Call(_form, "LangEng_Click", null, null);
            _form.Close();
            Options.Reload();
            Thread.CurrentThread.CurrentUICulture = Options.Is.Startup.UiCulture();
            Start(true);
            Assert.Equal("Records: 5", Status);
            Assert.Equal("Result", F<DevExpress.XtraNavBar.NavBarGroup>(_form, "navBarGroup1").Caption);
        }
    }
}
