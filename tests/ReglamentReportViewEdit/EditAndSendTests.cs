// Issue-6 jobs of ReglamentReportView: results, report info and template editors, sending. Each runs
// through AppForm and the dialog the program opens; the code below a modal dialog is driven from the
// ModalCloser callback (tests/ReglamentReportView). Data: the README's example results file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraVerticalGrid;
using Tests.ReglamentReportView;
using static Tests.ReglamentReportView.ReglamentReportViewTests;
using Xunit;

namespace Tests.ReglamentReportViewEdit
{
    public class EditAndSendTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, named with a fresh GUID without hyphens, so runs
        /// never share copied files. Dispose deletes the folder together with everything in it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "rrv6-" + Guid.NewGuid().ToString("N"));
        private Form _form;

        /// <summary>
        /// The order of these steps matters. Templates and headers are put in place and the UI
        /// culture is set to ru-RU before Options are reset and the form is built. The assertions
        /// below match Russian captions and comma decimals such as "0,29".
        /// </summary>
        public EditAndSendTests()
        {
            PlaceTemplatesAndHeaders();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            App.GetType("ReglamentReportView.Options").GetMethod("RestoreDefaults").Invoke(null, null);
            Directory.CreateDirectory(_dir);
            // AppForm is created through reflection from the App assembly. It is given the path
            // that CopyExample returns for the example copied into _dir.
            _form = (Form)Activator.CreateInstance(App.GetType("ReglamentReportView.AppForm"), CopyExample(_dir));
        }

        /// <summary>
        /// The form is disposed before its folder is removed.
        /// </summary>
        public void Dispose()
        {
            _form.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reads a private instance field by name. If the name is wrong, GetField returns null and
        /// the GetValue call throws, which fails the test.
        /// </summary>
        private static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }

        /// <summary>
        /// These properties re-read the field on every use, so they see the report and data set the
        /// form holds after a dialog has closed.
        /// </summary>
        private XtraReport Report { get { return Get<XtraReport>(_form, "_report"); } }
        private DataSet Data { get { return Get<DataSet>(_form, "_reportDataSet"); } }
        /// <summary>
        /// Joins the text of every printed page. Contains checks against it therefore test the
        /// rendered report, not only the data behind it.
        /// </summary>
        private string PageText() { return string.Join("\n", Report.PrintingSystem.ReportPages.SelectMany(p => p.Texts)); }

        /// <summary>Presses the button of a message box whose text holds one of the words.</summary>
        private static void Answer(Form box, params string[] words)
        {
            // Ampersand mnemonic markers are removed before the caption is compared. Passing both
            // the English and the Russian word lets one call work in either language. First throws
            // if no button matches.
            box.Controls.OfType<Button>().First(b => words.Any(w => b.Text.Replace("&", "") == w)).PerformClick();
        }

        private static void ClickMenu(GridViewMenu menu, string text)
        {
            // Searches the top-level items and then one level of their drop-down items, so a
            // command inside a submenu is also found. The match is on exact text, and First throws
            // if nothing matches.
            menu.Items.Cast<ToolStripItem>().Concat(menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()))
                .First(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// Writes into whichever row is focused. It is used straight after a menu command has added
        /// a row.
        /// </summary>
        private static void SetFocused(GridView view, string field, object value) { view.SetRowCellValue(view.FocusedRowHandle, view.Columns[field], value); }

        /// <summary>Raises a mouse event of the grid's cell (a handler of the grid stand-in's DataGridView).</summary>
        private static void CellMouse(GridView view, string handler, string field, int row, MouseButtons button)
        {
            // The DataGridView numbers columns by their position among visible columns, so the
            // index comes from GetVisibleColumns. A hidden field would give -1.
            int column = view.GetVisibleColumns().IndexOf(view.Columns[field]);
            // Call invokes the named handler on the control kept in the grid's "Grid" field. The
            // arguments are a one-click event at offset 5,5 inside the cell.
            Call(Get<DataGridView>(view.GridControl, "Grid"), handler, new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(button, 1, 0, 0, 0)));
        }

