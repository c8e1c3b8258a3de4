/*
 * Main window of the report viewer. It builds a BratavexReport from measurement data in an .xml
 * file, or from a saved .rrep layout, lets the user restyle it from the side panel, and then
 * prints, exports or transmits it. An .xml file goes through CreateTable, LoadFields,
 * FieldsToReport and CreateDocumentWithLayout. An .rrep file goes through OpenOwnFile, where
 * ReportToFields reads the panel values back out of the report. Many methods share _report and
 * _reportDataSet, and the panel's change handlers rebuild the document only while DocLoaded is
 * true, so loaders clear it before filling the panel and set it last. Transmission runs on
 * backgroundWorker1: the PDF is exported on the UI thread, then TransmitReport builds and sends a
 * message from the Record rows and uploads the images and the PDF.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Text;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Bratavex.RemoteReporting;
using Settings = ReglamentReportView.Options;

namespace ReglamentReportView
{
	internal partial class AppForm : XtraForm
	{

		#region Fields
		/// <summary>
		/// Path of the opened .rrep or .xml file. saveFileButtonItem_ItemClick uses its extension
		/// to choose between saving in place and Save As, and LangReset passes it to the restarted
		/// process. It is empty after a failed open.
		/// </summary>
		private string _filePath;
		/// <summary>
		/// The report on screen. OpenOwnFile and the last-report loader dispose and replace it, and
		/// each replacement is bound to _reportPrintControl.PrintingSystem so the viewer shows the
		/// new one.
		/// </summary>
		private BratavexReport _report;
		/// <summary>
		/// Created at the end of the constructor from the connection options; TransmitReport uses
		/// it for the header, the message and every upload.
		/// </summary>
		private ReportingCommunicator _communicator;
		/// <summary>
		/// Wait dialog shown while a report is transmitted. The click handler creates it,
		/// ProgressChanged updates its caption, and RunWorkerCompleted closes and disposes it.
		/// </summary>
		private WaitDialogForm _reportTransferDlg;
		/// <summary>
		/// Copied into the settings' template path collection by SaveFields.
		/// </summary>
		private Collection<string> _layoutPaths;
		/// <summary>
		/// PDF bytes of the report. DoWork writes them on the UI thread, UploadPdf reads them in
		/// TransmitReport, and RunWorkerCompleted closes the stream.
		/// </summary>
		private MemoryStream _exportStream;
		#endregion

		#region Properties

		/// <summary>
		/// Признак того, что документ загружен
		/// </summary>
		public bool DocLoaded
		{
			// The flag lives in the UI itself: the getter reads printButtonItem.Enabled, so
			// enabling that item by other means also changes DocLoaded.
			get { return printButtonItem.Enabled; }
			// Turns on or off every command that needs a document. The side panel's change
			// handlers return early while this is false, so loaders can fill the panel without
			// rebuilding the document once per field.
			set {
				printButtonItem.Enabled = value;
				btnExportToPdf.Enabled = value;
				btnExportToXls.Enabled = value;
				btnPrint.Enabled = value;
				btnPrintPreview.Enabled = value;
				saveLargeButtonItem.Enabled = value;
				_editResultsBarLargeButtonItem.Enabled = value;
				saveAsSubItem.Enabled = value;
				printButtonItem.Enabled = value;
				_sendReportBarLargeButtonItem.Enabled = value;
			}
		}

		/// <summary>
		/// Документ-протокол
		/// </summary>
		public BratavexReport Report
		{
			// Read-only. The instance changes whenever a file is opened, so callers should read it
			// again rather than keep it.
			get { return _report; }
		}

		/// <summary>
		/// Штамп
		/// </summary>
		private StampData _stamp = new StampData();

		/// <summary>
		/// Идентификатор из сведений о протоколе
		/// </summary>
		public string RfuIdText
		{
			// Reads column 5 of the first row of the dataset's second table. ReportToFields builds
			// that table with the id text in column 5, and FieldsToFooter puts this value into the
			// equipment line.
			get {
				// Fewer than two tables raises NullReferenceException; an empty second table makes
				// Rows[0] raise IndexOutOfRangeException.
				if (_reportDataSet.Tables.Count < 2)
					throw new NullReferenceException("AppForm.RfuIdText");
				return _reportDataSet.Tables[1].Rows[0].ItemArray[5].ToString();
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Создает окно приложения
		/// </summary>
		/// <param name="path">Путь к открываемому файлу</param>
		public AppForm(string path)
		{
			// The splash dialog stays up for the whole construction and is disposed when the using
			// block ends; its caption is changed to show the current step.
			using (WaitDialogForm splash = new WaitDialogForm("", Mess.Titles.Wait)) {
				splash.LookAndFeel.UseDefaultLookAndFeel = false;
				splash.Caption = Mess.Titles.Init;

				// Must run before any control is used; every step below works on the
				// designer-created controls.
				InitializeComponent();

				// Turns off the document commands and keeps the change handlers from rebuilding
				// while the fields below are filled.
				DocLoaded = false;
				// The three header items are indices 0, 1 and 2, which FieldsToHeader maps to the
				// HeaderTypeZero, HeaderTypeOne and HeaderTypeTwo files.
				headerComboBoxEdit.Properties.Items[0].Description = Mess.Btn.None;
				headerComboBoxEdit.Properties.Items[1].Description = Mess.Btn.Header1;
				headerComboBoxEdit.Properties.Items[2].Description = Mess.Btn.Header2;

				_layoutPaths = new Collection<string>();
				// A fresh report is bound to the print control so the viewer shows its printing
				// system.
				_report = new BratavexReport();
				_reportPrintControl.PrintingSystem = _report.PrintingSystem;
				//добавляем все имеющиеся файлы макетов в комбобокс
				FillLayoutList();
				// With no path, only page settings and panel fields are restored and no document
				// is built. A path to a missing file does nothing at all.
				if (!String.IsNullOrEmpty(path)) {
					FileInfo fileInfo = new FileInfo(path);
					if (fileInfo.Exists) {
						// Extensions are matched exactly and case-sensitively, so "Data.XML" falls
						// to the default branch.
						switch (fileInfo.Extension) {
							case ".rrep": splash.Caption = Mess.Titles.ProtocolCreation;
								OpenOwnFile(fileInfo.FullName);
								break;
							// Order matters here. CreateTable fills _reportDataSet and the report,
							// and LoadFields selects layout and header from the settings.
							// FieldsToReport then applies them. Only after that is the document
							// built and DocLoaded set, so the handlers fired by LoadFields do
							// nothing.
							case ".xml": splash.Caption = Mess.Titles.ProtocolCreation;
								_filePath = path;
								CreateTable(_filePath);
								splash.Caption = Mess.Titles.LoadSettings;
								LoadFields();
								FieldsToReport();
								CreateDocumentWithLayout();
								DocLoaded = true;
								break;
							default:
								{
									System.Windows.Forms.MessageBox.Show(this, Mess.Errors.FileFormatUnknown, Mess.Titles.Attention,
									MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
						}
					}
				} else {
					//загружаем настройки
					LoadPageSettings();
					LoadFields();
				}
				// Window state and size come from the startup settings that SaveStartupSettings
				// writes on closing.
				WindowState = Settings.Instance.Startup.FormState;
				Size = new System.Drawing.Size(Settings.Instance.Startup.Width, Settings.Instance.Startup.Height);
				// Created last, after any file has been loaded.
				_communicator = new ReportingCommunicator(ConnectionOptionsHandler.Instance.Communication);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Создает документ-протокол с загруженным макетом
		/// </summary>
		private void CreateDocumentWithLayout()
		{
			// Margins and orientation are re-applied from the settings before every rebuild, so a
			// page setup saved by pagePropertiesButtonItem_ItemClick takes effect on the next
			// rebuild.
			LoadPageSettings();
			_report.CreateDocument();
		}

		/// <summary>
		/// Заполняет список шаблонов макета
		/// </summary>
		private void FillLayoutList()
		{
			// Layouts are the .repx files in the Templates folder under the startup path. If the
			// folder is missing, the combo box keeps its items.
			DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Templates");
			if (di.Exists) {
				FileInfo[] layoutsFileInfo = di.GetFiles();

				layoutComboBoxEdit.Properties.Items.BeginUpdate();
				layoutComboBoxEdit.Properties.Items.Clear();
				string ext = ".repx";
				// Any UI culture other than ru-RU lists only the English templates, those whose
				// names contain ".en". Under ru-RU exactly those files are skipped.
				bool english = CultureInfo.CurrentUICulture.Name != "ru-RU";
				if (english)
					ext = ".en.repx";
				foreach (FileInfo fi in layoutsFileInfo) {
					// FileInfo.Extension returns only the last extension, so both "Main.repx" and
					// "Main.en.repx" pass this test.
					if (fi.Extension == ".repx") {
						if (english) {
							if (!fi.Name.Contains(".en")) {
								continue;
							}
						} else {
							if (fi.Name.Contains(".en")) {
								continue;
							}
						}
						ImageComboBoxItem item = new ImageComboBoxItem();
						// The exact suffix is cut off. For example, "Main.en.repx" becomes "Main".
						item.Description = fi.Name.Substring(0, fi.Name.Length - ext.Length);
						// The full path is the item value; LoadFields, SaveFields and
						// FieldsToLayout find and read items by this path.
						item.Value = fi.FullName;
						layoutComboBoxEdit.Properties.Items.Add(item);
					}
				}
				layoutComboBoxEdit.Properties.Items.EndUpdate();
			}
		}

		/// <summary>
		/// Загружает данные протокола из xml-файла
		/// </summary>
		private void CreateTable(string fileName)
		{
			// A missing file leaves the dataset and the report unchanged.
			if (File.Exists(fileName)) {
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				// DTDs are skipped and, with no resolver, no external resources are fetched while
				// reading.
				readerSettings.DtdProcessing = DtdProcessing.Ignore;
				readerSettings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(fileName, readerSettings)) {
					_reportDataSet.ReadXml(reader);
				}
				// The report is built only when the data has a "Record" table. Rows are sorted and
				// image paths rewritten first because _report.Create reads the table as it stands.
				if (_reportDataSet.Tables.Count != 0) {
					if (_reportDataSet.Tables["Record"] != null) {
						SortTable(_reportDataSet.Tables["Record"]);
						RootImagePaths(Path.GetDirectoryName(fileName));
						_report.Create(_reportDataSet.Tables["Record"]);
					}
				}
			}
		}

		/// <summary>
		/// Приводит пути к изображениям к папке файла данных
		/// </summary>
		private void RootImagePaths(string folderName)
		{
			// Rows whose column 0 is "6" hold an image path in column 3. It is replaced by the
			// same file name inside folderName, so "old\Front.png" with folder "data" becomes
			// "data\Front.png" and images are found beside the data file.
			DataTable records = _reportDataSet.Tables["Record"];
			records.BeginLoadData();
			for (int i = 0, count = records.Rows.Count; i < count; i++) {
				DataRow row = records.Rows[i];
				if (row[0].ToString() == "6") {
					row[3] = Path.Combine(folderName, Path.GetFileName(row[3].ToString()));
					// Accepting changes turns the rewritten paths into original values rather than
					// pending edits.
					row.AcceptChanges();
				}
			}
			records.EndLoadData();
			records.AcceptChanges();
			_reportDataSet.AcceptChanges();
		}

		/// <summary>
		/// Сортирует записи по номеру
		/// </summary>
		private static void SortTable(DataTable table)
		{
			// Bubble sort on column 7, the record number, swapping row contents in place. With
			// zero or one row the outer loop never runs.
			int rowCount = table.Rows.Count;
			for (int pass = 0, last = rowCount - 1; pass < last; pass++) {
				for (int i = 0; i < last - pass; i++) {
					string current = table.Rows[i].ItemArray[7].ToString();
					string next = table.Rows[i + 1].ItemArray[7].ToString();
					int k = i - 1;
					// An empty number borrows the nearest non-empty number above it (for current)
					// or below it (for next). Example with numbers 3, "", 1: at i = 0, next
					// becomes 1 and rows 0 and 1 swap, giving "", 3, 1. At i = 1 they swap again,
					// giving "", 1, 3. On the second pass row 0 finds nothing above and stays.
					while (string.IsNullOrEmpty(current) && k > -1) {
						current = table.Rows[k].ItemArray[7].ToString();
						k--;
					}
					k = i + 2;
					while (string.IsNullOrEmpty(next) && k < rowCount) {
						next = table.Rows[k].ItemArray[7].ToString();
						k++;
					}
					// A pair where either side finds no number is left as is. Numbers must parse
					// as decimal integers, or Convert.ToInt32 throws.
					if (!string.IsNullOrEmpty(current) && !string.IsNullOrEmpty(next)) {
						int currentNumber = Convert.ToInt32(current, 10);
						int nextNumber = Convert.ToInt32(next, 10);
						if (currentNumber > nextNumber) {
							// The detached new row only holds a copy of the values while the two
							// rows exchange them; it is never added to the table.
							DataRow temp = table.NewRow();
							temp.ItemArray = table.Rows[i].ItemArray;
							table.Rows[i].ItemArray = table.Rows[i + 1].ItemArray;
							table.Rows[i + 1].ItemArray = temp.ItemArray;
						}
					}
				}
			}
		}

		/// <summary>
		/// Загружает шаблон заголовка в протокол
		/// </summary>
		private void LoadHeaderTemplate(string fileName)
		{
			if (!File.Exists(fileName))
				throw new FileNotFoundException(Mess.Errors.FileNotFound_ + fileName, fileName);
			// The group header and detail bands are taken out before LoadLayout, which replaces
			// the report's bands, and put back afterwards, detail first. The header template
			// therefore changes only the other bands.
			GroupHeaderBand tableHeader = (GroupHeaderBand)_report.Bands[BandKind.GroupHeader];
			if (tableHeader != null)
				_report.Bands.Remove(tableHeader);
			DetailBand detail = _report.Bands[BandKind.Detail] as DetailBand;
			if (detail != null)
				_report.Bands.Remove(detail);
			// The current style sheet is saved to memory and loaded again after the template, so
			// the styles in use before loading are kept.
			using (MemoryStream styles = new MemoryStream()) {
				_report.StyleSheet.SaveToStream(styles);
				styles.Position = 0;
				_report.LoadLayout(fileName);
				_report.StyleSheet.LoadFromStream(styles);
			}
			if (detail != null)
				_report.Bands.Add(detail);
			if (tableHeader != null)
				_report.Bands.Add(tableHeader);
			// When the data has a ReportInfo table, the report-info labels are filled from it.
			if (_reportDataSet.Tables["ReportInfo"] != null) {
				_report.FillUpReportInfo(_reportDataSet.Tables["ReportInfo"]);
			}
		}

		/// <summary>
		/// Формирует имя протокола
		/// </summary>
		private string ConstructName()
		{
			// The name is the localized title followed by the creation time from the first
			// ReportInfo row, formatted "yyyy_MM_dd HH_mm", which contains no colons or slashes.
			// Without ReportInfo only the title is returned.
			StringBuilder name = new StringBuilder(Mess.Titles.ReportName);
			if (_reportDataSet.Tables["ReportInfo"] != null) {
				DateTime created = App.ReportCreationTime(_reportDataSet.Tables["ReportInfo"].Rows[0][1].ToString(),
					_reportDataSet.Tables["ReportInfo"].Rows[0][2].ToString());
				name.Append(created.ToString("yyyy_MM_dd HH_mm", CultureInfo.InvariantCulture));
			}
			return name.ToString();
		}

		/// <summary>
		/// Экспортирует протокол в файл выбранного формата
		/// </summary>
		private void ExportFile(ExportTo format)
		{
			// Every format proposes ConstructName() as the file name; cancelling the dialog
			// exports nothing.
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.Title = Mess.Titles.ExportFile;
				dialog.FileName = ConstructName();
				switch (format) {
					case ExportTo.Pdf:
						dialog.Filter = Mess.Filter.PdfFiles + "|*.pdf";
						if (dialog.ShowDialog(this) == DialogResult.OK) {
							PdfExportOptions op = _report.ExportOptions.Pdf;
							// An empty NeverEmbeddedFonts list excludes no font from embedding.
							op.NeverEmbeddedFonts = "";
							op.DocumentOptions.Application = Application.ProductName + " " + Application.ProductVersion;
							// PDF document properties: the author is the "measured by" name from
							// the panel, and keywords and subject are the window caption.
							op.DocumentOptions.Author = measByEdit.Text;
							op.DocumentOptions.Keywords = Text;
							op.DocumentOptions.Subject = Text;
							op.DocumentOptions.Title = Mess.Titles.ReportTitle;
							_report.ExportToPdf(dialog.FileName);
						}
						break;
					case ExportTo.Xls:
						dialog.Filter = Mess.Filter.ExcelFiles + "|*.xls";
						if (dialog.ShowDialog(this) == DialogResult.OK) {
							// The XLS export is first written to a file of a new unique name in the
							// target folder and then moved over the chosen name. Any existing file
							// with the chosen name is deleted.
							FileInfo target = new FileInfo(dialog.FileName);
							string tempPath = Path.Combine(target.DirectoryName, Guid.NewGuid().ToString("N") + ".xls");
							if (File.Exists(tempPath))
								File.Delete(tempPath);
							XlsExportOptions xlsOptions = new XlsExportOptions();
							// The sheet is named after the chosen file, so "Result.xls" gives the
							// sheet "Result".
							xlsOptions.SheetName = Path.GetFileNameWithoutExtension(dialog.FileName);
							xlsOptions.ExportMode = XlsExportMode.SingleFile;
							// TextExportMode.Value exports cell values rather than their formatted
							// text.
							xlsOptions.TextExportMode = TextExportMode.Value;
							_report.ExportToXls(tempPath, xlsOptions);
							if (File.Exists(dialog.FileName))
								File.Delete(dialog.FileName);
							File.Move(tempPath, dialog.FileName);
						}
						break;
					case ExportTo.Html:
						dialog.Filter = Mess.Filter.HtmlFiles + "|*.html";
						if (dialog.ShowDialog(this) == DialogResult.OK)
							_report.ExportToHtml(dialog.FileName);
						break;
					case ExportTo.Rtf:
						dialog.Filter = Mess.Filter.RtfFiles + "|*.rtf";
						if (dialog.ShowDialog(this) == DialogResult.OK)
							_report.ExportToRtf(dialog.FileName);
						break;
					// .rrep is the saved report layout, which OpenOwnFile reads back with
					// LoadLayout.
					case ExportTo.Rrep:
						dialog.Filter = Mess.Filter.ReportFiles + "(*.rrep)|*.rrep";
						if (dialog.ShowDialog(this) == DialogResult.OK)
							_report.SaveLayout(dialog.FileName);
						break;
				}
			}
		}

		/// <summary>
		/// Открывает сохраненный файл протокола
		/// </summary>
		private void OpenOwnFile(string fileName)
		{
			// Cleared first so that the panel fields set by ReportToFields do not trigger
			// rebuilds. A missing file leaves the document commands off and nothing else changed.
			DocLoaded = false;
			FileInfo fileInfo = new FileInfo(fileName);
			if (fileInfo.Exists) {
				if (fileInfo.Extension == ".rrep") {
					System.Windows.Forms.Cursor currentCursor = this.Cursor;
					try {
						_filePath = fileName;
						this.Cursor = Cursors.WaitCursor;
						// The old report is disposed and a new one bound to the viewer before the
						// layout is loaded into it.
						_report.Dispose();
						_report = new BratavexReport();
						_reportPrintControl.PrintingSystem = _report.PrintingSystem;
						_report.LoadLayout(fileName);
						// ReportToFields must run before FieldsToFooter: it fills the panel and
						// builds the two tables whose second one RfuIdText reads.
						ReportToFields();
						FieldsToFooter();
						CreateDocumentWithLayout();
						DocLoaded = true;
						// Once the document is built, those tables are replaced by the tables the
						// report returns.
						_reportDataSet.Tables.Clear();
						_reportDataSet.Tables.Add(_report.RetrieveInfoFromTable());
						_reportDataSet.Tables.Add(_report.RetrieveReportInfo());
					} catch (Exception ex) {
						// Any failure shows the message, forgets the path and leaves an empty
						// report with document commands off.
						MessageBox.Show(this, Mess.Errors.ErrorOpeningFile + Environment.NewLine + ex.Message, Mess.Titles.ErrorOpeningFile,
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						_filePath = "";
						ClearReport();
					} finally {
						this.Cursor = currentCursor;
					}
				} else {
					// Reached for example by an .xml file dropped on the window, since only .rrep
					// is opened here.
					MessageBox.Show(this, Mess.Errors.CouldNotOpenFile_ + fileInfo.Name + Mess.Errors.FileFormatUnsupported, Mess.Titles.ErrorOpeningFile,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					_filePath = "";
					ClearReport();
				}
			}
		}

		/// <summary>
		/// Очищает протокол
		/// </summary>
		private void ClearReport()
		{
			// All bands are removed, so the rebuilt document is empty.
			_report.Bands.Clear();
			CreateDocumentWithLayout();
			DocLoaded = false;
		}

		#endregion

		#region Interface events

		/// <summary>
		/// Wired to the equipment and "measured by" text boxes and to the footer check box. The
		/// name box follows the check box even when no document is loaded; the footer labels are
		/// rewritten only when one is.
		/// </summary>
		private void FooterItem_Changed(object sender, EventArgs e)
		{
			measByEdit.Enabled = checkFooter.Checked;
			if (!DocLoaded)
				return;
			FieldsToFooter();
			CreateDocumentWithLayout();
		}
		/// <summary>
		/// Only the header label texts are rewritten; the header template is not reloaded.
		/// </summary>
		private void TitleEdit_TextChanged(object sender, EventArgs e)
		{
			if (!DocLoaded)
				return;
			FieldsToHeaderText();
			CreateDocumentWithLayout();
		}

		/// <summary>
		/// Reloads the header template chosen in the combo box and refills its labels.
		/// </summary>
		private void HeaderComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!DocLoaded)
				return;
			FieldsToHeader();
			CreateDocumentWithLayout();
		}

		/// <summary>
		/// Applies the chosen layout while keeping the report's header and detail bands.
		/// </summary>
		private void LayoutComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!DocLoaded)
				return;
			FieldsToLayout();
			CreateDocumentWithLayout();
		}

		private void fromFileButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only .rrep files are offered here; .xml data is opened from the command line or
			// through the last-report command.
			using (OpenFileDialog dialog = new OpenFileDialog()) {
				dialog.Title = Mess.Titles.OpenFileCapt;
				dialog.Filter = Mess.Filter.ReportFiles + "(*.rrep)|*.rrep";
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					OpenOwnFile(dialog.FileName);
				}
			}
		}
		private void pagePropertiesButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Page settings are saved only on OK; CreateDocumentWithLayout reads them back on the
			// next rebuild.
			if (_report.ShowPageSetupDialog() == DialogResult.OK)
				SavePageSettings();
		}
		private void toHTMLButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportFile(ExportTo.Html);
		}
		private void toPDFButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportFile(ExportTo.Pdf);
		}
		/// <summary>
		/// The text-file command exports RTF.
		/// </summary>
		private void toTextFileButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportFile(ExportTo.Rtf);
		}
		private void toXlsButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportFile(ExportTo.Xls);
		}
		private void toRrepButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExportFile(ExportTo.Rrep);
		}
		/// <summary>
		/// Wired to both the menu print item and the toolbar print button. For the print only,
		/// images switch to black and the page footer shows the report name; both are undone
		/// afterwards.
		/// </summary>
		private void printButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			_report.ChangeImagesToBlack();
			_report.ShowPageFooter(ConstructName());
			_report.PrintDialog();
			_report.HidePageFooter();
			_report.ChangeImagesToColor();
		}

		/// <summary>
		/// Works like printing, but the footer carries the name only when the panel's report-name
		/// check box is on; otherwise the footer is empty.
		/// </summary>
		private void btnPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
		{
			_report.ChangeImagesToBlack();
			_report.ShowPageFooter(_nameInColontitleCheckEdit.Checked ? ConstructName() : string.Empty);
			_report.ShowPreviewDialog();
			_report.HidePageFooter();
			_report.ChangeImagesToColor();
		}

		private void ExitBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Window and page settings are saved on every close, including the close that LangReset
		/// requests before a restart.
		/// </summary>
		private void AppForm_Closing(object sender, CancelEventArgs e)
		{
			SaveStartupSettings();
			SavePageSettings();
		}

		/// <summary>
		/// Sets the language menu's check marks from the stored UI culture name.
		/// </summary>
		private void AppForm_Load(object sender, EventArgs e)
		{
			ResetLangBarItems();
		}

		private void headerGroup_Leave(object sender, EventArgs e)
		{
			RadioGroup group = sender as RadioGroup;
			Settings.Instance.Fields.HeaderState = group.SelectedIndex;
		}

		private void saveFileButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// An opened .rrep is overwritten in place. Data opened from .xml goes through the Save
			// As dialog as .rrep instead.
			if (!string.IsNullOrEmpty(_filePath)) {
				FileInfo fileInfo = new FileInfo(_filePath);
				if (fileInfo.Extension == ".rrep") {
					System.Windows.Forms.Cursor currentCursor = this.Cursor;
					this.Cursor = Cursors.WaitCursor;
					_report.SaveLayout(_filePath);
					this.Cursor = currentCursor;
				} else
					ExportFile(ExportTo.Rrep);
			} else {
				MessageBox.Show("Nothing to save");
			}
		}

		private void AppForm_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; any other data shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		private void AppForm_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first of several dropped files is opened, and only an .rrep file loads.
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files.Length != 0) {
				OpenOwnFile(files[0]);
			}
		}

		#region Lang

		private void engLangButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			LangReset("en-US");
		}

		private void ruLangButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			LangReset("ru-RU");
		}

		private void defaultLangButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			LangReset("default");
		}

		/// <summary>
		/// The chosen name is stored first, so it is saved on both paths below.
		/// </summary>
		private void LangReset(string cultureName)
		{
			Settings.Instance.Startup.UiCultureName = cultureName;
			// A restart is offered only when the culture resolved from the new setting differs
			// from the running one.
			if (CultureInfo.CurrentUICulture.Name != Settings.Instance.Startup.UiCulture().Name &&
			    MessageBox.Show(this, Mess.Titles.Reload, Mess.Titles.ReloadTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				// Closing runs AppForm_Closing, which saves the settings, including the new
				// culture, before a new instance opens the same file. The path is quoted so spaces
				// survive, and an empty path passes no arguments.
				Close();
				string arguments = string.IsNullOrEmpty(_filePath) ? _filePath : "\"" + _filePath + "\"";
				Process.Start(Application.ExecutablePath, arguments);
			} else {
				// Without a restart the setting is saved for the next start, and only the check
				// marks change now.
				Settings.Save();
				ResetLangBarItems();
			}
		}

		private void ResetLangBarItems()
		{
			// Clears all three language items, then checks the one that matches the stored name;
			// an unknown name throws NotSupportedException.
			foreach (BarItemLink link in barSubItem5.ItemLinks)
				((BarButtonItem)link.Item).Down = false;
			switch (Settings.Instance.Startup.UiCultureName) {
				case "ru-RU":
					ruLangButtonItem.Down = true;
					break;
				case "en-US":
					engLangButtonItem.Down = true;
					break;
				case "default":
					defaultLangButtonItem.Down = true;
					break;
				default:
					throw new NotSupportedException("switch: " + Settings.Instance.Startup.UiCultureName);
			}
		}

		#endregion
		private void editTemplateButton_Click(object sender, EventArgs e)
		{
			// Without a selected template an error message is shown instead of the editor.
			if (layoutComboBoxEdit.SelectedIndex != -1) {
				EditForm form = new EditForm(((ImageComboBoxItem)layoutComboBoxEdit.Properties.Items[
					layoutComboBoxEdit.SelectedIndex]).Value.ToString());
				form.ShowDialog(this);
				// The list is read again because the editor may have created a new template file.
				FillLayoutList();
				//если файл был создан новый, добавим его в список и активируем
				if (layoutComboBoxEdit.Properties.Items.Contains(layoutComboBoxEdit.Properties.Items.GetItem(form.TemplatePath))) {
					FileInfo fi = new FileInfo(form.TemplatePath);
					if (fi.Exists) {
						foreach (object o in layoutComboBoxEdit.Properties.Items) {
							if (!string.IsNullOrEmpty(o.ToString()) &&
							    ((ImageComboBoxItem)o).Value.ToString() == fi.FullName) {
								layoutComboBoxEdit.SelectedIndex = layoutComboBoxEdit.Properties.Items.IndexOf(o);
								break;
							}
						}
					}
				}
				form.Dispose();
			} else
				System.Windows.Forms.MessageBox.Show(this, Mess.Titles.TemplateFileNotSelected, Mess.Titles.Attention, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region Save/load/restore page settings

		/// <summary>
		/// Copies margins and orientation from the settings into the report.
		/// </summary>
		private void LoadPageSettings()
		{
			_report.Margins = Settings.Instance.Page.Margins;
			_report.Landscape = Settings.Instance.Page.Landscape;
		}
		private void SavePageSettings()
		{
			Settings.Instance.Page.Margins = _report.Margins;
			Settings.Instance.Page.Landscape = _report.Landscape;
			Settings.Save();
		}

		/// <summary>
		/// A minimized state is never stored, so the next start never opens minimized. Width and
		/// height are stored only in the normal state, which keeps the restored size when the
		/// window closes maximized.
		/// </summary>
		private void SaveStartupSettings()
		{
			System.Windows.Forms.FormWindowState state = WindowState;
			if (state != System.Windows.Forms.FormWindowState.Minimized)
				Settings.Instance.Startup.FormState = state;
			if (state == System.Windows.Forms.FormWindowState.Normal) {
				Settings.Instance.Startup.Width = Size.Width;
				Settings.Instance.Startup.Height = Size.Height;
			}
			Settings.Save();
		}

		/// <summary>
		/// Writes the panel into the settings and saves them. The stamp is cloned so that later
		/// edits in the panel leave the stored copy alone.
		/// </summary>
		private void SaveFields()
		{
			if (layoutComboBoxEdit.SelectedIndex != -1)
				Settings.Instance.Fields.LayoutPath = ((ImageComboBoxItem)layoutComboBoxEdit.Properties.Items[
					layoutComboBoxEdit.SelectedIndex]).Value.ToString();
			Settings.Instance.Fields.HeaderState = headerComboBoxEdit.SelectedIndex;
			Settings.Instance.Fields.TemplatePathsCollection.Clear();
			foreach (string templatePath in _layoutPaths) {
				Settings.Instance.Fields.TemplatePathsCollection.Add(templatePath);
			}
			Settings.Instance.Fields.Stamp = (StampData)_stamp.Clone();
			Settings.Instance.Fields.TitleLabel = titleEdit.Text;
			Settings.Instance.Fields.EquipmentText = equipEdit.Text;
			Settings.Instance.Fields.MeasuredByText = measByEdit.Text;
			Settings.Instance.Fields.MeasuredByCheckState = checkFooter.Checked;
			Settings.Instance.Fields.ReportNameInFooter = _nameInColontitleCheckEdit.Checked;
			Settings.Save();
		}

		/// <summary>
		/// The reverse of SaveFields. A stored layout path that is not in the list selects the
		/// first layout. Each assignment fires its control's change handler, which rebuilds only
		/// while DocLoaded is true.
		/// </summary>
		private void LoadFields()
		{
			var item = layoutComboBoxEdit.Properties.Items.GetItem(Settings.Instance.Fields.LayoutPath);
			//если не нашли, то выберем первый
			layoutComboBoxEdit.SelectedIndex = item == null ? 0 : layoutComboBoxEdit.Properties.Items.IndexOf(item);
			headerComboBoxEdit.SelectedIndex = Settings.Instance.Fields.HeaderState;
			// Cloned so that DataDialog edits to _stamp do not change the settings until
			// SaveFields.
			_stamp = (StampData)Settings.Instance.Fields.Stamp.Clone();
			titleEdit.Text = Settings.Instance.Fields.TitleLabel;
			equipEdit.Text = Settings.Instance.Fields.EquipmentText;
			measByEdit.Text = Settings.Instance.Fields.MeasuredByText;
			checkFooter.Checked = Settings.Instance.Fields.MeasuredByCheckState;
			measByEdit.Enabled = checkFooter.Checked;
			_nameInColontitleCheckEdit.Checked = Options.Instance.Fields.ReportNameInFooter;
		}
		#endregion

		#region Set fields into report

		/// <summary>
		/// Выставляет введенные пользователем параметры в протокол
		/// </summary>
		private void FieldsToReport()
		{
			// Order matters: the layout comes first, FieldsToHeader then loads the header template
			// into it, and FieldsToFooter writes labels in the detail band that both steps keep.
			FieldsToLayout();
			FieldsToHeader();
			FieldsToFooter();
		}

		/// <summary>
		/// Загружает макет в протокол
		/// </summary>
		private void FieldsToLayout()
		{
			Stream stream = null;
			//выбираем, из какого источника загружать макет, если шаблоны отсутствуют, то дефолтный формат
			if (layoutComboBoxEdit.SelectedIndex < 0) {
				// With no layout selected, as after ReportToFields, the report's current layout is
				// saved to memory and loaded again.
				stream = new MemoryStream();
				_report.SaveLayout(stream);
				stream.Position = 0;
			} else {
				string path = ((ImageComboBoxItem)layoutComboBoxEdit.Properties.Items[layoutComboBoxEdit.SelectedIndex]).Value.ToString();
				// A missing template file throws before any band is removed.
				if (!File.Exists(path))
					throw new FileNotFoundException(Mess.Errors.FileNotFound_ + path, path);
				stream = File.OpenRead(path);
			}
			//Для того, чтобы заменить макет, но не потерять данные, будем их сохранять и удалять дважды, сначала удаляя и затем добавляя в соответствующем порядке.
			ReportHeaderBand header = null;
			if (_report.Bands[BandKind.ReportHeader] != null) {
				header = (ReportHeaderBand)_report.Bands[BandKind.ReportHeader];
				_report.Bands.Remove(header);
			}
			DetailBand detail = _report.Bands[BandKind.Detail] as DetailBand;
			if (detail != null)
				_report.Bands.Remove(detail);
			try {
				_report.LoadLayout(stream);
			} finally {
				// The template stream is closed even when LoadLayout throws.
				if (stream != null)
					stream.Close();
			}
			// The old detail band is put back only when the layout brings none. The layout's own
			// report header is always dropped in favour of the saved one, which FieldsToHeader may
			// replace next.
			if (_report.Bands[BandKind.Detail] == null && detail != null)
				_report.Bands.Add(detail);
			if (_report.Bands[BandKind.ReportHeader] != null)
				_report.Bands.Remove(_report.Bands[BandKind.ReportHeader]);
			if (header != null)
				_report.Bands.Add(header);
			//заполняем уже загруженный протокол с помощью старого _reportDataSet
			if (_reportDataSet.Tables["ReportInfo"] != null) {
				_report.FillUpReportInfo(_reportDataSet.Tables["ReportInfo"]);
			}
		}

		/// <summary>
		/// Загружает шаблон протокола в отчет
		/// </summary>
		private void FieldsToHeader()
		{
			// Index 0, 1 or 2 picks one of the three header files; any other index leaves the path
			// empty.
			string path = "";
			switch (headerComboBoxEdit.SelectedIndex) {
				case 0: {
						path = Path.Combine(Application.StartupPath, "Headers\\HeaderTypeZero.hdr");
						break;
					}
				case 1: {
						path = Path.Combine(Application.StartupPath, "Headers\\HeaderTypeOne.hdr");
						break;
					}
				case 2: {
						path = Path.Combine(Application.StartupPath, "Headers\\HeaderTypeTwo.hdr");
						break;
					}
			}

			// Non-Russian cultures use the English variant, so "HeaderTypeOne.hdr" becomes
			// "HeaderTypeOne.en.hdr". With an empty path, LastIndexOf returns -1 and Insert throws
			// ArgumentOutOfRangeException; under ru-RU the empty path fails in LoadHeaderTemplate
			// instead.
			if (CultureInfo.CurrentUICulture.Name != "ru-RU") {
				path = path.Insert(path.LastIndexOf('.'), ".en");
			}

			LoadHeaderTemplate(path);
			FieldsToHeaderText();
		}

		private void FieldsToHeaderText()
		{
			// Every control in the report header needs a Tag, since Tag.ToString() is called on
			// each one; controls with other tags keep their text.
			foreach (XRControl label in _report.Bands[BandKind.ReportHeader].Controls) {
				switch (label.Tag.ToString()) {
					case "TitleLabel": label.Text = titleEdit.Text;
						break;
					case "CityLabel": label.Text = _stamp.CityName;
						break;
					case "CommitLabel1": label.Text = _stamp.CommitLabel1;
						break;
					case "CommitLabel2": label.Text = _stamp.CommitLabel2;
						break;
					case "ApprovedLabel1": label.Text = _stamp.ApprovedLabel1;
						break;
					case "ApprovedLabel2": label.Text = _stamp.ApprovedLabel2;
						break;
				}
			}
			XRControl commitDateLabel = _report.Bands[BandKind.ReportHeader].Controls["_commitDateLabel"];
			if (commitDateLabel != null) {
				// MinValue means "no date" and prints a blank placeholder, which ReportToFields
				// recognizes by its "«" and maps back to MinValue. Any other date prints in the
				// long "D" format of the UI culture, which ReportToFields parses with the same
				// culture.
				if (_stamp.CommitDate == DateTime.MinValue)
					commitDateLabel.Text = "«    » ____________ 20    г.";
				else
					commitDateLabel.Text = _stamp.CommitDate.ToString("D", CultureInfo.CurrentUICulture);
			}
			XRControl approvedDateLabel = _report.Bands[BandKind.ReportHeader].Controls["_approvedDateLabel"];
			if (approvedDateLabel != null) {
				if (_stamp.ApprovedDate == DateTime.MinValue)
					approvedDateLabel.Text = "«    » ____________ 20    г.";
				else
					approvedDateLabel.Text = _stamp.ApprovedDate.ToString("D", CultureInfo.CurrentUICulture);
			}
		}

		private void FieldsToFooter()
		{
			// The equipment line is the localized prefix and the id from RfuIdText, plus ", " and
			// the extra text when one is entered. ReportToFields splits it back at the first
			// comma.
			StringBuilder text = new StringBuilder(Mess.Report.Equipment_ + RfuIdText);
			if(!string.IsNullOrEmpty(equipEdit.Text)) {
				text.Append(", ");
				text.Append(equipEdit.Text);
			}
			// Labels are found by name in the detail band; a layout without them is left
			// unchanged.
			XRLabel equipLabel = (XRLabel)_report.Bands[BandKind.Detail].Controls["EquipmentLabel"];
			if (equipLabel != null)
				equipLabel.Text = text.ToString();
			XRLabel measByLabel = (XRLabel)_report.Bands[BandKind.Detail].Controls["MeasByLabel"];
			if (measByLabel != null) {
				if (checkFooter.Checked) {
					// The name follows an underscore line and three spaces. ReportToFields finds
					// it by searching for an underscore followed by three spaces.
					measByLabel.Text = Mess.Report.MeasuredBy_ + "  _____________________   " + measByEdit.Text;
				} else {
					measByLabel.Text = string.Empty;
				}
			}
		}
		#endregion

		#region Fill fields by report's value

		/// <summary>
		/// Заполнить значения полей на панели из данных файла протокола
		/// </summary>
		private void ReportToFields()
		{
			const int stampOnly = 1, stampBoth = 2;

			int stamp = 0;
			string docHeader = "";
			string regularHeader = "";
			string mode = "";
			string dateString = "";
			string timeString = "";

			// The stamp is blanked first so values missing from this report do not carry over from
			// the previous one.
			_stamp.Blank();

			//сначала прочтем TableHeader
			if (_report.Bands[BandKind.ReportHeader] != null) {
				// The first matching tag in control order sets the header index. A CityLabel gives
				// stampOnly (1), an approval label gives stampBoth (2), and neither leaves 0.
				foreach (XRControl control in _report.Bands[BandKind.ReportHeader].Controls) {
					if (control.Tag.ToString() == "CityLabel") {
						stamp = stampOnly;
						break;
					}
					if (control.Tag.ToString() == "ApprovedLabel1" || control.Tag.ToString() == "ApprovedLabel2") {
						stamp = stampBoth;
						break;
					}
				}
				// This fires HeaderComboBox_SelectedIndexChanged, which does nothing because
				// OpenOwnFile has cleared DocLoaded.
				headerComboBoxEdit.SelectedIndex = stamp;
				XRControl CommitDate = _report.Bands[BandKind.ReportHeader].Controls["_commitDateLabel"];
				if (CommitDate != null && !string.IsNullOrEmpty(CommitDate.Text)) {
					// A text containing "«" is the blank placeholder written by
					// FieldsToHeaderText. Any other text must parse as a date in the UI culture,
					// or Convert.ToDateTime throws and the open fails.
					if (!CommitDate.Text.Contains("«"))
						_stamp.CommitDate = Convert.ToDateTime(CommitDate.Text, CultureInfo.CurrentUICulture);
					else _stamp.CommitDate = DateTime.MinValue;
				}
				XRControl ApproveDate = _report.Bands[BandKind.ReportHeader].Controls["_approvedDateLabel"];
				if (ApproveDate != null && !string.IsNullOrEmpty(ApproveDate.Text)) {
					if (!ApproveDate.Text.Contains("«"))
						_stamp.ApprovedDate = Convert.ToDateTime(ApproveDate.Text, CultureInfo.CurrentUICulture);
					else _stamp.ApprovedDate = DateTime.MinValue;
				}
				foreach (XRControl control in _report.Bands[BandKind.ReportHeader].Controls) {
					switch (control.Tag.ToString()) {
						case "TitleLabel": titleEdit.Text = control.Text;
							break;
						case "CityLabel": _stamp.CityName = control.Text;
							break;
						case "CommitLabel1": _stamp.CommitLabel1 = control.Text;
							break;
						case "CommitLabel2": _stamp.CommitLabel2 = control.Text;
							break;
						case "ApprovedLabel1": _stamp.ApprovedLabel1 = control.Text;
							break;
						case "ApprovedLabel2": _stamp.ApprovedLabel2 = control.Text;
							break;
						case "DateLabel": dateString = control.Text;
							break;
					}
				}
			}

			//теперь TableHeaderStamp
			if (_report.Bands[BandKind.GroupHeader] != null) {
				foreach (XRControl control in _report.Bands[BandKind.GroupHeader].Controls) {
					switch (control.Tag.ToString()) {
						case "DateTimeLabel": timeString = control.Text;
							break;
						case "Header": regularHeader = control.Text;
							break;
						case "DocHeader": docHeader = control.Text;
							break;
						case "ModeLabel": mode = control.Text;
							break;
					}
				}
			}

			// The detail band must exist and contain IDLabel; otherwise this throws and
			// OpenOwnFile reports the error.
			string rfuText = _report.Bands[BandKind.Detail].Controls["IDLabel"].Text;
			// When an id is present and the group header has a date-time label, its text is split
			// at the first '[': "D [T]" gives dateString "D " and timeString "[T]". A text without
			// '[' makes Substring throw.
			if (!string.IsNullOrEmpty(rfuText)) if (!string.IsNullOrEmpty(timeString)) {
					dateString = timeString.Substring(0, timeString.IndexOf("["));
					timeString = timeString.Substring(timeString.IndexOf("["));
				}

			// Two unnamed tables are built from the label texts so that FieldsToFooter can run
			// before the report's own tables are read. The second gets one row holding mode, date,
			// time, header, normative document and id in columns 0 to 5, so RfuIdText finds the id
			// in column 5.
			_reportDataSet.Tables.Clear();
			_reportDataSet.Tables.Add();
			_reportDataSet.Tables.Add();
			_reportDataSet.Tables[1].Columns.Add();
			_reportDataSet.Tables[1].Columns.Add();
			_reportDataSet.Tables[1].Columns.Add();
			_reportDataSet.Tables[1].Columns.Add();
			_reportDataSet.Tables[1].Columns.Add();
			_reportDataSet.Tables[1].Columns.Add();
			_reportDataSet.Tables[1].Rows.Add(mode, dateString, timeString, regularHeader, docHeader, rfuText);

			//теперь попробуем считать создателей протокола, а заодно выставим комбобоксы на экране
			string equipText;
			string footerText = "";

			if (_report.Bands[BandKind.Detail].Controls["EquipmentLabel"] != null)
				equipText = _report.Bands[BandKind.Detail].Controls["EquipmentLabel"].Text;
			else equipText = "";

			if (_report.Bands[BandKind.Detail].Controls["MeasByLabel"] != null)
				footerText = _report.Bands[BandKind.Detail].Controls["MeasByLabel"].Text;

			// The extra equipment text is whatever follows the first comma and its space: "ID42,
			// Rack A" gives "Rack A". No comma, or nothing after ", ", clears the box.
			int Separator = equipText.IndexOf(',');
			if (Separator == -1 || Separator + 2 >= equipText.Length)
				equipEdit.Text = "";
			else equipEdit.Text = equipText.Substring(Separator + 2);

			//теперь надо проверить, является ли протокол с подписью
			if (!string.IsNullOrEmpty(footerText)) {
				checkFooter.Checked = true;
				measByEdit.Enabled = true;
				// The name is whatever follows the first underscore plus three spaces, skipping
				// those four characters. An empty label unchecks the footer box and clears the
				// name.
				Separator = footerText.IndexOf("_" + "   ");
				if (Separator == -1 || Separator + 4 >= footerText.Length)
					measByEdit.Text = "";
				else measByEdit.Text = footerText.Substring(Separator + 4);
			} else {
				checkFooter.Checked = false;
				measByEdit.Enabled = false;
				measByEdit.Text = "";
			}
			// No layout is selected, so FieldsToLayout reuses the report's own layout instead of a
			// template.
			layoutComboBoxEdit.SelectedIndex = -1;
			layoutComboBoxEdit.Text = "";
		}
		#endregion

		private void DataButton_Click(object sender, EventArgs e)
		{
			// The dialog is given _stamp. After OK, the header labels are refilled from it and, if
			// a document is loaded, the document is rebuilt.
			using (DataDialog dialog = new DataDialog(_stamp)) {
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					if (!DocLoaded)
						return;
					FieldsToHeaderText();
					CreateDocumentWithLayout();
				}
			}
		}

		private void LoadFieldsItem_Click(object sender, NavBarLinkEventArgs e)
		{
			// DocLoaded is cleared while the fields load so the change handlers do not rebuild
			// once per field; the report is then rebuilt once and the flag restored.
			if (DocLoaded) {
				DocLoaded = false;
				LoadFields();
				FieldsToReport();
				CreateDocumentWithLayout();
				DocLoaded = true;
			} else {
				LoadFields();
			}
		}
		private void SaveFieldsItem_Click(object sender, NavBarLinkEventArgs e)
		{
			SaveFields();
		}

		/// <summary>
		/// Enables the name box from the check box, then runs the common footer handler.
		/// </summary>
		private void CheckFooter_CheckedChanged(object sender, EventArgs e)
		{
			measByEdit.Enabled = checkFooter.Checked;
			FooterItem_Changed(sender, e);
		}

		private void _toggleNavBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Shows the side panel while the check button is down and hides it otherwise.
			if (_reportFieldsBarLargeButtonItem.Down) navBarControl1.Visible = true;
			else navBarControl1.Visible = false;
		}

		/// <summary>
		/// Сбрасывает значения в полях ввода
		/// </summary>
		private void RestoreDefaults()
		{
			// Resets the settings to defaults and shows them in the panel as LoadFields does,
			// except for the report-name check box. DocLoaded stays as it is, so with a document
			// loaded each assignment may rebuild it.
			Settings.RestoreDefaults();
			var item = layoutComboBoxEdit.Properties.Items.GetItem(Options.Instance.Fields.LayoutPath);
			layoutComboBoxEdit.SelectedIndex = item == null ? 0 : layoutComboBoxEdit.Properties.Items.IndexOf(item);
			headerComboBoxEdit.SelectedIndex = Options.Instance.Fields.HeaderState;
			_stamp = (StampData) Options.Instance.Fields.Stamp.Clone();
			titleEdit.Text = Options.Instance.Fields.TitleLabel;
			equipEdit.Text = Options.Instance.Fields.EquipmentText;
			measByEdit.Text = Options.Instance.Fields.MeasuredByText;
			checkFooter.Checked = Options.Instance.Fields.MeasuredByCheckState;
			measByEdit.Enabled = checkFooter.Checked;
		}

		private void _restoreDefaultsBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			RestoreDefaults();
		}

		private void _editResultsBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The results dialog works on the Record table itself. On OK the report is refreshed
			// from it, the fields are applied again and the document is rebuilt.
			using (ResultsForm dialog = new ResultsForm(_reportDataSet.Tables["Record"])) {
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					_report.Refresh(_reportDataSet.Tables["Record"]);
					FieldsToReport();
					CreateDocumentWithLayout();
				}
			}
		}

		private void _reportInfoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// On OK, FieldsToReport reloads layout and header, and both refill the report-info
			// labels from the edited ReportInfo table.
			using (ReportInfoEditingForm dialog = new ReportInfoEditingForm(
				_reportDataSet.Tables["ReportInfo"])) {
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					FieldsToReport();
					CreateDocumentWithLayout();
				}
			}
		}

		private void _sendReportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The transfer runs on backgroundWorker1. The wait dialog is closed and disposed in
			// RunWorkerCompleted, whether or not an error occurred. A click while it runs is ignored.
			if (backgroundWorker1.IsBusy)
				return;
			_reportTransferDlg = new WaitDialogForm("", Mess.Titles.Wait);
			_reportTransferDlg.Caption = Mess.Transmission.ReportTransmission;
			backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread. The PDF export runs inside Invoke on the UI thread, and
		/// Invoke returns only when it has finished, so _exportStream is complete when
		/// TransmitReport starts.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// The form's fields and the report are read on the UI thread.
			Invoke((MethodInvoker)delegate {
				PdfExportOptions op = _report.ExportOptions.Pdf;
				op.NeverEmbeddedFonts = "";
				op.DocumentOptions.Application = Application.ProductName + " " + Application.ProductVersion;
				op.DocumentOptions.Author = measByEdit.Text;
				op.DocumentOptions.Keywords = Text;
				op.DocumentOptions.Subject = Text;
				op.DocumentOptions.Title = Mess.Titles.ReportTitle;
				_exportStream = new MemoryStream();
				_report.ExportToPdf(_exportStream, op);
			});

			// Trailing spaces are trimmed from the name that labels the message and the uploaded
			// PDF. The return value is not used, and an exception here ends the worker and reaches
			// RunWorkerCompleted as e.Error.
			TransmitReport(ConstructName().TrimEnd(' '));
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread. The stream is closed first, then the wait dialog. Errors from
			// DoWork, including those from the server calls, are shown as plain messages.
			if (_exportStream != null) _exportStream.Close();
			_reportTransferDlg.Close();
			_reportTransferDlg.Dispose();
			if (e.Error != null) {
				MessageBox.Show(e.Error.Message);
			} else MessageBox.Show(this, Mess.Transmission.Complete, Mess.Transmission.ReportTransmission, MessageBoxButtons.OK,
					MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		private void _connectionSettingsBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Shows the connection settings dialog; its result is not checked.
			using (CommunicationOptionsDialog dialog = new CommunicationOptionsDialog()) {
				dialog.ShowDialog(this);
			}
		}

		private string TransmitReport(string reportName)
		{
			// The percentage is always 10; ProgressChanged shows only the message, as the wait
			// dialog's caption.
			backgroundWorker1.ReportProgress(10,Mess.Transmission.FormattingMessage);
			// The header is built from the first ReportInfo row, whose Date, Time,
			// MeasurementMode, TableHeader, NormativeDoc and Equipment columns must exist.
			DataTable reportData = _reportDataSet.Tables["ReportInfo"];
			StringBuilder message = new StringBuilder(
				_communicator.ReglamentHeader(
					App.ReportCreationTime(reportData.Rows[0]["Date"].ToString(), reportData.Rows[0]["Time"].ToString()),
					reportName,
					reportData.Rows[0]["MeasurementMode"].ToString(),
					reportData.Rows[0]["TableHeader"].ToString(),
					reportData.Rows[0]["NormativeDoc"].ToString(),
					reportData.Rows[0]["Equipment"].ToString()));

			// First pass: pictures are grouped by NormOrImageNumber. A type 1 row marks its number
			// as referenced, and a type 6 row adds its image file, made absolute with
			// Path.GetFullPath, to that number's paths. Either kind of row may come first.
			DataTable recordData = _reportDataSet.Tables["Record"];
			Dictionary<int, PicturesPathList> picturePaths = new Dictionary<int, PicturesPathList>();
			for (int i = 0, count = recordData.Rows.Count; i < count; i++) {
				int type = Convert.ToInt32(recordData.Rows[i]["Type"].ToString(), CultureInfo.InvariantCulture);
				if (type == 1) {
					int id = Convert.ToInt32(recordData.Rows[i]["NormOrImageNumber"].ToString(), CultureInfo.InvariantCulture);
					if (!picturePaths.ContainsKey(id))
						picturePaths.Add(id, new PicturesPathList(true));
					else picturePaths[id].Referenced = true;
				}
				if (type == 6) {
					int id = Convert.ToInt32(recordData.Rows[i]["NormOrImageNumber"].ToString(), CultureInfo.InvariantCulture);
					if (!picturePaths.ContainsKey(id))
						picturePaths.Add(id, new PicturesPathList());
					picturePaths[id].Paths.Add(Path.GetFullPath(recordData.Rows[i]["ResultA"].ToString()));
				}
			}

			// Second pass: each row adds at most one record to the message, with the row index as
			// the record index.
			List<int> printedPictures = new List<int>();
			for (int i = 0, subrecord = 0, count = recordData.Rows.Count; i < count; i++) {
				int type = Convert.ToInt32(recordData.Rows[i]["Type"].ToString(), CultureInfo.InvariantCulture);
				if (type == 6) {
					int pictureNumber = Convert.ToInt32(recordData.Rows[i]["NormOrImageNumber"].ToString(), CultureInfo.InvariantCulture);
					// Type 6 rows never read ID. A picture whose number no type 1 row references
					// is sent as its own picture record, with an id chosen by the image file name,
					// or 0 for a name not listed. Referenced pictures add nothing here.
					if (!picturePaths[pictureNumber].Referenced) {
						int pictureId = 0;
						switch (Path.GetFileName(recordData.Rows[i]["ResultA"].ToString())) {
							case "Front.png":
								pictureId = 7000;
								break;
							case "Side.png":
							case "Side0db.png":
								pictureId = 7001;
								break;
							case "Fidelity.png":
								pictureId = 7003;
								break;
							case "Adaf.png":
								pictureId = 7004;
								break;
							case "Thd.png":
								pictureId = 7005;
								break;
							case "Aresp.png":
								pictureId = 7006;
								break;
							case "Gdresp.png":
								pictureId = 7007;
								break;
						}
						message.Append(ReportingCommunicator.PictureRecord(i, pictureId, "", 0));
					}
					continue;
				}
				int id = Convert.ToInt32(recordData.Rows[i]["ID"].ToString(), CultureInfo.InvariantCulture);
				switch (type) {
					case 1:
						int pictureNumber = Convert.ToInt32(recordData.Rows[i]["NormOrImageNumber"].ToString(), CultureInfo.InvariantCulture);
						string first = "0";
						// The first type 1 row for a picture number is flagged "1", and later rows
						// for the same number "0".
						if (!printedPictures.Contains(pictureNumber)) {
							printedPictures.Add(pictureNumber);
							first = "1";
						}
						message.Append(
							ReportingCommunicator.PictureRecord(i, id, first, Convert.ToInt32(recordData.Rows[i]["StatusA"].ToString(), CultureInfo.InvariantCulture))
							);
						break;
					case 0:
						message.Append(
							ReportingCommunicator.StringRecord(i, id, recordData.Rows[i]["NormOrImageNumber"].ToString(), 
							recordData.Rows[i]["ResultA"].ToString(), Convert.ToInt32(recordData.Rows[i]["StatusA"].ToString(), CultureInfo.InvariantCulture))
						);
						break;
					// Type 3 opens a composite record and resets subrecord. Types 4 and 5 count up
					// within it and append the count to the id as text, so id 12 with the third
					// subrecord gives "123".
					case 4:
						subrecord++;
						message.Append(ReportingCommunicator.StringRecord(i, id.ToString(CultureInfo.InvariantCulture) + subrecord.ToString(CultureInfo.InvariantCulture), 
								recordData.Rows[i]["NormOrImageNumber"].ToString(),
								recordData.Rows[i]["ResultA"].ToString(),
								Convert.ToInt32(recordData.Rows[i]["StatusA"].ToString(), CultureInfo.InvariantCulture)
							));
						break;
					// Type 2 also carries a second result and status, column B; type 5 is its
					// subrecord form. Any other type adds nothing to the message.
					case 2:
						message.Append(
							ReportingCommunicator.StereoRecord(i, id, recordData.Rows[i]["NormOrImageNumber"].ToString(),
							recordData.Rows[i]["ResultA"].ToString(), Convert.ToInt32(recordData.Rows[i]["StatusA"].ToString()),
							recordData.Rows[i]["ResultB"].ToString(), Convert.ToInt32(recordData.Rows[i]["StatusB"].ToString(), CultureInfo.InvariantCulture))
						);
						break;
					case 5:
						subrecord++;
						message.Append(ReportingCommunicator.StereoRecord(i, id.ToString(CultureInfo.InvariantCulture) + subrecord.ToString(CultureInfo.InvariantCulture),
								recordData.Rows[i]["NormOrImageNumber"].ToString(),
								recordData.Rows[i]["ResultA"].ToString(),
								Convert.ToInt32(recordData.Rows[i]["StatusA"].ToString()),
								recordData.Rows[i]["ResultB"].ToString(),
								Convert.ToInt32(recordData.Rows[i]["StatusB"].ToString(), CultureInfo.InvariantCulture)));
						break;
					case 3:
						message.Append(ReportingCommunicator.CompositeRecordHeader(i, id));
						subrecord = 0;
						break;
				}
			}

			backgroundWorker1.ReportProgress(10, Mess.Transmission.SendingMessage);
			// The reply is split on commas into one id per picture below.
			string pictureIds = _communicator.SendMeasMessage(message.ToString());

			backgroundWorker1.ReportProgress(10, Mess.Transmission.ImagesUploading);
			// Pictures match reply ids by position: picture number i + 1 gets ids[i]. Numbers must
			// therefore run from 1 to the count without gaps, or the lookup throws
			// KeyNotFoundException. Fewer ids than pictures throws before any upload.
			if (picturePaths.Count != 0) {
				string[] ids = pictureIds.Split(',');
				if (picturePaths.Count > ids.Length)
					throw new ArgumentOutOfRangeException("imageRows.Count > pictureIds.Length");
				for (int i = 0, count = picturePaths.Count; i < count; i++) {
					PicturesPathList paths = picturePaths[i + 1];
					for (int j = 0, count2 = paths.Paths.Count; j < count2; j++) {
						// Each upload returns a value that replaces pictureIds. The last one, or
						// the reply itself when there are no pictures, is passed to UploadPdf.
						pictureIds = _communicator.UploadPicture(ids[i], paths.Paths[j]);
					}
				}

			}
			backgroundWorker1.ReportProgress(10, Mess.Transmission.PdfUploading);
			// The PDF is sent from _exportStream under the report name in the "..\Report" folder.
			return _communicator.UploadPdf(pictureIds, Path.Combine("..\\Report", reportName + ".pdf"), _exportStream);
		}

		/// <summary>
		/// One entry per picture number in TransmitReport. Referenced is set when a type 1 row
		/// names the number, and Paths holds the image files of its type 6 rows.
		/// </summary>
		private class PicturesPathList
		{
			#region Properties
			public bool Referenced { get; set; }
			public Collection<string> Paths { get; private set; }
			#endregion
			#region Constructors
			/// <summary>
			/// Chains to the parameterless constructor so Paths is always created.
			/// </summary>
			public PicturesPathList(bool referenced):this()
			{
				Referenced = referenced;
			}
			public PicturesPathList()
			{
				Paths = new Collection<string>();
			}
			#endregion
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Only the message in UserState is shown; the percentage is ignored.
			if (e.UserState != null) _reportTransferDlg.Caption = e.UserState.ToString();
		}

		/// <summary>
		/// Formats handled by ExportFile; each value picks the dialog filter and the export call.
		/// </summary>
		private enum ExportTo
		{
			Pdf,
			Html,
			Xls,
			Rtf,
			Rrep
		}

		private void _lastReportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The last report is read from "..\Report\Report.xml", relative to the current
			// directory; if the file is missing a warning is shown instead.
			if (File.Exists("..\\Report\\Report.xml")) {
				DocLoaded = false;
				openLargeButtonItem.Enabled = false;
				// Document commands, the open command and the side panel stay off until the worker
				// completes.
				NavBarControlsState = false;
				// Builds the report from the last data file on a worker, which hands the work on
				// the form to the UI thread. Controls that could change the report stay disabled
				// until it completes, and document actions stay disabled if it fails.
				BackgroundWorker reportConstructor = new BackgroundWorker();
				reportConstructor.DoWork +=
					delegate { Invoke((MethodInvoker)delegate {
						// On the UI thread, the old report is disposed and the data tables are
						// cleared so CreateTable starts from an empty dataset. A new report is
						// bound to the viewer, then the steps match opening an .xml file in the
						// constructor.
						if (_report != null) {
							_report.Dispose();
							_reportDataSet.Tables.Clear();
						}
						_report = new BratavexReport();
						_reportPrintControl.PrintingSystem = _report.PrintingSystem;
						_filePath = "..\\Report\\Report.xml";
						CreateTable(_filePath);
						LoadFields();
						FieldsToReport();
						CreateDocumentWithLayout();
					}); };
				reportConstructor.RunWorkerCompleted +=
					delegate(object s, RunWorkerCompletedEventArgs ev) {
						// An exception thrown inside Invoke ends the worker and arrives here as
						// ev.Error, and GetBaseException gives its innermost message. Document
						// commands are turned on only on success.
						if (ev.Error != null)
							MessageBox.Show(this, Mess.Errors.ErrorOpeningFile + Environment.NewLine + ev.Error.GetBaseException().Message, Mess.Titles.ErrorOpeningFile,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						DocLoaded = ev.Error == null;
						openLargeButtonItem.Enabled = true;
						NavBarControlsState = true;
					}; 
				reportConstructor.RunWorkerAsync();
				reportConstructor.Dispose();
			} else
				MessageBox.Show(this, "Невозможно отобразить последний протокол",
				                "Протокол не найден", MessageBoxButtons.OK, MessageBoxIcon.Warning,
				                MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Turns the side panel's editable controls on or off together; the getter reads
		/// titleEdit.Enabled.
		/// </summary>
		private bool NavBarControlsState
		{
			get
			{
				return titleEdit.Enabled;
			}
			set
			{
				titleEdit.Enabled = value;
				headerComboBoxEdit.Enabled = value;
				dataButton.Enabled = value;
				equipEdit.Enabled = value;
				// Enabling turns measByEdit on whatever checkFooter says, until the next footer
				// change sets it from the check box again.
				measByEdit.Enabled = value;
				layoutComboBoxEdit.Enabled = value;
				editTemplateButton.Enabled = value;
				_saveFieldsItem.Enabled = value;
				_loadFieldsItem.Enabled = value;
				_restoreDefaultsBarItem.Enabled = value;
			}
		}
	}
}
