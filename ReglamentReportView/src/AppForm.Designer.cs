namespace ReglamentReportView
{
	partial class AppForm
	{

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarSubItem barSubItem3;
		private DevExpress.XtraBars.BarSubItem barSubItem4;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.Bar bar3;
		private DevExpress.XtraPrinting.Control.PrintControl _reportPrintControl;
		private System.Windows.Forms.Splitter splitter1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
		private DevExpress.XtraBars.BarButtonItem pagePropertiesButtonItem;
		private DevExpress.XtraBars.BarButtonItem printButtonItem;
		private DevExpress.XtraBars.BarButtonItem toPDFButtonItem;
		private DevExpress.XtraBars.BarButtonItem toTextFileButtonItem;
		private DevExpress.XtraBars.BarButtonItem helpContentsButtonItem;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraEditors.CheckEdit checkFooter;
		private DevExpress.XtraNavBar.NavBarGroup headerControlsGroup;
		private DevExpress.XtraNavBar.NavBarGroup footerControlsGroup;
		private DevExpress.XtraBars.BarButtonItem toXlsButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem btnPrint;
		private DevExpress.XtraBars.BarLargeButtonItem btnExportToXls;
		private DevExpress.XtraBars.BarLargeButtonItem btnExportToPdf;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarSubItem barSubItem5;
		private DevExpress.XtraBars.BarButtonItem defaultLangButtonItem;
		private DevExpress.XtraBars.BarButtonItem engLangButtonItem;
		private DevExpress.XtraBars.BarButtonItem ruLangButtonItem;
		private DevExpress.XtraEditors.SimpleButton editTemplateButton;
		private DevExpress.XtraEditors.TextEdit measByEdit;
		private DevExpress.XtraEditors.TextEdit equipEdit;
		private DevExpress.XtraEditors.MemoEdit titleEdit;
		private System.Windows.Forms.Label titleLabel;
		private DevExpress.XtraBars.BarLargeButtonItem btnPrintPreview;
		private DevExpress.XtraBars.BarButtonItem toRrepButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem saveLargeButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem openLargeButtonItem;
		private DevExpress.XtraEditors.ImageComboBoxEdit layoutComboBoxEdit;
		private DevExpress.XtraEditors.ImageComboBoxEdit headerComboBoxEdit;
		private System.Windows.Forms.Label stampLabel;
		private DevExpress.XtraEditors.SimpleButton dataButton;
		private DevExpress.XtraNavBar.NavBarGroup _saveNavGroup;
		private DevExpress.XtraNavBar.NavBarItem _saveFieldsItem;
		private DevExpress.XtraNavBar.NavBarItem _loadFieldsItem;
		private DevExpress.XtraBars.BarSubItem saveAsSubItem;
		private DevExpress.XtraBars.BarLargeButtonItem _reportFieldsBarLargeButtonItem;
		private DevExpress.XtraNavBar.NavBarItem _restoreDefaultsBarItem;
		private System.Windows.Forms.Label _equipLabel;
		private DevExpress.XtraBars.BarLargeButtonItem _editResultsBarLargeButtonItem;
		private DevExpress.XtraBars.BarButtonItem _reportInfoBarButtonItem;
		private System.Data.DataSet _reportDataSet;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private DevExpress.XtraBars.BarLargeButtonItem _connectionSettingsBarLargeButtonItem;
		private DevExpress.XtraBars.BarButtonItem _lastReportBarButtonItem;
		private DevExpress.XtraEditors.CheckEdit _nameInColontitleCheckEdit;
		private DevExpress.XtraBars.BarLargeButtonItem _sendReportBarLargeButtonItem;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				if (_report != null) {
					_report.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppForm));
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.headerControlsGroup = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.stampLabel = new System.Windows.Forms.Label();
			this.dataButton = new DevExpress.XtraEditors.SimpleButton();
			this.headerComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.titleEdit = new DevExpress.XtraEditors.MemoEdit();
			this.titleLabel = new System.Windows.Forms.Label();
			this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.layoutComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.editTemplateButton = new DevExpress.XtraEditors.SimpleButton();
			this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this._nameInColontitleCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this._equipLabel = new System.Windows.Forms.Label();
			this.equipEdit = new DevExpress.XtraEditors.TextEdit();
			this.measByEdit = new DevExpress.XtraEditors.TextEdit();
			this.checkFooter = new DevExpress.XtraEditors.CheckEdit();
			this.footerControlsGroup = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
			this._saveNavGroup = new DevExpress.XtraNavBar.NavBarGroup();
			this._saveFieldsItem = new DevExpress.XtraNavBar.NavBarItem();
			this._loadFieldsItem = new DevExpress.XtraNavBar.NavBarItem();
			this._restoreDefaultsBarItem = new DevExpress.XtraNavBar.NavBarItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.openLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.saveLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.saveAsSubItem = new DevExpress.XtraBars.BarSubItem();
			this.toRrepButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.toPDFButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.toXlsButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.toTextFileButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._editResultsBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.pagePropertiesButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.btnPrintPreview = new DevExpress.XtraBars.BarLargeButtonItem();
			this.printButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._connectionSettingsBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
			this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
			this.defaultLangButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.engLangButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.ruLangButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._reportFieldsBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
			this.helpContentsButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.btnPrint = new DevExpress.XtraBars.BarLargeButtonItem();
			this.btnExportToPdf = new DevExpress.XtraBars.BarLargeButtonItem();
			this.btnExportToXls = new DevExpress.XtraBars.BarLargeButtonItem();
			this._lastReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._sendReportBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.bar3 = new DevExpress.XtraBars.Bar();
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this._reportInfoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._reportPrintControl = new DevExpress.XtraPrinting.Control.PrintControl();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this._reportDataSet = new System.Data.DataSet();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
			this.navBarControl1.SuspendLayout();
			this.navBarGroupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleEdit.Properties)).BeginInit();
			this.navBarGroupControlContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutComboBoxEdit.Properties)).BeginInit();
			this.navBarGroupControlContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nameInColontitleCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.equipEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.measByEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkFooter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._reportDataSet)).BeginInit();
			this.SuspendLayout();
			//
			//navBarControl1
			//
			this.navBarControl1.ActiveGroup = this.headerControlsGroup;
			this.navBarControl1.ContentButtonHint = null;
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
			resources.ApplyResources(this.navBarControl1, "navBarControl1");
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
			this.headerControlsGroup,
			this.footerControlsGroup,
			this.navBarGroup2,
			this._saveNavGroup});
			this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
			this._saveFieldsItem,
			this._loadFieldsItem,
			this._restoreDefaultsBarItem});
			this.navBarControl1.LookAndFeel.SkinName = "Money Twins";
			this.navBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.navBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
			this.navBarControl1.StoreDefaultPaintStyleName = true;
			//
			//headerControlsGroup
			//
			this.headerControlsGroup.ControlContainer = this.navBarGroupControlContainer1;
			this.headerControlsGroup.Expanded = true;
			this.headerControlsGroup.GroupClientHeight = 204;
			this.headerControlsGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.headerControlsGroup.Name = "headerControlsGroup";
			resources.ApplyResources(this.headerControlsGroup, "headerControlsGroup");
			//
			//navBarGroupControlContainer1
			//
			this.navBarGroupControlContainer1.Controls.Add(this.stampLabel);
			this.navBarGroupControlContainer1.Controls.Add(this.dataButton);
			this.navBarGroupControlContainer1.Controls.Add(this.headerComboBoxEdit);
			this.navBarGroupControlContainer1.Controls.Add(this.titleEdit);
			this.navBarGroupControlContainer1.Controls.Add(this.titleLabel);
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
			//
			//stampLabel
			//
			this.stampLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stampLabel, "stampLabel");
			this.stampLabel.Name = "stampLabel";
			//
			//dataButton
			//
			resources.ApplyResources(this.dataButton, "dataButton");
			this.dataButton.Name = "dataButton";
			this.dataButton.Click += new System.EventHandler(this.DataButton_Click);
			//
			//headerComboBoxEdit
			//
			resources.ApplyResources(this.headerComboBoxEdit, "headerComboBoxEdit");
			this.headerComboBoxEdit.Name = "headerComboBoxEdit";
			this.headerComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("headerComboBoxEdit.Properties.Buttons")))});
			this.headerComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("headerComboBoxEdit.Properties.Items"), resources.GetObject("headerComboBoxEdit.Properties.Items1"), (int)(resources.GetObject("headerComboBoxEdit.Properties.Items2"))),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("headerComboBoxEdit.Properties.Items3"), resources.GetObject("headerComboBoxEdit.Properties.Items4"), (int)(resources.GetObject("headerComboBoxEdit.Properties.Items5"))),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("headerComboBoxEdit.Properties.Items6"), resources.GetObject("headerComboBoxEdit.Properties.Items7"), (int)(resources.GetObject("headerComboBoxEdit.Properties.Items8")))});
			this.headerComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.HeaderComboBox_SelectedIndexChanged);
			this.headerComboBoxEdit.EditValueChanged += new System.EventHandler(this.HeaderComboBox_SelectedIndexChanged);
			//
			//titleEdit
			//
			resources.ApplyResources(this.titleEdit, "titleEdit");
			this.titleEdit.Name = "titleEdit";
			this.titleEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.titleEdit.EditValueChanged += new System.EventHandler(this.TitleEdit_TextChanged);
			this.titleEdit.TextChanged += new System.EventHandler(this.TitleEdit_TextChanged);
			//
			//titleLabel
			//
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.titleLabel, "titleLabel");
			this.titleLabel.Name = "titleLabel";
			//
			//navBarGroupControlContainer2
			//
			this.navBarGroupControlContainer2.Controls.Add(this.layoutComboBoxEdit);
			this.navBarGroupControlContainer2.Controls.Add(this.editTemplateButton);
			this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
			resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
			//
			//layoutComboBoxEdit
			//
			resources.ApplyResources(this.layoutComboBoxEdit, "layoutComboBoxEdit");
			this.layoutComboBoxEdit.Name = "layoutComboBoxEdit";
			this.layoutComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layoutComboBoxEdit.Properties.Buttons")))});
			this.layoutComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.LayoutComboBox_SelectedIndexChanged);
			//
			//editTemplateButton
			//
			resources.ApplyResources(this.editTemplateButton, "editTemplateButton");
			this.editTemplateButton.Name = "editTemplateButton";
			this.editTemplateButton.Click += new System.EventHandler(this.editTemplateButton_Click);
			//
			//navBarGroupControlContainer3
			//
			this.navBarGroupControlContainer3.Controls.Add(this._nameInColontitleCheckEdit);
			this.navBarGroupControlContainer3.Controls.Add(this._equipLabel);
			this.navBarGroupControlContainer3.Controls.Add(this.equipEdit);
			this.navBarGroupControlContainer3.Controls.Add(this.measByEdit);
			this.navBarGroupControlContainer3.Controls.Add(this.checkFooter);
			this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
			resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
			//
			//_nameInColontitleCheckEdit
			//
			resources.ApplyResources(this._nameInColontitleCheckEdit, "_nameInColontitleCheckEdit");
			this._nameInColontitleCheckEdit.Name = "_nameInColontitleCheckEdit";
			this._nameInColontitleCheckEdit.Properties.Caption = resources.GetString("_nameInColontitleCheckEdit.Properties.Caption");
			//
			//_equipLabel
			//
			this._equipLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this._equipLabel, "_equipLabel");
			this._equipLabel.Name = "_equipLabel";
			//
			//equipEdit
			//
			resources.ApplyResources(this.equipEdit, "equipEdit");
			this.equipEdit.Name = "equipEdit";
			this.equipEdit.TextChanged += new System.EventHandler(this.FooterItem_Changed);
			//
			//measByEdit
			//
			resources.ApplyResources(this.measByEdit, "measByEdit");
			this.measByEdit.Name = "measByEdit";
			this.measByEdit.TextChanged += new System.EventHandler(this.FooterItem_Changed);
			//
			//checkFooter
			//
			resources.ApplyResources(this.checkFooter, "checkFooter");
			this.checkFooter.Name = "checkFooter";
			this.checkFooter.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("checkFooter.Properties.Appearance.BackColor")));
			this.checkFooter.Properties.Appearance.Options.UseBackColor = true;
			this.checkFooter.Properties.Caption = resources.GetString("checkFooter.Properties.Caption");
			this.checkFooter.CheckedChanged += new System.EventHandler(this.FooterItem_Changed);
			//
			//footerControlsGroup
			//
			this.footerControlsGroup.ControlContainer = this.navBarGroupControlContainer3;
			this.footerControlsGroup.Expanded = true;
			this.footerControlsGroup.GroupClientHeight = 164;
			this.footerControlsGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.footerControlsGroup.Name = "footerControlsGroup";
			resources.ApplyResources(this.footerControlsGroup, "footerControlsGroup");
			//
			//navBarGroup2
			//
			this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
			this.navBarGroup2.Expanded = true;
			this.navBarGroup2.GroupClientHeight = 81;
			this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup2.Name = "navBarGroup2";
			resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
			//
			//_saveNavGroup
			//
			this._saveNavGroup.Expanded = true;
			this._saveNavGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
			this._saveNavGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
			new DevExpress.XtraNavBar.NavBarItemLink(this._saveFieldsItem),
			new DevExpress.XtraNavBar.NavBarItemLink(this._loadFieldsItem),
			new DevExpress.XtraNavBar.NavBarItemLink(this._restoreDefaultsBarItem)});
			this._saveNavGroup.Name = "_saveNavGroup";
			resources.ApplyResources(this._saveNavGroup, "_saveNavGroup");
			//
			//_saveFieldsItem
			//
			this._saveFieldsItem.Name = "_saveFieldsItem";
			resources.ApplyResources(this._saveFieldsItem, "_saveFieldsItem");
			this._saveFieldsItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.SaveFieldsItem_Click);
			//
			//_loadFieldsItem
			//
			this._loadFieldsItem.Name = "_loadFieldsItem";
			resources.ApplyResources(this._loadFieldsItem, "_loadFieldsItem");
			this._loadFieldsItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.LoadFieldsItem_Click);
			//
			//_restoreDefaultsBarItem
			//
			this._restoreDefaultsBarItem.Name = "_restoreDefaultsBarItem";
			resources.ApplyResources(this._restoreDefaultsBarItem, "_restoreDefaultsBarItem");
			this._restoreDefaultsBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._restoreDefaultsBarItem_LinkClicked);
			//
			//barManager1
			//
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar1,
			this.bar2,
			this.bar3});
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Images = this.imageList1;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barSubItem1,
			this.barSubItem3,
			this.barSubItem4,
			this.btnPrint,
			this.btnExportToPdf,
			this.pagePropertiesButtonItem,
			this.printButtonItem,
			this.toPDFButtonItem,
			this.toTextFileButtonItem,
			this.helpContentsButtonItem,
			this.btnExportToXls,
			this.toXlsButtonItem,
			this.barButtonItem2,
			this.barSubItem5,
			this.defaultLangButtonItem,
			this.engLangButtonItem,
			this.ruLangButtonItem,
			this.btnPrintPreview,
			this.saveAsSubItem,
			this.toRrepButtonItem,
			this.saveLargeButtonItem,
			this.openLargeButtonItem,
			this._reportFieldsBarLargeButtonItem,
			this._editResultsBarLargeButtonItem,
			this._reportInfoBarButtonItem,
			this._connectionSettingsBarLargeButtonItem,
			this._lastReportBarButtonItem,
			this._sendReportBarLargeButtonItem});
			this.barManager1.LargeImages = this.imageList1;
			this.barManager1.MainMenu = this.bar1;
			this.barManager1.MaxItemId = 51;
			this.barManager1.ShowFullMenus = true;
			this.barManager1.StatusBar = this.bar3;
			//
			//bar1
			//
			this.bar1.BarName = "Custom 1";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.MultiLine = true;
			this.bar1.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar1, "bar1");
			//
			//barSubItem1
			//
			resources.ApplyResources(this.barSubItem1, "barSubItem1");
			this.barSubItem1.Id = 0;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.openLargeButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.saveLargeButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.saveAsSubItem),
			new DevExpress.XtraBars.LinkPersistInfo(this._editResultsBarLargeButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.pagePropertiesButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview),
			new DevExpress.XtraBars.LinkPersistInfo(this.printButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this._connectionSettingsBarLargeButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true)});
			this.barSubItem1.Name = "barSubItem1";
			this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			//
			//openLargeButtonItem
			//
			resources.ApplyResources(this.openLargeButtonItem, "openLargeButtonItem");
			this.openLargeButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("openLargeButtonItem.Glyph")));
			this.openLargeButtonItem.Id = 40;
			this.openLargeButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
			this.openLargeButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("openLargeButtonItem.LargeGlyph")));
			this.openLargeButtonItem.Name = "openLargeButtonItem";
			this.openLargeButtonItem.ShowCaptionOnBar = false;
			this.openLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fromFileButtonItem_ItemClick);
			//
			//saveLargeButtonItem
			//
			resources.ApplyResources(this.saveLargeButtonItem, "saveLargeButtonItem");
			this.saveLargeButtonItem.Enabled = false;
			this.saveLargeButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("saveLargeButtonItem.Glyph")));
			this.saveLargeButtonItem.Id = 38;
			this.saveLargeButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.saveLargeButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("saveLargeButtonItem.LargeGlyph")));
			this.saveLargeButtonItem.Name = "saveLargeButtonItem";
			this.saveLargeButtonItem.ShowCaptionOnBar = false;
			this.saveLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveFileButtonItem_ItemClick);
			//
			//saveAsSubItem
			//
			resources.ApplyResources(this.saveAsSubItem, "saveAsSubItem");
			this.saveAsSubItem.Id = 36;
			this.saveAsSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.toRrepButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.toPDFButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.toXlsButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.toTextFileButtonItem)});
			this.saveAsSubItem.Name = "saveAsSubItem";
			//
			//toRrepButtonItem
			//
			resources.ApplyResources(this.toRrepButtonItem, "toRrepButtonItem");
			this.toRrepButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("toRrepButtonItem.Glyph")));
			this.toRrepButtonItem.Id = 37;
			this.toRrepButtonItem.Name = "toRrepButtonItem";
			this.toRrepButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toRrepButtonItem_ItemClick);
			//
			//toPDFButtonItem
			//
			resources.ApplyResources(this.toPDFButtonItem, "toPDFButtonItem");
			this.toPDFButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("toPDFButtonItem.Glyph")));
			this.toPDFButtonItem.Id = 16;
			this.toPDFButtonItem.Name = "toPDFButtonItem";
			this.toPDFButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toPDFButtonItem_ItemClick);
			//
			//toXlsButtonItem
			//
			resources.ApplyResources(this.toXlsButtonItem, "toXlsButtonItem");
			this.toXlsButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("toXlsButtonItem.Glyph")));
			this.toXlsButtonItem.Id = 21;
			this.toXlsButtonItem.Name = "toXlsButtonItem";
			this.toXlsButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toXlsButtonItem_ItemClick);
			//
			//toTextFileButtonItem
			//
			resources.ApplyResources(this.toTextFileButtonItem, "toTextFileButtonItem");
			this.toTextFileButtonItem.Id = 17;
			this.toTextFileButtonItem.Name = "toTextFileButtonItem";
			this.toTextFileButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toTextFileButtonItem_ItemClick);
			//
			//_editResultsBarLargeButtonItem
			//
			resources.ApplyResources(this._editResultsBarLargeButtonItem, "_editResultsBarLargeButtonItem");
			this._editResultsBarLargeButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this._editResultsBarLargeButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("_editResultsBarLargeButtonItem.Glyph")));
			this._editResultsBarLargeButtonItem.Id = 45;
			this._editResultsBarLargeButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_editResultsBarLargeButtonItem.LargeGlyph")));
			this._editResultsBarLargeButtonItem.Name = "_editResultsBarLargeButtonItem";
			this._editResultsBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._editResultsBarLargeButtonItem_ItemClick);
			//
			//pagePropertiesButtonItem
			//
			resources.ApplyResources(this.pagePropertiesButtonItem, "pagePropertiesButtonItem");
			this.pagePropertiesButtonItem.Id = 13;
			this.pagePropertiesButtonItem.Name = "pagePropertiesButtonItem";
			this.pagePropertiesButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.pagePropertiesButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pagePropertiesButtonItem_ItemClick);
			//
			//btnPrintPreview
			//
			resources.ApplyResources(this.btnPrintPreview, "btnPrintPreview");
			this.btnPrintPreview.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.btnPrintPreview.Glyph = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.Glyph")));
			this.btnPrintPreview.Id = 32;
			this.btnPrintPreview.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.LargeGlyph")));
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.ShowCaptionOnBar = false;
			this.btnPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPreview_ItemClick);
			//
			//printButtonItem
			//
			resources.ApplyResources(this.printButtonItem, "printButtonItem");
			this.printButtonItem.Enabled = false;
			this.printButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("printButtonItem.Glyph")));
			this.printButtonItem.Id = 14;
			this.printButtonItem.Name = "printButtonItem";
			this.printButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printButtonItem_ItemClick);
			//
			//_connectionSettingsBarLargeButtonItem
			//
			resources.ApplyResources(this._connectionSettingsBarLargeButtonItem, "_connectionSettingsBarLargeButtonItem");
			this._connectionSettingsBarLargeButtonItem.Id = 48;
			this._connectionSettingsBarLargeButtonItem.Name = "_connectionSettingsBarLargeButtonItem";
			this._connectionSettingsBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._connectionSettingsBarLargeButtonItem_ItemClick);
			//
			//barButtonItem2
			//
			resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
			this.barButtonItem2.Id = 25;
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExitBarButtonItem_ItemClick);
			//
			//barSubItem3
			//
			resources.ApplyResources(this.barSubItem3, "barSubItem3");
			this.barSubItem3.Id = 2;
			this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5),
			new DevExpress.XtraBars.LinkPersistInfo(this._reportFieldsBarLargeButtonItem)});
			this.barSubItem3.Name = "barSubItem3";
			//
			//barSubItem5
			//
			resources.ApplyResources(this.barSubItem5, "barSubItem5");
			this.barSubItem5.Id = 28;
			this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.defaultLangButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.engLangButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.ruLangButtonItem)});
			this.barSubItem5.Name = "barSubItem5";
			//
			//defaultLangButtonItem
			//
			this.defaultLangButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.defaultLangButtonItem, "defaultLangButtonItem");
			this.defaultLangButtonItem.Id = 29;
			this.defaultLangButtonItem.Name = "defaultLangButtonItem";
			this.defaultLangButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.defaultLangButtonItem_ItemClick);
			//
			//engLangButtonItem
			//
			this.engLangButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.engLangButtonItem, "engLangButtonItem");
			this.engLangButtonItem.Id = 30;
			this.engLangButtonItem.Name = "engLangButtonItem";
			this.engLangButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.engLangButtonItem_ItemClick);
			//
			//ruLangButtonItem
			//
			this.ruLangButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.ruLangButtonItem, "ruLangButtonItem");
			this.ruLangButtonItem.Id = 31;
			this.ruLangButtonItem.Name = "ruLangButtonItem";
			this.ruLangButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ruLangButtonItem_ItemClick);
			//
			//_reportFieldsBarLargeButtonItem
			//
			this._reportFieldsBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this._reportFieldsBarLargeButtonItem, "_reportFieldsBarLargeButtonItem");
			this._reportFieldsBarLargeButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this._reportFieldsBarLargeButtonItem.Down = true;
			this._reportFieldsBarLargeButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("_reportFieldsBarLargeButtonItem.Glyph")));
			this._reportFieldsBarLargeButtonItem.Id = 41;
			this._reportFieldsBarLargeButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("_reportFieldsBarLargeButtonItem.LargeGlyph")));
			this._reportFieldsBarLargeButtonItem.Name = "_reportFieldsBarLargeButtonItem";
			this._reportFieldsBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._toggleNavBarLargeButtonItem_ItemClick);
			//
			//barSubItem4
			//
			resources.ApplyResources(this.barSubItem4, "barSubItem4");
			this.barSubItem4.Id = 3;
			this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.helpContentsButtonItem)});
			this.barSubItem4.Name = "barSubItem4";
			//
			//helpContentsButtonItem
			//
			resources.ApplyResources(this.helpContentsButtonItem, "helpContentsButtonItem");
			this.helpContentsButtonItem.Id = 19;
			this.helpContentsButtonItem.Name = "helpContentsButtonItem";
			//
			//bar2
			//
			this.bar2.BarName = "Custom 2";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 1;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.openLargeButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.saveLargeButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnExportToPdf, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnExportToXls),
			new DevExpress.XtraBars.LinkPersistInfo(this._reportFieldsBarLargeButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this._editResultsBarLargeButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this._lastReportBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this._sendReportBarLargeButtonItem)});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			resources.ApplyResources(this.bar2, "bar2");
			//
			//btnPrint
			//
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.btnPrint.Enabled = false;
			this.btnPrint.Id = 7;
			this.btnPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPrint.LargeGlyph")));
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printButtonItem_ItemClick);
			//
			//btnExportToPdf
			//
			resources.ApplyResources(this.btnExportToPdf, "btnExportToPdf");
			this.btnExportToPdf.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.btnExportToPdf.Enabled = false;
			this.btnExportToPdf.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportToPdf.Glyph")));
			this.btnExportToPdf.Id = 9;
			this.btnExportToPdf.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExportToPdf.LargeGlyph")));
			this.btnExportToPdf.Name = "btnExportToPdf";
			this.btnExportToPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toPDFButtonItem_ItemClick);
			//
			//btnExportToXls
			//
			resources.ApplyResources(this.btnExportToXls, "btnExportToXls");
			this.btnExportToXls.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.btnExportToXls.Enabled = false;
			this.btnExportToXls.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportToXls.Glyph")));
			this.btnExportToXls.Id = 20;
			this.btnExportToXls.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExportToXls.LargeGlyph")));
			this.btnExportToXls.Name = "btnExportToXls";
			this.btnExportToXls.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toXlsButtonItem_ItemClick);
			//
			//_lastReportBarButtonItem
			//
			resources.ApplyResources(this._lastReportBarButtonItem, "_lastReportBarButtonItem");
			this._lastReportBarButtonItem.Id = 49;
			this._lastReportBarButtonItem.Name = "_lastReportBarButtonItem";
			this._lastReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._lastReportBarButtonItem_ItemClick);
			//
			//_sendReportBarLargeButtonItem
			//
			resources.ApplyResources(this._sendReportBarLargeButtonItem, "_sendReportBarLargeButtonItem");
			this._sendReportBarLargeButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this._sendReportBarLargeButtonItem.Id = 50;
			this._sendReportBarLargeButtonItem.LargeImageIndex = 0;
			this._sendReportBarLargeButtonItem.Name = "_sendReportBarLargeButtonItem";
			this._sendReportBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._sendReportBarButtonItem_ItemClick);
			//
			//bar3
			//
			this.bar3.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("bar3.BarAppearance.Normal.BackColor")));
			this.bar3.BarAppearance.Normal.BackColor2 = ((System.Drawing.Color)(resources.GetObject("bar3.BarAppearance.Normal.BackColor2")));
			this.bar3.BarAppearance.Normal.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("bar3.BarAppearance.Normal.GradientMode")));
			this.bar3.BarAppearance.Normal.Options.UseBackColor = true;
			this.bar3.BarName = "Custom 3";
			this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar3.DockCol = 0;
			this.bar3.DockRow = 0;
			this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar3.OptionsBar.AllowQuickCustomization = false;
			this.bar3.OptionsBar.DrawDragBorder = false;
			this.bar3.OptionsBar.DrawSizeGrip = true;
			this.bar3.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar3, "bar3");
			//
			//barAndDockingController1
			//
			this.barAndDockingController1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			//
			//barDockControlTop
			//
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			//
			//barDockControlBottom
			//
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			//
			//barDockControlLeft
			//
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			//
			//barDockControlRight
			//
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			//
			//imageList1
			//
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "upload_to_server24.bmp");
			//
			//_reportInfoBarButtonItem
			//
			resources.ApplyResources(this._reportInfoBarButtonItem, "_reportInfoBarButtonItem");
			this._reportInfoBarButtonItem.Id = 46;
			this._reportInfoBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
			this._reportInfoBarButtonItem.Name = "_reportInfoBarButtonItem";
			this._reportInfoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._reportInfoBarButtonItem_ItemClick);
			//
			//_reportPrintControl
			//
			resources.ApplyResources(this._reportPrintControl, "_reportPrintControl");
			this._reportPrintControl.Name = "_reportPrintControl";
			this._reportPrintControl.TabStop = false;
			//
			//splitter1
			//
			this.splitter1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			//
			//_reportDataSet
			//
			this._reportDataSet.DataSetName = "NewDataSet";
			this._reportDataSet.Locale = new System.Globalization.CultureInfo("ru-RU");
			//
			//defaultLookAndFeel1
			//
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
			//
			//backgroundWorker1
			//
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			//
			//AppForm
			//
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._reportPrintControl);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.navBarControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AppForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AppForm_Closing);
			this.Load += new System.EventHandler(this.AppForm_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.AppForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.AppForm_DragEnter);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			this.navBarControl1.ResumeLayout(false);
			this.navBarGroupControlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleEdit.Properties)).EndInit();
			this.navBarGroupControlContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutComboBoxEdit.Properties)).EndInit();
			this.navBarGroupControlContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._nameInColontitleCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.equipEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.measByEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkFooter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._reportDataSet)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