        [Fact]
        public void EditResultsOkRebuildsTheReportCancelLeavesIt()
        {
            // The same button is pressed twice: the first dialog is cancelled, the second is
            // confirmed.
            BarLargeButtonItem edit = Get<BarLargeButtonItem>(_form, "_editResultsBarLargeButtonItem");
            using (new ModalCloser(f =>
            {
                GridView view = Get<GridView>(f, "_resultsEditorGridView");
                // The value is changed but Cancel is pressed, so the page must still show the
                // example's "0,29" and must never show "0,99".
                view.SetRowCellValue(0, view.Columns["ResultA"], "0,99");
                Get<SimpleButton>(f, "_cancelSimpleButton").PerformClick();
            })) edit.PerformClick();
            Assert.Contains("0,29", PageText());
            Assert.DoesNotContain("0,99", PageText());

            using (new ModalCloser(f =>
            {
                GridView view = Get<GridView>(f, "_resultsEditorGridView"), pictures = Get<GridView>(f, "gridView2");
                // The example data gives 10 result rows and one picture row.
                Assert.Equal(10, view.DataRowCount);
                Assert.Equal(1, pictures.DataRowCount);
                view.SetRowCellValue(0, view.Columns["ResultA"], "0,31");
                view.SetRowCellValue(0, view.Columns["StatusA"], "2");
                GridViewMenu menu = Get<GridViewMenu>(f, "_menu");
                // The results grid holds the keyboard focus when the dialog opens, and takes it back on a right click.
                Control grid = Get<Control>(f, "_resultsEditorGridControl");
                // Focus is moved to OK next, so the right click below has to take it back.
                Assert.True(grid.ContainsFocus);
                Get<SimpleButton>(f, "_okSimpleButton").Focus();
                // A right click on the third row, then the grid refreshes after the edits: the rows are added at that row.
                CellMouse(view, "OnCellMouseDown", "Parameter", 2, MouseButtons.Right);
                Assert.True(grid.ContainsFocus);
                // Pumps the queued refresh so that the menu commands that follow act on the row
                // the right click chose.
                Application.DoEvents();
                // Every command inserts its row at that third row and pushes the earlier ones
                // down. After the loop, the last kind added, "С рисунком", is the one at handle 2.
                foreach (string kind in new[] { "Моно", "Стерео", "Составной моно", "Составной стерео", "С рисунком" })
                {
                    ClickMenu(menu, kind);
                    SetFocused(view, "Parameter", kind + " новый");
                }
                Assert.Equal("С рисунком новый", view.GetDataRow(2)["Parameter"]);
                // Adds a second picture row that points at Front.png in the test folder, which
                // takes the picture count from 1 to 2.
                ClickMenu(Get<GridViewMenu>(f, "_pictureMenu"), "Добавить рисунок");
                SetFocused(pictures, "Parameter", "Новый рисунок");
                SetFocused(pictures, "ResultA", Path.Combine(_dir, "Front.png"));
                Assert.Equal(2, pictures.DataRowCount);
                // Returns the handle of the first row whose Parameter starts with the prefix, and
                // throws if there is none.
                Func<string, int> find = p => Enumerable.Range(0, view.DataRowCount).First(h => view.GetDataRow(h)["Parameter"].ToString().StartsWith(p));
                view.FocusedRowHandle = find("Уровень видеосигнала");
                // The menu's delete removes the focused row directly. The Ctrl+Delete path instead
                // asks a question, which the nested closer answers Yes.
                ClickMenu(menu, "Удалить");
                view.FocusedRowHandle = find("Отношение");
                using (new ModalCloser(box => Answer(box, "Yes", "Да")))
                    Call(f, "gridControl1_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.Delete));
                Get<SimpleButton>(f, "_okSimpleButton").PerformClick();
            })) edit.PerformClick();

            // All of these checks run on the report rebuilt after OK.
            string text = PageText();
            Assert.Contains("0,31", text);
            Assert.DoesNotContain("0,29", text);
            Assert.DoesNotContain("Уровень видеосигнала, В", text);
            Assert.DoesNotContain("Отношение сигнал/шум, дБ", text);
            foreach (string kind in new[] { "Моно", "Стерео", "Составной моно", "Составной стерео", "С рисунком" })
                Assert.Contains(kind + " новый", text);
            Assert.Contains("Рис. 2. Новый рисунок", text);
            List<DataRow> rows = Data.Tables["Record"].Rows.Cast<DataRow>().ToList();
            Func<string, DataRow> row = p => rows.First(r => r["Parameter"].ToString() == p + " новый");
            // Each kind of row is stored with its own Type code, read back from the form's Record
            // table.
            Assert.Equal(new[] { "0", "2", "3", "3", "1" }, new[] { "Моно", "Стерео", "Составной моно", "Составной стерео", "С рисунком" }.Select(k => row(k)["Type"].ToString()));
            // A composite mono row is followed by an extra row of type 4, and a composite stereo
            // row by one of type 5.
            Assert.Equal("4", rows[rows.IndexOf(row("Составной моно")) + 1]["Type"]);
            Assert.Equal("5", rows[rows.IndexOf(row("Составной стерео")) + 1]["Type"]);
            // The new picture is the second one, so the row that shows a picture refers to number
            // 2.
            Assert.Equal("2", row("С рисунком")["NormOrImageNumber"]);
            Assert.Equal(17, rows.Count);
        }

        [Fact]
        public void EditReportInfoOkRebuildsTheHeaderAndNameCancelLeavesThem()
        {
            BarButtonItem info = Get<BarButtonItem>(_form, "_reportInfoBarButtonItem");
            // Both runs fill in identical values and differ only in the button that closes the
            // dialog.
            Action<Form, string> edit = (f, button) =>
            {
                VGridControl grid = Get<VGridControl>(f, "_reportInfoVGridControl");
                // Finds the label with that caption, takes its row, and returns the control in
                // column 1 of the same row, which is the editor beside the label.
                Func<string, Control> editor = caption => grid.GetControlFromPosition(1, grid.GetRow(grid.Controls.OfType<Label>().First(l => l.Text == caption)));
                Assert.Equal("09:05", editor("Время").Text);
                editor("Режим измерений").Text = "Внеочередные измерения";
                ((DateTimePicker)editor("Дата")).Value = new DateTime(2026, 12, 20);
                editor("Время").Text = "10:30";
                editor("Заголовок таблицы").Text = "Новая таблица";
                Get<SimpleButton>(f, button).PerformClick();
            };
            using (new ModalCloser(f => edit(f, "_cancelSimpleButton"))) info.PerformClick();
            // After Cancel, the name is still built from the example's date and time.
            Assert.Equal("Протокол 2026_12_14 09_05", Call(_form, "ConstructName"));
            Assert.DoesNotContain("Новая таблица", PageText());

            using (new ModalCloser(f => edit(f, "_okSimpleButton"))) info.PerformClick();
            Assert.Equal("Протокол 2026_12_20 10_30", Call(_form, "ConstructName"));
            // The group header's controls carry the measurement mode, the table title and the
            // time, which is written in brackets.
            string header = string.Join("\n", Report.Bands[BandKind.GroupHeader].Controls.Select(c => c.Text));
            Assert.Contains("Внеочередные измерения", header);
            Assert.Contains("Новая таблица", header);
            Assert.Contains("[10:30]", header);
            Assert.Contains("Новая таблица", PageText());

            // Cleared date and time cells (the time editor parses no value) keep the report's date and time.
            using (new ModalCloser(f =>
            {
                // ParseValue(null) returns null, so a cleared time cell holds no value. Both cells
                // are then set to DBNull before OK is pressed.
                Assert.Null(Get<DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit>(f, "repositoryItemTimeEdit1").ParseValue(null));
                DataRow row = Get<DataTable>(f, "_table").Rows[0];
                row["Date"] = DBNull.Value;
                row["Time"] = DBNull.Value;
                Get<SimpleButton>(f, "_okSimpleButton").PerformClick();
            })) info.PerformClick();
            Assert.Equal("Протокол 2026_12_20 10_30", Call(_form, "ConstructName"));
        }

        [Fact]
        public void ClickOnThePageFocusesThePreviewWhereCtrlDOpensTheReportInfoEditorAndGetsTheFocusBack()
        {
            // The form is shown so that real focus changes can happen.
            _form.Show();
            Control preview = Get<Control>(_form, "_reportPrintControl");
            // The mouse-down handler of the page surface, the preview's first child, is called
            // directly.
            Call(preview.Controls[0], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Focus arrives through the message queue, so the test polls for up to 40 × 50 ms = 2
            // s, pumping messages between checks.
            for (int i = 0; i < 40 && !preview.Focused; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(preview.Focused);
            // The key then reaches the form's key preview, where the bar manager handles its shortcuts.
            using (ModalCloser closer = new ModalCloser())
            {
                // A closer without a callback only records and closes what opens. Single asserts
                // that exactly one dialog came up.
                Call(_form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D));
                Assert.Contains("Режим измерений", closer.Seen.Single());
            }
            // Once the editor opened by the bar item has closed, the preview has the focus again for the next shortcut.
            for (int i = 0; i < 40 && !preview.Focused; i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(preview.Focused);
        }

        [Fact]
        public void EditTemplateSavesUnderANewNameThatIsListedSelectedAndApplied()
        {
            // The template is saved into the application's own Templates folder, not the test
            // folder, so the finally block deletes it.
            string saved = Path.Combine(Application.StartupPath, "Templates", "Мой Fire.repx");
            ImageComboBoxEdit layouts = Get<ImageComboBoxEdit>(_form, "layoutComboBoxEdit");
            // Selects the "Standard" layout by its description before the editor opens.
            layouts.SelectedIndex = layouts.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().ToList().FindIndex(i => i.Description == "Standard");
            try
            {
                using (ModalCloser closer = new ModalCloser(f =>
                {
                    // The template editor shows one ListBox of style names and one PropertyGrid
                    // bound to the selected style.
                    ListBox styles = f.Controls.OfType<ListBox>().Single();
                    styles.SelectedItem = "EvenRow";
                    ((XRControlStyle)f.Controls.OfType<PropertyGrid>().Single().SelectedObject).BackColor = Color.Red;
                    // SaveTo is called with a path, so no file dialog has to be driven.
                    Call(f, "SaveTo", saved);
                }))
                    Call(_form, "editTemplateButton_Click", null, null);
                Assert.True(File.Exists(saved));
                // After the editor closes, the combo shows the new template by its file name
                // without the extension. Colours are compared with ToArgb because Color equality
                // also compares whether the colour is a named one.
                Assert.Equal("Мой Fire", layouts.Text);
                Assert.Equal(Color.Red.ToArgb(), Report.StyleSheet["EvenRow"].BackColor.ToArgb());

                // The nested closer's record is copied out before that closer is disposed.
                List<string> question = null;
                using (new ModalCloser(f =>
                {
                    ((XRControlStyle)f.Controls.OfType<PropertyGrid>().Single().SelectedObject).BackColor = Color.Blue;
                    using (ModalCloser box = new ModalCloser(b => Answer(b, "No", "Нет")))
                    {
                        // Closing with an unsaved change raises a question, and answering No
                        // discards it. The file on disk must therefore still hold Red.
                        f.Close();
                        question = box.Seen;
                    }
                })) Call(_form, "editTemplateButton_Click", null, null);
                // Recorded entries are two texts joined by '|'.
                Assert.StartsWith("Шаблон не сохранен|", question.Single());
                Assert.Contains("BackColor=\"Red\"", File.ReadAllText(saved));
            }
            finally { File.Delete(saved); }
        }

        /// <summary>
        /// Port 0 makes the system pick a free port, which is read back and then released for the
        /// server to use. The server runs under mono with the port and data folder as arguments,
        /// and ReadLine blocks until it writes its first line.
        /// </summary>
        private static Process StartServer(out int port, string data)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../ReportingServer/ReportingServer.exe");
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
            return server;
        }

        /// <summary>
        /// Sets HostName and HostPort on the settings dialog through reflection, then confirms with
        /// OK.
        /// </summary>
        private void PointSettingsAt(int port)
        {
            using (new ModalCloser(f =>
            {
                f.GetType().GetProperty("HostName").SetValue(f, "127.0.0.1");
                f.GetType().GetProperty("HostPort").SetValue(f, port);
                Get<SimpleButton>(f, "_okSimpleButton").PerformClick();
            })) Get<BarLargeButtonItem>(_form, "_connectionSettingsBarLargeButtonItem").PerformClick();
        }

        /// <summary>Sends the report, clicking twice; gives the wait dialog's captions, then the closing message box.</summary>
        private List<string> Send()
        {
            // The closer has no callback, so it just closes the message box that ends the transfer
            // and keeps its text.
            List<string> seen = new List<string>();
            using (ModalCloser closer = new ModalCloser())
            {
                Get<BarLargeButtonItem>(_form, "_sendReportBarLargeButtonItem").PerformClick();
                // A second click while the transfer runs sends nothing more.
                Get<BarLargeButtonItem>(_form, "_sendReportBarLargeButtonItem").PerformClick();
                // The wait dialog's first control is watched through TextChanged, so each stage
                // caption is recorded in the order it appears.
                Form wait = Get<Form>(_form, "_reportTransferDlg");
                wait.Controls[0].TextChanged += (s, e) => seen.Add(wait.Controls[0].Text);
                // Waits up to 600 × 50 ms = 30 s for the closing message box. By then the wait
                // dialog must have been disposed.
                for (int i = 0; i < 600 && closer.Seen.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.True(wait.IsDisposed);
                seen.AddRange(closer.Seen);
            }
            return seen;
        }

        /// <summary>
        /// Splits each message on '&amp;' into name=value fields, dropping empty pieces. Each field
        /// is URL-decoded and must appear as a whole line in the file the server kept.
        /// </summary>
        private static void AssertKept(string fieldsFile, params string[] messages)
        {
            string[] kept = File.ReadAllLines(fieldsFile);
            foreach (string field in messages.SelectMany(m => m.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)))
                Assert.Contains(WebUtility.UrlDecode(field), kept);
        }

        [Fact]
        public void SendReportFromResultsAndFromSavedReportThenServerStopped()
        {
            // The server writes what it receives under "server" in the test folder, and the report
            // layout is saved to saved.rrep for the second send.
            string data = Path.Combine(_dir, "server"), rrep = Path.Combine(_dir, "saved.rrep");
            // Status A of the first row chosen from the list its cell drops down.
            using (new ModalCloser(f =>
            {
                GridView view = Get<GridView>(f, "_resultsEditorGridView");
                // A left click on the StatusA cell of row 0 drops down the "_comboItems" menu.
                // items[2] picks "вне допуска", which the first string record below expects as
                // status 2.
                CellMouse(view, "OnCellMouseClick", "StatusA", 0, MouseButtons.Left);
                ToolStripItem[] items = Get<ContextMenuStrip>(view, "_comboItems").Items.Cast<ToolStripItem>().ToArray();
                Assert.Equal(new[] { "норма", "в пределах допуска", "вне допуска", "не выполнено" }, items.Select(i => i.Text));
                items[2].PerformClick();
                Get<SimpleButton>(f, "_okSimpleButton").PerformClick();
            })) Get<BarLargeButtonItem>(_form, "_editResultsBarLargeButtonItem").PerformClick();
            // The report as edited is saved here so that a later form can be opened from the saved
            // file instead of the results.
            Report.SaveLayout(rrep);
            // These are the fields the server must keep for both transfers: the header fields,
            // then the records built by the library's helpers for string, picture and stereo rows.
            string[] records =
            {
                "name=Протокол 2026_12_14 09_05&measurement_mode=Регламентные измерения&equipment=RFU-0042",
                Bratavex.RemoteReporting.ReportingCommunicator.StringRecord(0, 101, "0,3±0,03", "0,29", 2),
                Bratavex.RemoteReporting.ReportingCommunicator.PictureRecord(1, 102, "1", 0),
                "measurings[3][parameter_id]=104",
                Bratavex.RemoteReporting.ReportingCommunicator.StringRecord(5, "1042", "≤10", "12", 2),
                Bratavex.RemoteReporting.ReportingCommunicator.StereoRecord(7, 106, "0±1", "-0,5", 0, "0,4", 0),
                Bratavex.RemoteReporting.ReportingCommunicator.StereoRecord(9, "1071", "≤1", "0,6", 0, "1,3", 3),
            };
            int port;
            using (Process server = StartServer(out port, data))
            {
                try
                {
                    PointSettingsAt(port);
                    // The stages appear in this order, and the final entry is the message box
                    // reporting OK.
                    Assert.Equal(new[] { "Формирование сообщения...", "Передача сообщения...", "Передача изображений...", "Передача PDF...", "Передача протокола|OK " }, Send());
                    // The first transfer is stored as number 1, and no field with index 10 may be
                    // kept.
                    AssertKept(Path.Combine(data, "measurings", "1.txt"), records);
                    Assert.DoesNotContain(File.ReadAllLines(Path.Combine(data, "measurings", "1.txt")), l => l.StartsWith("measurings[10]"));
                    // The library reads files as text in the system encoding (UTF-8 under Mono): the bytes are not compared.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(_dir, "Front.png")), File.ReadAllBytes(Path.Combine(data, "pictures", "1", "Front.png")));
                    // The one file under measurings/1 must begin with the PDF signature.
                    Assert.StartsWith("%PDF", File.ReadAllText(Directory.GetFiles(Path.Combine(data, "measurings", "1")).Single()));

                    // The form is replaced by one opened from the saved report. Dispose later
                    // cleans up this new instance.
                    _form.Dispose();
                    _form = (Form)Activator.CreateInstance(App.GetType("ReglamentReportView.AppForm"), rrep);
                    // Shown as Program.Main shows it: the transfer hands its work on the window to the UI thread.
                    _form.Show();
                    // The second transfer is stored as number 2 with the same fields, its picture,
                    // and a single exported file.
                    Assert.EndsWith("|OK ", Send().Last());
                    AssertKept(Path.Combine(data, "measurings", "2.txt"), records);
                    Assert.True(File.Exists(Path.Combine(data, "pictures", "2", "Front.png")));
                    Assert.Single(Directory.GetFiles(Path.Combine(data, "measurings", "2")));
                }
                finally { server.Kill(); server.WaitForExit(); }
            }
            // With the server killed, sending still ends in a message box, and the first part of
            // its text is empty.
            Assert.StartsWith("|", Send().Last());
        }

        [Fact]
        public void UnreferencedPicturesAreSentWithTheirKnownIdOrZero()
        {
            string data = Path.Combine(_dir, "server");
            // Two picture rows of type "6", numbered 2 and 3, are added straight to the Record
            // table. They point at copies of Front.png, and no result row refers to them.
            DataTable records = Data.Tables["Record"];
            for (int number = 2; number <= 3; number++)
            {
                string name = number == 2 ? "Side.png" : "Other.png";
                File.Copy(Path.Combine(_dir, "Front.png"), Path.Combine(_dir, name));
                records.Rows.Add("6", name, number.ToString(), Path.Combine(_dir, name), "", "", "", "", "0");
            }
            int port;
            using (Process server = StartServer(out port, data))
            {
                try
                {
                    PointSettingsAt(port);
                    // A ready export stream is put in place so that TransmitReport has a file to
                    // send without exporting the report.
                    _form.GetType().GetField("_exportStream", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_form, new MemoryStream(new byte[] { 37, 80, 68, 70 }));
                    using (Form wait = new DevExpress.Utils.WaitDialogForm("", ""))
                    {
                        // TransmitReport is called directly on this thread, after a wait dialog
                        // has been stored in the form's field for it.
                        _form.GetType().GetField("_reportTransferDlg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_form, wait);
                        Call(_form, "TransmitReport", "Протокол");
                    }
                }
                finally { server.Kill(); server.WaitForExit(); }
            }
            string[] kept = File.ReadAllLines(Path.Combine(data, "measurings", "1.txt"));
            Assert.DoesNotContain(kept, l => l.StartsWith("measurings[10]"));
            // The unreferenced pictures are sent as records 11 and 12. One carries the id 7001 and
            // the other carries 0.
            AssertKept(Path.Combine(data, "measurings", "1.txt"),
                Bratavex.RemoteReporting.ReportingCommunicator.PictureRecord(11, 7001, "", 0),
                Bratavex.RemoteReporting.ReportingCommunicator.PictureRecord(12, 0, "", 0));
            // Each picture is stored under a folder named for its own number.
            Assert.True(File.Exists(Path.Combine(data, "pictures", "2", "Side.png")));
            Assert.True(File.Exists(Path.Combine(data, "pictures", "3", "Other.png")));
        }
    }
}
