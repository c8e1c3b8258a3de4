// The jobs of ReglamentReportView, run through AppForm as Program.Main creates it; modal dialogs are
// closed by ModalCloser or the code below them is called. Data: the README's example results file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests.ReglamentReportView
{
    /// <summary>Closes each modal window that opens while an action runs, first letting a callback look at it.</summary>
    internal sealed class ModalCloser : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        /// inside a modal ShowDialog loop, which is how it reaches dialogs opened by the code under
        /// test.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };
        /// <summary>
        /// Forms already open when the closer is created are never touched; only forms opened later
        /// count.
        /// </summary>
        private readonly HashSet<Form> _known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        public readonly List<string> Seen = new List<string>();

        public ModalCloser(Action<Form> look = null)
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (!_known.Contains(f) && f.Visible && f.Modal)
                    {
                        _known.Add(f);
                        // Each entry is the title, a bar, then all nested control texts joined by
                        // spaces; a dialog holding only an OK button gives "title|OK " with a
                        // trailing space, as the asserts expect.
                        Seen.Add(f.Text + "|" + AllText(f));
                        look?.Invoke(f);
                        // The callback may already have closed the form, for example by clicking
                        // Save, so the form is closed here only if it is still open.
                        if (!f.IsDisposed && f.Visible) f.Close();
                    }
            };
            _timer.Start();
        }

        private static string AllText(Control c) { return string.Join(" ", c.Controls.Cast<Control>().Select(x => x.Text + " " + AllText(x))); }
        /// <summary>
        /// Disposing stops the timer, so a dialog that opens afterwards stays open.
        /// </summary>
        public void Dispose() { _timer.Dispose(); }
    }

    public class ReglamentReportViewTests : IDisposable
    {
        /// <summary>
        /// The application assembly is loaded by name, and all of its types and members are then
        /// reached through reflection.
        /// </summary>
        internal static readonly Assembly App = Assembly.Load("ReglamentReportView");
        /// <summary>
        /// The example results file is located two folders above the test output folder.
        /// </summary>
        internal static readonly string Example = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../ReglamentReportView/example/example.xml"));
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "rrv-" + Guid.NewGuid().ToString("N"));
        private Form _form;

        /// <summary>
        /// Runs once before any test; the instance constructor sets the culture again because a
        /// test may change it.
        /// </summary>
        static ReglamentReportViewTests()
        {
            PlaceTemplatesAndHeaders();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
        }

        /// <summary>The program finds Templates and Headers beside the running executable: here the test runner.</summary>
        internal static void PlaceTemplatesAndHeaders()
        {
            foreach (string d in new[] { "Templates", "Headers" })
            {
                string to = Path.Combine(Application.StartupPath, d);
                Directory.CreateDirectory(to);
                // Existing files are overwritten so that every run uses the current copies.
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, d)))
                    File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            }
        }

        public ReglamentReportViewTests()
        {
            Directory.CreateDirectory(_dir);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            // Each test starts from default options, so settings saved by an earlier test do not
            // carry over.
            Call(OptionsType, "RestoreDefaults");
        }

        public void Dispose()
        {
            _form?.Dispose();
            // Deletes the per-test temporary folder together with everything the test wrote or
            // exported into it.
            Directory.Delete(_dir, true);
        }

        private static Type OptionsType { get { return App.GetType("ReglamentReportView.Options"); } }
        /// <summary>
        /// Reads a public field of the Options singleton; for example, Opt("Fields") returns the
        /// Fields field of Options.Instance.
        /// </summary>
        private static object Opt(string part) { return OptionsType.GetField(part).GetValue(OptionsType.GetProperty("Instance").GetValue(null)); }

        /// <summary>
        /// A Type target means a static call. The first method with that name and argument count is
        /// used, private ones included. The inner exception is rethrown so that Assert.Throws sees
        /// its real type, as the FormatException check needs.
        /// </summary>
        internal static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// Reads a private instance field of the open form by name.
        /// </summary>
        private T Field<T>(string name) { return (T)_form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form); }
        private void SetField(string name, object value) { _form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_form, value); }
        private XtraReport Report { get { return Field<XtraReport>("_report"); } }
        private DataSet Data { get { return Field<DataSet>("_reportDataSet"); } }

        private Form Open(string path)
        {
            // The form is created with the path as its only argument; an empty path opens it with
            // no results file.
            _form = (Form)Activator.CreateInstance(App.GetType("ReglamentReportView.AppForm"), path);
            return _form;
        }

        private string Texts(BandKind kind) { return string.Join("\n", Report.Bands[kind].Controls.Select(c => c.Text)); }
        /// <summary>
        /// Joins the text of every laid-out page, so assertions see the document as it would print
        /// rather than the report controls.
        /// </summary>
        private string PageText() { return string.Join("\n", Report.PrintingSystem.ReportPages.SelectMany(p => p.Texts)); }

        /// <summary>
        /// Copies the example and its Front.png image into the given folder, so the picture path in
        /// the records resolves there.
        /// </summary>
        internal static string CopyExample(string dir)
        {
            string xml = Path.Combine(dir, "example.xml");
            File.Copy(Example, xml);
            File.Copy(Path.Combine(Path.GetDirectoryName(Example), "Front.png"), Path.Combine(dir, "Front.png"));
            return xml;
        }

        [Fact]
        public void StartWithoutFileLoadsFieldsAndListsTemplates()
        {
            // Fields set in the options before the form opens must show up in its editors.
            dynamic fields = Opt("Fields");
            fields.TitleLabel = "Протокол №1";
            fields.HeaderState = 1;
            Open("");
            Assert.Equal("Протокол №1", Field<MemoEdit>("titleEdit").Text);
            Assert.Equal(1, Field<ImageComboBoxEdit>("headerComboBoxEdit").SelectedIndex);
            ImageComboBoxEdit layouts = Field<ImageComboBoxEdit>("layoutComboBoxEdit");
            Assert.Equal(new[] { "Contrast", "Standard" }, layouts.Properties.Items.Cast<object>().Select(o => o.ToString()).OrderBy(s => s));
            Assert.Equal(0, layouts.SelectedIndex);
            // With no file open, printing is disabled.
            Assert.False(Field<BarButtonItem>("printButtonItem").Enabled);
        }

        [Fact]
        public void EnglishListsOnlyEnglishTemplates()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Open("");
            ImageComboBoxEdit layouts = Field<ImageComboBoxEdit>("layoutComboBoxEdit");
            Assert.Equal(2, layouts.Properties.Items.Count);
            // Under English only templates whose file name ends in .en.repx are listed.
            Assert.All(layouts.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>(), i => Assert.EndsWith(".en.repx", i.Value.ToString()));
        }

        [Fact]
        public void OpenResultsBuildsSortedReportAndRebuildsOnFieldChanges()
        {
            string xml = CopyExample(_dir);
            Open(xml);
            DataTable records = Data.Tables["Record"];
            // Column 7 holds each row's number after sorting; the unnumbered rows keep their
            // places between the numbered runs.
            Assert.Equal(new[] { "1", "2", "3", "4", "", "", "5", "6", "7", "", "" }, records.Rows.Cast<DataRow>().Select(r => r[7].ToString()));
            // The last record's picture path is absolute, in the folder the results file was
            // opened from.
            Assert.Equal(Path.Combine(_dir, "Front.png"), records.Rows[10][3]);
            string page = PageText();
            Assert.Contains("Размах сигнала синхронизации, В", page);
            Assert.Contains("Рис. 1. АЧХ канала изображения", page);
            Assert.Contains("Оборудование: RFU-0042", page);
            Assert.Contains("14.12.2026 [9:05]", Texts(BandKind.GroupHeader));
            Assert.NotNull(Report.Bands[BandKind.Detail].Controls.OfType<XRPictureBox>().First(p => p.Name.StartsWith("Figure")).Image);
            Assert.True(Field<BarButtonItem>("printButtonItem").Enabled);

            // Editing the title alone rebuilds the document, with no explicit rebuild call.
            Field<MemoEdit>("titleEdit").Text = "Новый заголовок";
            Assert.Contains("Новый заголовок", PageText());
            Field<ImageComboBoxEdit>("headerComboBoxEdit").SelectedIndex = 2;
            Assert.NotNull(Report.Bands[BandKind.ReportHeader].Controls["_approvedDateLabel"]);
            dynamic stamp = Field<object>("_stamp");
            stamp.CityName = "Москва";
            stamp.CommitDate = new DateTime(2026, 12, 1);
            // Changing the stamp object does not rebuild anything by itself, so the header text is
            // refreshed first and the document is created after it, in this order.
            Call(_form, "FieldsToHeaderText");
            Call(_form, "CreateDocumentWithLayout");
            Assert.Contains("Москва", PageText());
            Assert.Contains("1 декабря 2026", PageText());
            Field<ImageComboBoxEdit>("layoutComboBoxEdit").SelectedIndex = 0;
            // Selecting layout 0 applies its stylesheet, which is checked through the EvenRow back
            // colour.
            Assert.Equal("#E0E0E0", System.Drawing.ColorTranslator.ToHtml(Report.StyleSheet["EvenRow"].BackColor));
            Field<TextEdit>("equipEdit").Text = "стойка 3";
            Field<CheckEdit>("checkFooter").Checked = true;
            Field<TextEdit>("measByEdit").Text = "Иванов";
            // The extra equipment text is appended after the one from the data, and the footer
            // line appears only while checkFooter is checked.
            Assert.Contains("Оборудование: RFU-0042, стойка 3", PageText());
            Assert.Contains("Измерения провел:   _____________________   Иванов", PageText());
            Field<CheckEdit>("checkFooter").Checked = false;
            Assert.DoesNotContain("Иванов", PageText());
        }

        [Fact]
        public void SavedReportOpensWithItsFieldsAndSavesInPlace()
        {
            Open(CopyExample(_dir));
            Field<ImageComboBoxEdit>("headerComboBoxEdit").SelectedIndex = 2;
            dynamic stamp = Field<object>("_stamp");
            stamp.CityName = "Тверь";
            stamp.ApprovedLabel2 = "Петров П. П.";
            stamp.ApprovedDate = new DateTime(2026, 12, 2);
            Field<MemoEdit>("titleEdit").Text = "Протокол";
            Field<TextEdit>("measByEdit").Text = "Иванов";
            Field<TextEdit>("equipEdit").Text = "стойка 3";
            string rrep = Path.Combine(_dir, "saved.rrep");
            // The layout is saved straight from the report, so the fields asserted after reopening
            // must come from this file.
            Report.SaveLayout(rrep);
            _form.Dispose();

            Open(rrep);
            Assert.Equal("Протокол", Field<MemoEdit>("titleEdit").Text);
            Assert.Equal(2, Field<ImageComboBoxEdit>("headerComboBoxEdit").SelectedIndex);
            stamp = Field<object>("_stamp");
            Assert.Equal("Тверь", (string)stamp.CityName);
            Assert.Equal("Петров П. П.", (string)stamp.ApprovedLabel2);
            Assert.Equal(new DateTime(2026, 12, 2), (DateTime)stamp.ApprovedDate);
            // CommitDate was never set, so it reads back as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, (DateTime)stamp.CommitDate);
            Assert.Equal("Иванов", Field<TextEdit>("measByEdit").Text);
            Assert.Equal("стойка 3", Field<TextEdit>("equipEdit").Text);
            // Reopening the saved file also brings back the records and the bracketed report time.
            Assert.Equal(11, Data.Tables["Record"].Rows.Count);
            Assert.Equal("[9:05]", Data.Tables["ReportInfo"].Rows[0]["Time"]);
            Assert.Contains("Размах сигнала синхронизации, В", PageText());

            Field<MemoEdit>("titleEdit").Text = "Исправленный";
            // Calling the save handler with null sender and arguments writes back to the file that
            // was opened.
            Call(_form, "saveFileButtonItem_ItemClick", null, null);
            Assert.Contains("Исправленный", File.ReadAllText(rrep));
        }

        [Fact]
        public void FileOfAnotherKindOrBrokenReportGivesItsMessage()
        {
            Open("");
            string txt = Path.Combine(_dir, "notes.txt");
            File.WriteAllText(txt, "x");
            using (ModalCloser closer = new ModalCloser())
            {
                Call(_form, "OpenOwnFile", txt);
                // Both a file of another kind and an unreadable report show the same error dialog,
                // which holds only an OK button.
                Assert.Equal(new[] { "Ошибка открытия файла|OK " }, closer.Seen);
            }
            string broken = Path.Combine(_dir, "broken.rrep");
            File.WriteAllText(broken, "not a report");
            using (ModalCloser closer = new ModalCloser())
            {
                Call(_form, "OpenOwnFile", broken);
                Assert.Equal(new[] { "Ошибка открытия файла|OK " }, closer.Seen);
            }
            // After both failures no file path is kept and printing stays disabled.
            Assert.Equal("", Field<string>("_filePath"));
            Assert.False(Field<BarButtonItem>("printButtonItem").Enabled);
        }

        [Fact]
        public void ExportsHoldTheReportTextsUnderTheReportTimeName()
        {
            Open(CopyExample(_dir));
            // The default export name is the word for protocol followed by the report date and
            // time joined with underscores.
            Assert.Equal("Протокол 2026_12_14 09_05", Call(_form, "ConstructName"));
            string pdf = Path.Combine(_dir, "r.pdf"), xls = Path.Combine(_dir, "r.xls"), rtf = Path.Combine(_dir, "r.rtf");
            Report.ExportToPdf(pdf);
            // An ASCII read is enough to find the PDF signature and the ToUnicode entry, which
            // maps the embedded font back to text.
            string pdfText = File.ReadAllText(pdf, System.Text.Encoding.ASCII);
            Assert.StartsWith("%PDF", pdfText);
            Assert.Contains("/ToUnicode", pdfText);
            Report.ExportToXls(xls, new DevExpress.XtraPrinting.XlsExportOptions { SheetName = "Протокол" });
            using (FileStream s = File.OpenRead(xls))
            {
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(s);
                // Collects the string value of every cell in every non-null row of the named
                // sheet.
                var cells = Enumerable.Range(0, book.GetSheet("Протокол").LastRowNum + 1).Select(book.GetSheet("Протокол").GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.StringCellValue);
                Assert.Contains("Размах сигнала синхронизации, В", cells);
            }
            // Export to XLS through its dialog: the name Report.xls may be chosen, and that file stays when another name is chosen next.
            Func<Control, IEnumerable<Control>> all = null;
            // A recursive walk over the whole control tree; the variable is declared as null first
            // so the lambda can call itself.
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            foreach (string name in new[] { "Report.xls", "r2.xls" })
                using (new ModalCloser(f =>
                {
                    // The dialog's name box is found by its suggested name and replaced with the
                    // full target path, then Save is clicked; '&' is stripped from the button text
                    // to remove its mnemonic marker.
                    all(f).OfType<ComboBox>().First(c => c.Text == "Протокол 2026_12_14 09_05").Text = Path.Combine(_dir, name);
                    all(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }))
                    Call(_form, "ExportFile", Enum.Parse(App.GetType("ReglamentReportView.AppForm+ExportTo"), "Xls"));
            foreach (string name in new[] { "Report", "r2" })
                using (FileStream s = File.OpenRead(Path.Combine(_dir, name + ".xls")))
                    Assert.NotNull(new NPOI.HSSF.UserModel.HSSFWorkbook(s).GetSheet(name));
            // Ordinal ordering puts capitals before lower case, so Front.png and Report.xls sort
            // ahead of example.xml.
            Assert.Equal(new[] { "Front.png", "Report.xls", "example.xml", "r.pdf", "r.xls", "r2.xls" }, Directory.GetFiles(_dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Report.ExportToRtf(rtf);
            string decoded = Regex.Replace(File.ReadAllText(rtf), @"\\u(-?\d+)\?", m => ((char)(short)int.Parse(m.Groups[1].Value)).ToString());
            Assert.StartsWith(@"{\rtf1", decoded);
            Assert.Contains("Размах сигнала синхронизации, В", decoded);
        }

        [Fact]
        public void PreviewShowsTheNameInTheFooterOnlyWhenChecked()
        {
            Open(CopyExample(_dir));
            string footer = null;
            // The footer text is read while the preview is open, because the band is gone
            // afterwards, as asserted below.
            Action<Form> look = f => footer = Report.Bands[BandKind.PageFooter]?.Controls["PageFooterLabel"].Text;
            using (new ModalCloser(look)) Call(_form, "btnPrintPreview_ItemClick", null, null);
            // With the check box cleared, the footer label is empty.
            Assert.Equal("", footer);
            Field<CheckEdit>("_nameInColontitleCheckEdit").Checked = true;
            using (new ModalCloser(look)) Call(_form, "btnPrintPreview_ItemClick", null, null);
            Assert.Equal("Протокол 2026_12_14 09_05", footer);
            // The footer band exists only while the preview or the print runs.
            Assert.Null(Report.Bands[BandKind.PageFooter]);
            using (ModalCloser closer = new ModalCloser(look)) Call(_form, "printButtonItem_ItemClick", null, null);
            Assert.Equal("Протокол 2026_12_14 09_05", footer);
            Assert.Null(Report.Bands[BandKind.PageFooter]);

            Report.Landscape = true;
            Report.Margins = new System.Drawing.Printing.Margins(70, 71, 72, 73);
            // Page orientation and margins must survive a save of the page settings followed by a
            // reload of the options.
            Call(_form, "SavePageSettings");
            Call(OptionsType, "Reload");
            dynamic page = Opt("Page");
            Assert.True((bool)page.Landscape);
            Assert.Equal(73, ((System.Drawing.Printing.Margins)page.Margins).Bottom);

            // Landscape makes two pages: each page is shown below the whole of the one before, on screen and in the preview.
            Func<Control, bool> stacked = view =>
            {
                List<PictureBox> pages = view.Controls.OfType<PictureBox>().ToList();
                // Each page box must start at or below the bottom of the image of the page before
                // it, so the pages are stacked vertically.
                return pages.Count >= 2 && pages.Skip(1).Select((p, i) => p.Top >= pages[i].Top + pages[i].Image.Height).All(b => b);
            };
            Report.CreateDocument();
            Assert.True(stacked(Field<Control>("_reportPrintControl")));
            bool previewStacked = false;
            // The preview's PrintControl is examined while the dialog is still open.
            using (new ModalCloser(f => previewStacked = stacked(f.Controls.OfType<DevExpress.XtraPrinting.Control.PrintControl>().Single()))) Call(_form, "btnPrintPreview_ItemClick", null, null);
            Assert.True(previewStacked);
        }

        [Fact]
        public void FieldsSaveLoadRestoreLanguagePanelAndExit()
        {
            Open("");
            Field<MemoEdit>("titleEdit").Text = "Сохраненный";
            Field<NavBarItem>("_saveFieldsItem").PerformClick();
            Field<MemoEdit>("titleEdit").Text = "Другой";
            // Loading restores the saved title, and restoring the defaults then clears it.
            Field<NavBarItem>("_loadFieldsItem").PerformClick();
            Assert.Equal("Сохраненный", Field<MemoEdit>("titleEdit").Text);
            Field<NavBarItem>("_restoreDefaultsBarItem").PerformClick();
            Assert.Equal("", Field<MemoEdit>("titleEdit").Text);

            Call(_form, "LangReset", "ru-RU");
            // LangReset marks the chosen language button as pressed and releases the default one.
            Assert.True(Field<BarButtonItem>("ruLangButtonItem").Down);
            Assert.False(Field<BarButtonItem>("defaultLangButtonItem").Down);

            Field<BarButtonItem>("_reportFieldsBarLargeButtonItem").PerformClick();
            // The fields button hides the side panel.
            Assert.False(Field<NavBarControl>("navBarControl1").Visible);

            _form.Size = new System.Drawing.Size(900, 650);
            // The closing handler saves the window size and UI culture, and the reload reads them
            // back from storage.
            Call(_form, "AppForm_Closing", null, null);
            Call(OptionsType, "Reload");
            Assert.Equal(900, (int)((dynamic)Opt("Startup")).Width);
            Assert.Equal("ru-RU", (string)((dynamic)Opt("Startup")).UiCultureName);
        }

        [Fact]
        public void LastReportIsBuiltFromTheReportFolder()
        {
            string cwd = Path.Combine(_dir, "Work"), report = Path.Combine(_dir, "Report");
            Directory.CreateDirectory(cwd);
            Directory.CreateDirectory(report);
            File.Copy(Example, Path.Combine(report, "Report.xml"));
            string old = Environment.CurrentDirectory;
            // The working directory is switched for this test and restored in finally, along with
            // the cross-thread check.
            Environment.CurrentDirectory = cwd;
            try
            {
                // The window is shown, so its controls have handles that only the UI thread may use.
                Control.CheckForIllegalCrossThreadCalls = true;
                Open("").Show();
                using (ModalCloser closer = new ModalCloser())
                {
                    Field<BarButtonItem>("_lastReportBarButtonItem").PerformClick();
                    // Pumps messages until the open button is enabled again, at most 300 rounds of
                    // 50 ms, which is 15 seconds.
                    for (int i = 0; i < 300 && !Field<BarItem>("openLargeButtonItem").Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.Empty(closer.Seen);
                }
                Assert.True(Field<BarButtonItem>("printButtonItem").Enabled);
                Assert.Contains("Размах сигнала синхронизации, В", PageText());

                // A broken data file gives the opening error and leaves the document actions disabled.
                File.WriteAllText(Path.Combine(report, "Report.xml"), "<Results><Record>");
                using (ModalCloser closer = new ModalCloser())
                {
                    Field<BarButtonItem>("_lastReportBarButtonItem").PerformClick();
                    for (int i = 0; i < 300 && !Field<BarItem>("openLargeButtonItem").Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.Equal(new[] { "Ошибка открытия файла|OK " }, closer.Seen);
                }
                Assert.False(Field<BarButtonItem>("printButtonItem").Enabled);
                Assert.False(Field<BarItem>("_sendReportBarLargeButtonItem").Enabled);
            }
            finally { Environment.CurrentDirectory = old; Control.CheckForIllegalCrossThreadCalls = false; }
        }

        [Fact]
        public void ReportCreationTimeReadsRussianOrEnglishDatesAndTheBracketedTime()
        {
            Type app = App.GetType("ReglamentReportView.App");
            // The date may be dd.MM.yyyy or MM/dd/yyyy, and the time is taken from inside the
            // square brackets with any text around them; without brackets a FormatException is
            // thrown.
            Assert.Equal(new DateTime(2026, 12, 14, 9, 5, 0), Call(app, "ReportCreationTime", "14.12.2026", "[9:05]"));
            Assert.Equal(new DateTime(2026, 12, 31, 23, 59, 0), Call(app, "ReportCreationTime", "12/31/2026", "at [23:59]"));
            Assert.Throws<FormatException>(() => Call(app, "ReportCreationTime", "14.12.2026", "9:05"));
        }

        [Fact]
        public void SortMovesNumberedRowsAndLeavesUnnumberedEnds()
        {
            DataTable t = new DataTable();
            for (int i = 0; i < 8; i++) t.Columns.Add();
            // Each row has eight columns: column 7 holds the number and column 1 the name "p"
            // followed by that number.
            foreach (string n in new[] { "", "2", "1", "3", "" }) t.Rows.Add("0", "p" + n, "", "", "", "", "", n);
            Call(App.GetType("ReglamentReportView.AppForm"), "SortTable", t);
            // The numbered rows are put in order between the unnumbered first and last rows, which
            // stay where they are.
            Assert.Equal(new[] { "p", "p1", "p2", "p3", "p" }, t.Rows.Cast<DataRow>().Select(r => r[1].ToString()));
        }
    }
}
