/*
 * Shows measurement records from Access database files in a banded grid, where the user can
 * filter, group, print and export them. The constructor builds the form, optionally reads
 * Current.mdb, and replaces designer captions with localized ones. Each data source (current file,
 * monthly archive, chosen file) goes through ReInitializeData into InitializeData, which fills
 * measDataSet1 and rebinds the grid. Printing and exporting switch CellAppearance.Mode and the
 * status icon list before the grid is rendered, then ResetStyles restores the screen look. Filter
 * changes keep the status bar record count and the result radio group in step through
 * SyncStaticBar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.IO;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraExport;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using System.Data.OleDb;
using System.Threading;
using DevExpress.Utils;

namespace ReportView
{
    public partial class FormV : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set in the constructor from the executable's folder; StartDirFilename builds paths from
        /// it, such as the help file path.
        /// </summary>
        static string _startDir;

        /// <summary>
        /// loadcurr chooses between showing a wait dialog and reading Current.mdb at once, or
        /// starting with an empty grid when Main got "/noload".
        /// </summary>
        public FormV(Boolean loadcurr)
        {
            _startDir = Application.StartupPath;
            // Static, so DbFilename and ArcDbFilename build paths from the same folder; it must be
            // set before either is called.
            _reportDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BRATAVEX\\Report";

            // show wait dialog
            WaitDialogForm dlg;
            if (loadcurr)
            {
                // The wait dialog is created before InitializeComponent so it stays visible while
                // the controls are built and the file is read.
                dlg = new WaitDialogForm(Messages.Init.Components, Messages.Init.Moment);
                InitializeComponent();
                // Must follow InitializeComponent, because it writes to printingSystem1, which
                // InitializeComponent creates.
                InitializeWoDesigner();
                // InitializeData returns an empty string on success or a message naming the path;
                // a failed read leaves the grid empty and the form still opens.
                dlg.Caption = Messages.Init.Reading;

                // read data
                string error = InitializeData(DbFilename("Current.mdb"));

                // close wait dialog
                dlg.Close();
                // The error box is shown only after the wait dialog has closed, so it is not
                // hidden behind the dialog.
                if (error != "")
                    MessageBox.Show(error, Messages.Err.DataReading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                InitializeComponent();
                InitializeWoDesigner();
            }

            // filter changed event delegate
            bandedGridView1.ActiveFilter.Changed += new EventHandler(ActiveFilter_Changed);

            // The designer's button links carry fixed captions, so they are dropped and rebuilt
            // from Messages in the current UI culture; the true flags start a new visual group at
            // preview and at HTML.
            buttonBar.LinksPersistInfo.Clear();
            buttonBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(BarLinkUserDefines.Caption, syncBarItem, "", false),
                new LinkPersistInfo(BarLinkUserDefines.Caption, archiveButtonItem, Messages.Btn.Archive, false),

                new LinkPersistInfo(BarLinkUserDefines.Caption, previewButton, "", true),
                new LinkPersistInfo(BarLinkUserDefines.Caption, printButtonItem, Messages.Btn.Print, false),
                                            
                new LinkPersistInfo(BarLinkUserDefines.Caption, htmlButtonItem, "HTML", true),
                new LinkPersistInfo(BarLinkUserDefines.Caption, xlsButtonItem, "Excel")
            });

            // group summary caption
            bandedGridView1.GroupSummary.Clear();
            // One count summary per group, placed on the VideoState field; when grouping by
            // transmitter is on, each group header shows how many records it holds.
            bandedGridView1.GroupSummary.AddRange(new GridSummaryItem[]
            {
                new GridGroupSummaryItem(SummaryItemType.Count, "VideoState", null, Messages.Filter.GroupRecords)
            });

            // radio group captions
            resRadioGroup.Properties.Items[0].Description = Messages.Btn.All;
            // Items are addressed by position, so index 0 to 4 must match the cases in
            // ResRadioGroup_SelectedIndexChanged.
            resRadioGroup.Properties.Items[1].Description = Messages.Btn.Tolerable;
            resRadioGroup.Properties.Items[2].Description = Messages.Btn.NotTolerable;
            resRadioGroup.Properties.Items[3].Description = Messages.Btn.NotTolerableTvs;
            resRadioGroup.Properties.Items[4].Description = Messages.Btn.NotTolerableRf;

            // combo box
            repositoryItemImageComboBox2.Items.Clear();
            // The values 0 to 7 are the CategoryID codes stored in the data, mapped to localized
            // names; -1 means no image for the item.
            repositoryItemImageComboBox2.Items.AddRange(new object[]
            {
                new ImageComboBoxItem(Messages.Spec.Pta1,     0, -1),
                new ImageComboBoxItem(Messages.Spec.Pta2,     1, -1),
                new ImageComboBoxItem(Messages.Spec.Pta3,     2, -1),
                new ImageComboBoxItem(Messages.Spec.Rules2006,3, -1),
                new ImageComboBoxItem(Messages.Spec.Gost20532,4, -1),
                new ImageComboBoxItem(Messages.Spec.Gost50890,5, -1),
                new ImageComboBoxItem(Messages.Spec.ITU_T,6, -1),
                new ImageComboBoxItem(Messages.Spec.CCIR,7, -1)
            });

            // report size
            Size = new System.Drawing.Size(Options.Is.Startup.Width,
                                           Options.Is.Startup.Height);
        }

        /// <summary>
        /// WinForms controls need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            BonusSkins.Register();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SkinManager.EnableFormSkins();

            // The UI culture is set before any form is created, so the localized resources in
            // InitializeComponent and Messages load in that language.
            Thread.CurrentThread.CurrentUICulture = Options.Is.Startup.UiCulture();

            // localize library components
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                // Only "ru-RU" installs the Russian texts for the bar, printing and nav bar
                // libraries; the "en" case and every other culture restore the library defaults.
                case "ru-RU":
                    RussianBarLocalizer.Localize();
                    RussianPrintingLocalizer.Localize();
                    RussianNavBarLocalizer.Localize();
                    break;
                case "en":
                    RussianPrintingLocalizer.LocalizeDefault();
                    RussianBarLocalizer.LocalizeDefault();
                    RussianNavBarLocalizer.LocalizeDefault();
                    break;
                default:
                    RussianBarLocalizer.LocalizeDefault();
                    RussianPrintingLocalizer.LocalizeDefault();
                    RussianNavBarLocalizer.LocalizeDefault();
                    break;
            }

            // Data loads with no arguments and with any first argument except exactly "/noload";
            // the argument is compared case-sensitively.
            bool loadcurr = args.Length == 0 || args[0] != "/noload";
            Application.Run(new FormV(loadcurr));
        }

        /// <summary>
        /// Returns "" on success and a localized message otherwise; a missing file is reported
        /// without trying to open a connection.
        /// </summary>
        private string InitializeData(string path)
        {
            if (!File.Exists(path))
                return Messages.Err.FileNotFound_ + path;

            // The Jet OLE DB provider reads .mdb files; the builder quotes the path, so paths with
            // spaces or semicolons still work.
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = "Microsoft.Jet.OLEDB.4.0";
            builder.DataSource = path;
            OleDbConnection connection = new OleDbConnection(builder.ConnectionString);
            OleDbDataAdapter measAdapter = new OleDbDataAdapter("SELECT * FROM Measurements", connection);
            try
            {
                connection.Open();
                // Fill adds rows to any already in the table, so callers that reload must clear
                // measDataSet1 first, as ReInitializeData does.
                measAdapter.Fill(measDataSet1, "Measurements");
                gridControl1.DataSource = measDataSet1.Tables["Measurements"];
                // Called here directly because the filter Changed event is not raised by a data
                // reload, so the record count would otherwise stay stale.
                SyncStaticBar();
                return "";
            }
            catch (InvalidOperationException)
            {
                // Both exception types give the same message: the file exists but could not be
                // opened or read as a measurements table.
                return Messages.Err.IncompatibleFileFormat_ + path;
            }
            catch (OleDbException)
            {
                return Messages.Err.IncompatibleFileFormat_ + path;
            }
            finally
            {
                // Runs on success and on either caught error, so the file is never left open; Fill
                // has already copied the rows into memory.
                connection.Close();
            }
        }

        /// <summary>
        /// Shared path for every reload: clears the old rows, reads the new file, then reports any
        /// error; after a failure the grid stays empty.
        /// </summary>
        private void ReInitializeData(string path)
        {
            WaitDialogForm dlg = new WaitDialogForm(Messages.Init.Reading, Messages.Init.Moment);
            measDataSet1.Clear();
            string error = InitializeData(path);
            dlg.Close();
            if (error != "")
            {
                // Repaints the form where the wait dialog was before the modal message box blocks
                // painting.
                Update();
                MessageBox.Show(error, Messages.Err.DataReading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colours only the measured value columns; each one has a sibling column named with a
        /// "State" suffix, so "Tvs" reads "TvsState" and "RfSp" reads "RfSpState".
        /// </summary>
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string field = e.Column.FieldName;
            if (field == "Tvs" || field == "TvsRed" || field == "Color" || field == "ColorSync" ||
                field == "Sp" || field == "Modulation" || field == "DiffGain" ||
                field == "ColorSyncDiff" || field == "RfSp")
            {
                DataRow row = bandedGridView1.GetDataRow(e.RowHandle);
                // The state column must hold a value Convert.ToInt32 accepts. States 0 and 4 keep
                // the default look, 1 is tolerable, 2 and 3 both show as fault, 5 marks not
                // measured, and any other value keeps the default.
                switch (Convert.ToInt32(row[field + "State"]))
                {
                    case 0:
                        break;
                    case 1:
                        CellAppearance.Tolerable(e.Appearance);
                        break;
                    case 2:
                        CellAppearance.Fault(e.Appearance);
                        break;
                    case 3:
                        CellAppearance.Fault(e.Appearance);
                        break;
                    case 4:
                        break;
                    case 5:
                        CellAppearance.NotMeasured(e.Appearance);
                        break;
                }
            }
        }

        /// <summary>
        /// Styles for print are set before CreateDocument because the document captures cell
        /// appearance and icons when it is built; they can be reset right after.
        /// </summary>
        private void ProtocolPrintPreview(object sender, ItemClickEventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            SetStylesPrint();
            // Copies the page choices held by printingSystem1 to the link, so margins and
            // orientation chosen in page setup reach the built document.
            PalliativePrintLinkSettings();
            printableComponentLink1.CreateDocument(printingSystem1);
            printingSystem1.PreviewFormEx.Text = Messages.Title.Preview;
            printingSystem1.PreviewFormEx.Owner = this;
            printingSystem1.PreviewFormEx.Show();
            ResetStyles();
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Same build steps as the preview; the styles are reset before PrintDlg because the
        /// document is already built and the print dialog is modal.
        /// </summary>
        private void ProtocolPrint(object sender, ItemClickEventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            SetStylesPrint();
            PalliativePrintLinkSettings();
            printableComponentLink1.CreateDocument(printingSystem1);
            ResetStyles();
            Cursor.Current = currentCursor;
            printingSystem1.PrintDlg();
        }

        private void ProtocolCurrent(object sender, ItemClickEventArgs e)
        {
            ReInitializeData(DbFilename("Current.mdb"));
        }

        private void ProtocolArchive(object sender, ItemClickEventArgs e)
        {
            // The dialog opens on the last archive month chosen, which starts as the current month
            // from InitializeWoDesigner.
            ArchiveDlg dlg = new ArchiveDlg(_arcYear, _arcMonth);
            int month = dlg.Month;
            if (dlg.ShowDialog() == DialogResult.OK && month > 0)
            {
                dlg.Close();
                Update();
                _arcYear = dlg.Year;
                _arcMonth = dlg.Month;
                // The remembered year and month are updated before loading, so they change even
                // when the archive file is missing and the load reports an error.
                ReInitializeData(ArcDbFilename(_arcYear, _arcMonth));
            }
        }

        private void Exit(object sender, ItemClickEventArgs e)
        {
            Application.Exit();
        }

        private void ProtocolPageSetup(object sender, ItemClickEventArgs e)
        {
            printingSystem1.PageSetup();
        }

        /// <summary>
        /// Called before each CreateDocument; without it the link would keep its own page settings
        /// and ignore the page setup dialog.
        /// </summary>
        public void PalliativePrintLinkSettings()
        {
            printableComponentLink1.Landscape = printingSystem1.PageSettings.Landscape;
            printableComponentLink1.PaperKind = printingSystem1.PageSettings.PaperKind;
            printableComponentLink1.Margins = printingSystem1.PageSettings.Margins;
        }

        public void InitializeWoDesigner()
        {
            // Margins use hundredths of an inch, so 98 is just under one inch on every side of a
            // landscape A4 page.
            printingSystem1.PageSettings.Margins.Bottom = 98;
            printingSystem1.PageSettings.Margins.Top = 98;
            printingSystem1.PageSettings.Margins.Left = 98;
            printingSystem1.PageSettings.Margins.Right = 98;
            printingSystem1.PageSettings.Landscape = true;
            printingSystem1.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;

            // The custom date filter starts as today to tomorrow; the archive dialog starts on the
            // current year and month.
            _fromDate = DateTime.Today;
            _toDate = _fromDate.AddDays(1);
            _arcYear = _fromDate.Year;
            _arcMonth = _fromDate.Month;
        }

        /// <summary>
        /// Runs the export on the UI thread; the progress bar is updated from Export_Progress while
        /// it runs and hidden afterwards.
        /// </summary>
        private void ExportTo(IExportProvider provider)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            progressBar1.Position = 0;
            progressBar1.Visible = true;
            SetStylesExport();

            BaseExportLink link = bandedGridView1.CreateExportLink(provider);
            (link as GridViewExportLink).ExpandAll = false;
            link.Progress += new DevExpress.XtraGrid.Export.ProgressEventHandler(Export_Progress);
            link.ExportTo(true);

            ResetStyles();
            progressBar1.Visible = false;
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Returns the chosen path or "" when cancelled; the export handlers skip exporting on "".
        /// For type "HTML" and ext "html" the filter reads "HTML (*.html)|*.html".
        /// </summary>
        private string ShowSaveFileDialog(string type, string ext)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "RAP-TV Multimonitor Report";
            dlg.Filter = string.Format("{0} (*.{1})|*.{1}", type, ext, ext);
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.FileName;
            return "";
        }

        private void Export_Progress(object sender, DevExpress.XtraGrid.Export.ProgressEventArgs e)
        {
            // Only the Link phase moves the bar; Update repaints it, because the export blocks the
            // message loop until it finishes.
            if (e.Phase == ExportPhase.Link)
            {
                progressBar1.Position = e.Position;
                Update();
            }
        }

        private void ExportHtml_Click(object sender, ItemClickEventArgs e)
        {
            string fileName = ShowSaveFileDialog(Messages.Title.HtmlDoc, "html");
            if (fileName != "")
                ExportTo(new ExportHtmlProvider(fileName));
        }

        private void ExportExcel_Click(object sender, ItemClickEventArgs e)
        {
            string fileName = ShowSaveFileDialog(Messages.Title.ExcelDoc, "xls");
            if (fileName != "")
                ExportTo(new ExportXlsProvider(fileName));
        }

        private void ExportTxt_Click(object sender, ItemClickEventArgs e)
        {
            string fileName = ShowSaveFileDialog(Messages.Title.TextDoc, "txt");
            if (fileName != "")
                ExportTo(new ExportTxtProvider(fileName));
        }

        private void ExportXML_Click(object sender, ItemClickEventArgs e)
        {
            string fileName = ShowSaveFileDialog(Messages.Title.XmlDoc, "xml");
            if (fileName != "")
                ExportTo(new ExportXmlProvider(fileName));
        }

        private void CollapseButton_Click(object sender, EventArgs e)
        {
            bandedGridView1.CollapseAllGroups();
        }

        private void ExpandButton_Click(object sender, EventArgs e)
        {
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Group index 0 groups rows by transmitter and -1 removes the grouping; the expand and
        /// collapse buttons are enabled only while grouped.
        /// </summary>
        private void GroupCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (groupCheckEdit.Checked)
            {
                transColumn.GroupIndex = 0;
                collapseButton.Enabled = true;
                expandButton.Enabled = true;
            }
            else
            {
                transColumn.GroupIndex = -1;
                collapseButton.Enabled = false;
                expandButton.Enabled = false;
            }
        }

        private void TimeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            timeColumn.Visible = timeCheckEdit.Checked;
        }

        private void TransCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            transColumn.Visible = transCheckEdit.Checked;
        }

        private void CategoryCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            categoryColumn.Visible = categoryCheckEdit.Checked;
        }

        /// <summary>
        /// Hides or shows the whole second band with all five of its value columns, not a single
        /// column.
        /// </summary>
        private void TvsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            gridBand2.Visible = tvsCheckEdit.Checked;
        }

        private void RfCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            gridBand3.Visible = rfCheckEdit.Checked;
        }

        /// <summary>
        /// Index 0 clears both state filters. Index 1 keeps rows where neither state is 2 or 3,
        /// filtering each column separately. Index 2 puts one OR expression over both columns on
        /// videoStateColumn alone. Indexes 3 and 4 keep rows with video or RF state 2 or 3.
        /// </summary>
        private void ResRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (resRadioGroup.SelectedIndex)
            {
                case 0:
                    videoStateColumn.ClearFilter();
                    rfStateColumn.ClearFilter();
                    break;
                case 1:
                    videoStateColumn.FilterInfo = new ColumnFilterInfo("[VideoState] <> 2 AND [VideoState] <> 3", Messages.Tolerance.Tvs);
                    rfStateColumn.FilterInfo = new ColumnFilterInfo("[RfState] <> 2 AND [RfState] <> 3", Messages.Tolerance.Rf);
                    break;
                case 2:
                    videoStateColumn.FilterInfo = new ColumnFilterInfo("[VideoState] = 2 OR [VideoState] = 3 OR [RfState] = 2 OR [RfState] = 3", Messages.Tolerance.NoAny);
                    rfStateColumn.ClearFilter();
                    break;
                case 3:
                    videoStateColumn.FilterInfo = new ColumnFilterInfo("[VideoState] = 2 OR [VideoState] = 3", Messages.Tolerance.NoTvs);
                    rfStateColumn.ClearFilter();
                    break;
                case 4:
                    rfStateColumn.FilterInfo = new ColumnFilterInfo("[RfState] = 2 OR [RfState] = 3", Messages.Tolerance.NoRf);
                    videoStateColumn.ClearFilter();
                    break;
            }
        }

        /// <summary>
        /// Subscribed in the constructor, so a user edit and a code-set filter both refresh the
        /// count.
        /// </summary>
        private void ActiveFilter_Changed(object sender, EventArgs e)
        {
            SyncStaticBar();
        }

        private void SyncStaticBar()
        {
            // When every filter is removed, for example from the filter panel, the radio group
            // returns to All so it matches the grid; this sets off SelectedIndexChanged, which
            // clears filters that are already empty.
            if (bandedGridView1.ActiveFilter.IsEmpty && resRadioGroup.SelectedIndex != 0)
                resRadioGroup.SelectedIndex = 0;
            // DataRowCount counts only the rows that pass the active filter, so the caption shows
            // the filtered total.
            barStaticItem1.Caption = string.Format(Messages.Filter.Records + ": {0}", bandedGridView1.DataRowCount);
        }

        private void GridView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            if (e.Column == timeColumn)
            {
                e.ComboBox.BeginUpdate();
                try
                {
                    // Keeps the first two built-in entries, which are renamed to All and the
                    // custom range, and drops the per-value entries, then adds Today and Last
                    // hour.
                    while (e.ComboBox.Items.Count > 2)
                        e.ComboBox.Items.RemoveAt(e.ComboBox.Items.Count - 1);

                    ((FilterItem)e.ComboBox.Items[0]).Text = Messages.Filter.All;
                    ((FilterItem)e.ComboBox.Items[1]).Text = Messages.Filter.InRange;

                    // today
                    DateTime today = DateTime.Today;
                    // Dates only, so the range runs from today's midnight to tomorrow's midnight,
                    // both ends included.
                    string filter = DateFilterString(today, today.AddDays(1));
                    string display = Messages.Filter.Date_ + today.ToShortDateString();
                    e.ComboBox.Items.Add(new FilterItem(Messages.Filter.Today,
                        new ColumnFilterInfo(ColumnFilterType.Custom, null, filter, display)));

                    // last hour
                    DateTime now = DateTime.Now;
                    // At 14:30 the range runs from 13:30 to 14:30; it is fixed when the popup
                    // opens and does not move later.
                    DateTime hourAgo = now.AddHours(-1);
                    filter = DateTimeFilterString(hourAgo, now);
                    display = string.Format(Messages.Filter.TimeRangeFormat, hourAgo.ToString("g"), now.ToString("g"));
                    e.ComboBox.Items.Add(new FilterItem(Messages.Filter.LastHour,
                        new ColumnFilterInfo(ColumnFilterType.Custom, null, filter, display)));
                }
                finally
                {
                    e.ComboBox.EndUpdate();
                }
            }
            else if (e.Column == transColumn)
            {
                e.ComboBox.BeginUpdate();
                try
                {
                    // Removing index 1 three times drops the three entries that follow All; the
                    // list must hold at least four entries or RemoveAt throws.
                    e.ComboBox.Items.RemoveAt(1);
                    e.ComboBox.Items.RemoveAt(1);
                    e.ComboBox.Items.RemoveAt(1);
                    ((FilterItem)e.ComboBox.Items[0]).Text = Messages.Filter.All;
                }
                finally
                {
                    e.ComboBox.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Replaces the built-in custom filter dialog for the time column with a date range dialog
        /// seeded with the last range used.
        /// </summary>
        private void GridView_CustomFilterDialog(object sender, CustomFilterDialogEventArgs e)
        {
            if (e.Column == timeColumn)
            {
                DateDlgForm dlg = new DateDlgForm();
                dlg.MinDate = _fromDate;
                dlg.MaxDate = _toDate;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _fromDate = dlg.MinDate;
                    _toDate = dlg.MaxDate;
                    string filter = DateFilterString(_fromDate, _toDate);
                    string display = string.Format(Messages.Filter.DateRangeFormat,
                        _fromDate.ToShortDateString(), _toDate.ToShortDateString());
                    // The chosen range is kept in _fromDate and _toDate so the next dialog opens
                    // on it.
                    e.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, filter, display);
                }
                // Set also when the user cancels, so the built-in dialog never opens for this
                // column and the existing filter stays unchanged.
                e.Handled = true;
            }
        }

        private string DateFilterString(DateTime date1, DateTime date2)
        {
            // InvariantCulture with MM/dd/yyyy gives a month-first date inside # delimiters
            // whatever the UI culture, which is the date literal form the filter expression reads.
            string from = "#" + date1.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
            string to = "#" + date2.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
            return "([Time_] >= " + from + " AND [Time_] <= " + to + ")";
        }

        private string DateTimeFilterString(DateTime date1, DateTime date2)
        {
            // Same as DateFilterString but keeps the time of day to the second, in 24-hour form.
            string from = "#" + date1.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            string to = "#" + date2.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return "([Time_] >= " + from + " AND [Time_] <= " + to + ")";
        }

        public static string DbFilename(string file)
        {
            return _reportDir + "\\" + file;
        }

        public static string ArcDbFilename(int year, int month)
        {
            // D2 pads the month, so year Y and month 5 give Archive\Y.05.mdb under the report
            // folder.
            return string.Format("{0}\\Archive\\{1}.{2:D2}.mdb", _reportDir, year, month);
        }

        public static string StartDirFilename(string file)
        {
            return _startDir + "\\" + file;
        }

        /// <summary>
        /// Both print and export return to this screen state; the icon list and CellAppearance.Mode
        /// together decide how status icons and coloured cells look.
        /// </summary>
        private void ResetStyles()
        {
            repositoryItemImageComboBox1.SmallImages = imageList2;
            CellAppearance.Mode = CellAppearance.Modes.View;
        }

        private void SetStylesExport()
        {
            repositoryItemImageComboBox1.SmallImages = imageList2;
            // Export keeps the screen icons and changes only the cell appearance mode.
            CellAppearance.Mode = CellAppearance.Modes.Export;
        }

        private void SetStylesPrint()
        {
            // Printing swaps in the second icon list, whose image names mark black versions of the
            // same three icons.
            repositoryItemImageComboBox1.SmallImages = imageList2Print;
            CellAppearance.Mode = CellAppearance.Modes.Print;
        }

        private void ReportFromFile_Click(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Microsoft Access (*.mdb)|*mdb";
            dlg.RestoreDirectory = true;
            // The chosen file goes through the same reload path as the current and archive files,
            // so errors are reported the same way.
            if (dlg.ShowDialog() == DialogResult.OK)
                ReInitializeData(dlg.FileName);
        }

        private void HelpContents_Click(object sender, ItemClickEventArgs e)
        {
            // Opens the help file next to the executable at the Report.htm topic.
            Help.ShowHelp(this, StartDirFilename("Multimonitor.chm"), HelpNavigator.Topic, "Report.htm");
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saved on close so the next start restores the window size in the constructor.
            Options.Is.Startup.Width = Size.Width;
            Options.Is.Startup.Height = Size.Height;
            Options.Save();
        }

        private void LangDefault_Click(object sender, ItemClickEventArgs e)
        {
            LangReset("default");
        }

        private void LangEng_Click(object sender, ItemClickEventArgs e)
        {
            LangReset("en-US");
        }

        private void LangRu_Click(object sender, ItemClickEventArgs e)
        {
            LangReset("ru-RU");
        }

        /// <summary>
        /// The choice is saved first, so it takes effect on the next start even if the user
        /// declines the restart.
        /// </summary>
        private void LangReset(string cultname)
        {
            Options.Is.Startup.UiCultureName = cultname;
            Options.Save();

            // A restart is offered only when the chosen setting resolves to a culture other than
            // the one running; otherwise only the check marks are updated.
            if (Thread.CurrentThread.CurrentUICulture.Name != Options.Is.Startup.UiCulture().Name &&
                MessageBox.Show(this, Messages.Dlg.ReloadText, Messages.Dlg.ReloadTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Application.Restart();
            }
            else
            {
                ResetLangBarItems();
            }
        }

        /// <summary>
        /// Clears every item in the language submenu, then checks the one that matches the saved
        /// name, so exactly one item is checked.
        /// </summary>
        private void ResetLangBarItems()
        {
            foreach (BarItemLink link in barSubItem5.ItemLinks)
                ((BarButtonItem)link.Item).Down = false;

            switch (Options.Is.Startup.UiCultureName)
            {
                case "ru-RU":
                    langRuBarItem.Down = true;
                    return;
                case "en-US":
                    langEngBarItem.Down = true;
                    return;
                case "default":
                    langDefaultBarItem.Down = true;
                    return;
            }
            // Reached only for a saved name other than the three handled cases; the exception
            // shows that name.
            throw new ApplicationException("switch: " + Options.Is.Startup.UiCultureName);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, once the bar items exist, so the language menu shows the
            // saved setting when the form first appears.
            ResetLangBarItems();
        }
    }
}
