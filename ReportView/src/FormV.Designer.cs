namespace ReportView
{
    partial class FormV
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormV));
            this.videoStateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.rfStateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.responseColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.timeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.transColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.categoryColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tvsColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tvsRedColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.spColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colorColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colorSyncColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.modulationColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.diffGainColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cscDiffColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rfSpColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.imageList2Print = new System.Windows.Forms.ImageList(this.components);
            this.repositoryLookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.measDataSet1 = new ReportView.MeasDataSet();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.resRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.rfCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tvsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.categoryCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.transCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.timeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.expandButton = new DevExpress.XtraEditors.SimpleButton();
            this.collapseButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.menuBar = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.syncBarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.archiveButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.fromFileButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.pageButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.previewButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.printButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exitButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.htmlButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.xlsButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.txtButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.xmlButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.langDefaultBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.langEngBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.langRuBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.helpContentsButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonBar = new DevExpress.XtraBars.Bar();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resRadioGroup.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rfCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeCheckEdit.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // videoStateColumn
            // 
            resources.ApplyResources(this.videoStateColumn, "videoStateColumn");
            this.videoStateColumn.ColumnEdit = this.repositoryItemImageComboBox1;
            this.videoStateColumn.FieldName = "VideoState";
            this.videoStateColumn.MinWidth = 25;
            this.videoStateColumn.Name = "videoStateColumn";
            this.videoStateColumn.OptionsColumn.AllowEdit = false;
            this.videoStateColumn.OptionsColumn.AllowFocus = false;
            this.videoStateColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.videoStateColumn.OptionsColumn.AllowMove = false;
            this.videoStateColumn.OptionsColumn.AllowSize = false;
            this.videoStateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.videoStateColumn.OptionsColumn.FixedWidth = true;
            this.videoStateColumn.OptionsColumn.ReadOnly = true;
            this.videoStateColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.videoStateColumn.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoComplete = false;
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetObject("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items12"), resources.GetObject("repositoryItemImageComboBox1.Items13"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items15"), resources.GetObject("repositoryItemImageComboBox1.Items16"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items17"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.ReadOnly = true;
            this.repositoryItemImageComboBox1.SmallImages = this.imageList2;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "Ok.bmp");
            this.imageList2.Images.SetKeyName(1, "Toler.bmp");
            this.imageList2.Images.SetKeyName(2, "Fault.bmp");
            // 
            // rfStateColumn
            // 
            resources.ApplyResources(this.rfStateColumn, "rfStateColumn");
            this.rfStateColumn.ColumnEdit = this.repositoryItemImageComboBox1;
            this.rfStateColumn.FieldName = "RfState";
            this.rfStateColumn.MinWidth = 25;
            this.rfStateColumn.Name = "rfStateColumn";
            this.rfStateColumn.OptionsColumn.AllowEdit = false;
            this.rfStateColumn.OptionsColumn.AllowFocus = false;
            this.rfStateColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.rfStateColumn.OptionsColumn.AllowMove = false;
            this.rfStateColumn.OptionsColumn.AllowSize = false;
            this.rfStateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.rfStateColumn.OptionsColumn.FixedWidth = true;
            this.rfStateColumn.OptionsColumn.ReadOnly = true;
            this.rfStateColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.rfStateColumn.OptionsFilter.AllowFilter = false;
            // 
            // responseColumn
            // 
            resources.ApplyResources(this.responseColumn, "responseColumn");
            this.responseColumn.ColumnEdit = this.repositoryItemImageComboBox1;
            this.responseColumn.FieldName = "ResponseState";
            this.responseColumn.MinWidth = 35;
            this.responseColumn.Name = "responseColumn";
            this.responseColumn.OptionsColumn.AllowEdit = false;
            this.responseColumn.OptionsColumn.AllowFocus = false;
            this.responseColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.responseColumn.OptionsColumn.AllowMove = false;
            this.responseColumn.OptionsColumn.AllowSize = false;
            this.responseColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.responseColumn.OptionsColumn.FixedWidth = true;
            this.responseColumn.OptionsColumn.ReadOnly = true;
            this.responseColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.responseColumn.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items"), resources.GetObject("repositoryItemImageComboBox2.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items3"), resources.GetObject("repositoryItemImageComboBox2.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items6"), resources.GetObject("repositoryItemImageComboBox2.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items9"), resources.GetObject("repositoryItemImageComboBox2.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items12"), resources.GetObject("repositoryItemImageComboBox2.Items13"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items15"), resources.GetObject("repositoryItemImageComboBox2.Items16"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items18"), resources.GetObject("repositoryItemImageComboBox2.Items19"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items20"))))});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Appearance.BandPanelBackground.Options.UseBackColor = true;
            this.bandedGridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.bandedGridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.videoStateColumn,
            this.rfStateColumn,
            this.timeColumn,
            this.transColumn,
            this.categoryColumn,
            this.tvsColumn,
            this.tvsRedColumn,
            this.spColumn,
            this.colorColumn,
            this.colorSyncColumn,
            this.modulationColumn,
            this.diffGainColumn,
            this.responseColumn,
            this.cscDiffColumn,
            this.rfSpColumn});
            this.bandedGridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.bandedGridView1.OptionsFilter.AllowMRUFilterList = false;
            this.bandedGridView1.OptionsFilter.ColumnFilterPopupMaxRecordsCount = 100;
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsPrint.ExpandAllGroups = false;
            this.bandedGridView1.OptionsPrint.PrintFooter = false;
            this.bandedGridView1.OptionsPrint.PrintGroupFooter = false;
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.PaintStyleName = "Skin";
            this.bandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.timeColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            resources.ApplyResources(this.bandedGridView1, "bandedGridView1");
            this.bandedGridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.bandedGridView1.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.GridView_ShowFilterPopupListBox);
            this.bandedGridView1.CustomFilterDialog += new DevExpress.XtraGrid.Views.Grid.CustomFilterDialogEventHandler(this.GridView_CustomFilterDialog);
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.timeColumn);
            this.gridBand1.Columns.Add(this.transColumn);
            this.gridBand1.Columns.Add(this.categoryColumn);
            this.gridBand1.Columns.Add(this.videoStateColumn);
            this.gridBand1.Columns.Add(this.rfStateColumn);
            // 
            // timeColumn
            // 
            resources.ApplyResources(this.timeColumn, "timeColumn");
            this.timeColumn.DisplayFormat.FormatString = "g";
            this.timeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeColumn.FieldName = "Time_";
            this.timeColumn.MinWidth = 100;
            this.timeColumn.Name = "timeColumn";
            this.timeColumn.OptionsColumn.AllowEdit = false;
            this.timeColumn.OptionsColumn.AllowFocus = false;
            this.timeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.timeColumn.OptionsColumn.ReadOnly = true;
            this.timeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // transColumn
            // 
            resources.ApplyResources(this.transColumn, "transColumn");
            this.transColumn.FieldName = "TransmitterName";
            this.transColumn.MinWidth = 80;
            this.transColumn.Name = "transColumn";
            this.transColumn.OptionsColumn.AllowEdit = false;
            this.transColumn.OptionsColumn.AllowFocus = false;
            this.transColumn.OptionsColumn.ReadOnly = true;
            // 
            // categoryColumn
            // 
            resources.ApplyResources(this.categoryColumn, "categoryColumn");
            this.categoryColumn.ColumnEdit = this.repositoryItemImageComboBox2;
            this.categoryColumn.FieldName = "CategoryID";
            this.categoryColumn.MinWidth = 50;
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.OptionsColumn.AllowEdit = false;
            this.categoryColumn.OptionsColumn.AllowFocus = false;
            this.categoryColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.categoryColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.categoryColumn.OptionsColumn.ReadOnly = true;
            this.categoryColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridBand2
            // 
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.Columns.Add(this.tvsColumn);
            this.gridBand2.Columns.Add(this.tvsRedColumn);
            this.gridBand2.Columns.Add(this.spColumn);
            this.gridBand2.Columns.Add(this.colorColumn);
            this.gridBand2.Columns.Add(this.colorSyncColumn);
            // 
            // tvsColumn
            // 
            resources.ApplyResources(this.tvsColumn, "tvsColumn");
            this.tvsColumn.FieldName = "Tvs";
            this.tvsColumn.MinWidth = 50;
            this.tvsColumn.Name = "tvsColumn";
            this.tvsColumn.OptionsColumn.AllowEdit = false;
            this.tvsColumn.OptionsColumn.AllowFocus = false;
            this.tvsColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.tvsColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.tvsColumn.OptionsColumn.ReadOnly = true;
            this.tvsColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tvsColumn.OptionsFilter.AllowFilter = false;
            // 
            // tvsRedColumn
            // 
            resources.ApplyResources(this.tvsRedColumn, "tvsRedColumn");
            this.tvsRedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tvsRedColumn.FieldName = "TvsRed";
            this.tvsRedColumn.MinWidth = 50;
            this.tvsRedColumn.Name = "tvsRedColumn";
            this.tvsRedColumn.OptionsColumn.AllowEdit = false;
            this.tvsRedColumn.OptionsColumn.AllowFocus = false;
            this.tvsRedColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.tvsRedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.tvsRedColumn.OptionsColumn.ReadOnly = true;
            this.tvsRedColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tvsRedColumn.OptionsFilter.AllowFilter = false;
            // 
            // spColumn
            // 
            resources.ApplyResources(this.spColumn, "spColumn");
            this.spColumn.FieldName = "Sp";
            this.spColumn.MinWidth = 50;
            this.spColumn.Name = "spColumn";
            this.spColumn.OptionsColumn.AllowEdit = false;
            this.spColumn.OptionsColumn.AllowFocus = false;
            this.spColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.spColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.spColumn.OptionsColumn.ReadOnly = true;
            this.spColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.spColumn.OptionsFilter.AllowFilter = false;
            // 
            // colorColumn
            // 
            resources.ApplyResources(this.colorColumn, "colorColumn");
            this.colorColumn.FieldName = "Color";
            this.colorColumn.MinWidth = 50;
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.OptionsColumn.AllowEdit = false;
            this.colorColumn.OptionsColumn.AllowFocus = false;
            this.colorColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colorColumn.OptionsColumn.ReadOnly = true;
            this.colorColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.colorColumn.OptionsFilter.AllowFilter = false;
            // 
            // colorSyncColumn
            // 
            resources.ApplyResources(this.colorSyncColumn, "colorSyncColumn");
            this.colorSyncColumn.FieldName = "ColorSync";
            this.colorSyncColumn.MinWidth = 50;
            this.colorSyncColumn.Name = "colorSyncColumn";
            this.colorSyncColumn.OptionsColumn.AllowEdit = false;
            this.colorSyncColumn.OptionsColumn.AllowFocus = false;
            this.colorSyncColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colorSyncColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colorSyncColumn.OptionsColumn.ReadOnly = true;
            this.colorSyncColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.colorSyncColumn.OptionsFilter.AllowFilter = false;
            // 
            // gridBand3
            // 
            resources.ApplyResources(this.gridBand3, "gridBand3");
            this.gridBand3.Columns.Add(this.modulationColumn);
            this.gridBand3.Columns.Add(this.diffGainColumn);
            this.gridBand3.Columns.Add(this.responseColumn);
            this.gridBand3.Columns.Add(this.cscDiffColumn);
            this.gridBand3.Columns.Add(this.rfSpColumn);
            // 
            // modulationColumn
            // 
            resources.ApplyResources(this.modulationColumn, "modulationColumn");
            this.modulationColumn.FieldName = "Modulation";
            this.modulationColumn.MinWidth = 50;
            this.modulationColumn.Name = "modulationColumn";
            this.modulationColumn.OptionsColumn.AllowEdit = false;
            this.modulationColumn.OptionsColumn.AllowFocus = false;
            this.modulationColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.modulationColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.modulationColumn.OptionsColumn.ReadOnly = true;
            this.modulationColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.modulationColumn.OptionsFilter.AllowFilter = false;
            // 
            // diffGainColumn
            // 
            resources.ApplyResources(this.diffGainColumn, "diffGainColumn");
            this.diffGainColumn.FieldName = "DiffGain";
            this.diffGainColumn.MinWidth = 50;
            this.diffGainColumn.Name = "diffGainColumn";
            this.diffGainColumn.OptionsColumn.AllowEdit = false;
            this.diffGainColumn.OptionsColumn.AllowFocus = false;
            this.diffGainColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.diffGainColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.diffGainColumn.OptionsColumn.ReadOnly = true;
            this.diffGainColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.diffGainColumn.OptionsFilter.AllowFilter = false;
            // 
            // cscDiffColumn
            // 
            resources.ApplyResources(this.cscDiffColumn, "cscDiffColumn");
            this.cscDiffColumn.FieldName = "ColorSyncDiff";
            this.cscDiffColumn.MinWidth = 50;
            this.cscDiffColumn.Name = "cscDiffColumn";
            this.cscDiffColumn.OptionsColumn.AllowEdit = false;
            this.cscDiffColumn.OptionsColumn.AllowFocus = false;
            this.cscDiffColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.cscDiffColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cscDiffColumn.OptionsColumn.ReadOnly = true;
            this.cscDiffColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.cscDiffColumn.OptionsFilter.AllowFilter = false;
            // 
            // rfSpColumn
            // 
            resources.ApplyResources(this.rfSpColumn, "rfSpColumn");
            this.rfSpColumn.FieldName = "RfSp";
            this.rfSpColumn.MinWidth = 50;
            this.rfSpColumn.Name = "rfSpColumn";
            this.rfSpColumn.OptionsColumn.AllowEdit = false;
            this.rfSpColumn.OptionsColumn.AllowFocus = false;
            this.rfSpColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.rfSpColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.rfSpColumn.OptionsColumn.ReadOnly = true;
            this.rfSpColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.rfSpColumn.OptionsFilter.AllowFilter = false;
            // 
            // imageList2Print
            // 
            this.imageList2Print.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2Print.ImageStream")));
            this.imageList2Print.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2Print.Images.SetKeyName(0, "OkBlack.bmp");
            this.imageList2Print.Images.SetKeyName(1, "TolerBlack.bmp");
            this.imageList2Print.Images.SetKeyName(2, "FaultBlack.bmp");
            // 
            // repositoryLookUp1
            // 
            resources.ApplyResources(this.repositoryLookUp1, "repositoryLookUp1");
            this.repositoryLookUp1.DisplayMember = "TransmitterName";
            this.repositoryLookUp1.Name = "repositoryLookUp1";
            this.repositoryLookUp1.ReadOnly = true;
            this.repositoryLookUp1.ValueMember = "TransmitterID";
            // 
            // measDataSet1
            // 
            this.measDataSet1.DataSetName = "MeasDataSet";
            this.measDataSet1.Locale = new System.Globalization.CultureInfo("");
            this.measDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.ExplorerBarGroupInterval = 10;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2,
            this.navBarGroup3});
            this.navBarControl1.LookAndFeel.SkinName = "Black";
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 151;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.radioButton5);
            this.navBarGroupControlContainer1.Controls.Add(this.radioButton4);
            this.navBarGroupControlContainer1.Controls.Add(this.radioButton3);
            this.navBarGroupControlContainer1.Controls.Add(this.radioButton2);
            this.navBarGroupControlContainer1.Controls.Add(this.radioButton1);
            this.navBarGroupControlContainer1.Controls.Add(this.resRadioGroup);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // radioButton5
            // 
            resources.ApplyResources(this.radioButton5, "radioButton5");
            this.radioButton5.Name = "radioButton5";
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            // 
            // resRadioGroup
            // 
            resources.ApplyResources(this.resRadioGroup, "resRadioGroup");
            this.resRadioGroup.Name = "resRadioGroup";
            this.resRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.resRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.resRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resRadioGroup.Properties.Items"), resources.GetString("resRadioGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resRadioGroup.Properties.Items2"), resources.GetString("resRadioGroup.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resRadioGroup.Properties.Items4"), resources.GetString("resRadioGroup.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resRadioGroup.Properties.Items6"), resources.GetString("resRadioGroup.Properties.Items7")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("resRadioGroup.Properties.Items8"), resources.GetString("resRadioGroup.Properties.Items9"))});
            this.resRadioGroup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resRadioGroup.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.resRadioGroup.SelectedIndexChanged += new System.EventHandler(this.ResRadioGroup_SelectedIndexChanged);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.rfCheckEdit);
            this.navBarGroupControlContainer2.Controls.Add(this.tvsCheckEdit);
            this.navBarGroupControlContainer2.Controls.Add(this.categoryCheckEdit);
            this.navBarGroupControlContainer2.Controls.Add(this.transCheckEdit);
            this.navBarGroupControlContainer2.Controls.Add(this.timeCheckEdit);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // rfCheckEdit
            // 
            resources.ApplyResources(this.rfCheckEdit, "rfCheckEdit");
            this.rfCheckEdit.Name = "rfCheckEdit";
            this.rfCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.rfCheckEdit.Properties.Caption = resources.GetString("rfCheckEdit.Properties.Caption");
            this.rfCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rfCheckEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rfCheckEdit.CheckedChanged += new System.EventHandler(this.RfCheckEdit_CheckedChanged);
            // 
            // tvsCheckEdit
            // 
            resources.ApplyResources(this.tvsCheckEdit, "tvsCheckEdit");
            this.tvsCheckEdit.Name = "tvsCheckEdit";
            this.tvsCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tvsCheckEdit.Properties.Caption = resources.GetString("tvsCheckEdit.Properties.Caption");
            this.tvsCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tvsCheckEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.tvsCheckEdit.CheckedChanged += new System.EventHandler(this.TvsCheckEdit_CheckedChanged);
            // 
            // categoryCheckEdit
            // 
            resources.ApplyResources(this.categoryCheckEdit, "categoryCheckEdit");
            this.categoryCheckEdit.Name = "categoryCheckEdit";
            this.categoryCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.categoryCheckEdit.Properties.Caption = resources.GetString("categoryCheckEdit.Properties.Caption");
            this.categoryCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.categoryCheckEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.categoryCheckEdit.CheckedChanged += new System.EventHandler(this.CategoryCheckEdit_CheckedChanged);
            // 
            // transCheckEdit
            // 
            resources.ApplyResources(this.transCheckEdit, "transCheckEdit");
            this.transCheckEdit.Name = "transCheckEdit";
            this.transCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.transCheckEdit.Properties.Caption = resources.GetString("transCheckEdit.Properties.Caption");
            this.transCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.transCheckEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.transCheckEdit.CheckedChanged += new System.EventHandler(this.TransCheckEdit_CheckedChanged);
            // 
            // timeCheckEdit
            // 
            resources.ApplyResources(this.timeCheckEdit, "timeCheckEdit");
            this.timeCheckEdit.Name = "timeCheckEdit";
            this.timeCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.timeCheckEdit.Properties.Caption = resources.GetString("timeCheckEdit.Properties.Caption");
            this.timeCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.timeCheckEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.timeCheckEdit.CheckedChanged += new System.EventHandler(this.TimeCheckEdit_CheckedChanged);
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.expandButton);
            this.navBarGroupControlContainer3.Controls.Add(this.collapseButton);
            this.navBarGroupControlContainer3.Controls.Add(this.groupCheckEdit);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
            // 
            // expandButton
            // 
            resources.ApplyResources(this.expandButton, "expandButton");
            this.expandButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.expandButton.LookAndFeel.UseWindowsXPTheme = true;
            this.expandButton.Name = "expandButton";
            this.expandButton.Click += new System.EventHandler(this.ExpandButton_Click);
            // 
            // collapseButton
            // 
            resources.ApplyResources(this.collapseButton, "collapseButton");
            this.collapseButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.collapseButton.LookAndFeel.UseWindowsXPTheme = true;
            this.collapseButton.Name = "collapseButton";
            this.collapseButton.Click += new System.EventHandler(this.CollapseButton_Click);
            // 
            // groupCheckEdit
            // 
            resources.ApplyResources(this.groupCheckEdit, "groupCheckEdit");
            this.groupCheckEdit.Name = "groupCheckEdit";
            this.groupCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.groupCheckEdit.Properties.Caption = resources.GetString("groupCheckEdit.Properties.Caption");
            this.groupCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupCheckEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.groupCheckEdit.CheckedChanged += new System.EventHandler(this.GroupCheckEdit_CheckedChanged);
            // 
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 147;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroup3
            // 
            resources.ApplyResources(this.navBarGroup3, "navBarGroup3");
            this.navBarGroup3.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroup3.Expanded = true;
            this.navBarGroup3.GroupClientHeight = 106;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // defaultBarAndDockingController1
            // 
            this.defaultBarAndDockingController1.Controller.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultBarAndDockingController1.Controller.PaintStyleName = "Skin";
            this.defaultBarAndDockingController1.Controller.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.defaultBarAndDockingController1.Controller.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.menuBar,
            this.buttonBar,
            this.statusBar});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories3")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barSubItem2,
            this.printButtonItem,
            this.previewButton,
            this.syncBarItem,
            this.archiveButtonItem,
            this.exitButtonItem,
            this.htmlButtonItem,
            this.xlsButtonItem,
            this.txtButtonItem,
            this.xmlButtonItem,
            this.pageButtonItem,
            this.barStaticItem1,
            this.fromFileButtonItem,
            this.helpContentsButtonItem,
            this.barSubItem4,
            this.barSubItem3,
            this.barSubItem5,
            this.langDefaultBarItem,
            this.langEngBarItem,
            this.langRuBarItem});
            this.barManager1.MainMenu = this.menuBar;
            this.barManager1.MaxItemId = 36;
            this.barManager1.ShowFullMenus = true;
            this.barManager1.StatusBar = this.statusBar;
            // 
            // menuBar
            // 
            this.menuBar.BarName = "Menu";
            this.menuBar.DockCol = 0;
            this.menuBar.DockRow = 0;
            this.menuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.menuBar.FloatLocation = new System.Drawing.Point(146, 179);
            this.menuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem1, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3)});
            this.menuBar.OptionsBar.AllowQuickCustomization = false;
            this.menuBar.OptionsBar.MultiLine = true;
            this.menuBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.menuBar, "menuBar");
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 3;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.syncBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.archiveButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fromFileButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pageButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.previewButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.printButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exitButtonItem, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // syncBarItem
            // 
            resources.ApplyResources(this.syncBarItem, "syncBarItem");
            this.syncBarItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.syncBarItem.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.syncBarItem.Glyph = ((System.Drawing.Image)(resources.GetObject("syncBarItem.Glyph")));
            this.syncBarItem.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("syncBarItem.GlyphDisabled")));
            this.syncBarItem.Id = 17;
            this.syncBarItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("syncBarItem.LargeGlyph")));
            this.syncBarItem.LargeGlyphDisabled = ((System.Drawing.Image)(resources.GetObject("syncBarItem.LargeGlyphDisabled")));
            this.syncBarItem.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("syncBarItem.LargeGlyphHot")));
            this.syncBarItem.Name = "syncBarItem";
            this.syncBarItem.ShowCaptionOnBar = false;
            this.syncBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProtocolCurrent);
            // 
            // archiveButtonItem
            // 
            resources.ApplyResources(this.archiveButtonItem, "archiveButtonItem");
            this.archiveButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.archiveButtonItem.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.archiveButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("archiveButtonItem.Glyph")));
            this.archiveButtonItem.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("archiveButtonItem.GlyphDisabled")));
            this.archiveButtonItem.Id = 18;
            this.archiveButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("archiveButtonItem.LargeGlyph")));
            this.archiveButtonItem.LargeGlyphDisabled = ((System.Drawing.Image)(resources.GetObject("archiveButtonItem.LargeGlyphDisabled")));
            this.archiveButtonItem.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("archiveButtonItem.LargeGlyphHot")));
            this.archiveButtonItem.Name = "archiveButtonItem";
            this.archiveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProtocolArchive);
            // 
            // fromFileButtonItem
            // 
            resources.ApplyResources(this.fromFileButtonItem, "fromFileButtonItem");
            this.fromFileButtonItem.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.fromFileButtonItem.Id = 26;
            this.fromFileButtonItem.Name = "fromFileButtonItem";
            this.fromFileButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportFromFile_Click);
            // 
            // pageButtonItem
            // 
            resources.ApplyResources(this.pageButtonItem, "pageButtonItem");
            this.pageButtonItem.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.pageButtonItem.Id = 24;
            this.pageButtonItem.Name = "pageButtonItem";
            this.pageButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProtocolPageSetup);
            // 
            // previewButton
            // 
            resources.ApplyResources(this.previewButton, "previewButton");
            this.previewButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.previewButton.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.previewButton.Glyph = ((System.Drawing.Image)(resources.GetObject("previewButton.Glyph")));
            this.previewButton.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("previewButton.GlyphDisabled")));
            this.previewButton.Id = 16;
            this.previewButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("previewButton.LargeGlyph")));
            this.previewButton.LargeGlyphDisabled = ((System.Drawing.Image)(resources.GetObject("previewButton.LargeGlyphDisabled")));
            this.previewButton.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("previewButton.LargeGlyphHot")));
            this.previewButton.Name = "previewButton";
            this.previewButton.ShowCaptionOnBar = false;
            this.previewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProtocolPrintPreview);
            // 
            // printButtonItem
            // 
            resources.ApplyResources(this.printButtonItem, "printButtonItem");
            this.printButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.printButtonItem.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.printButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("printButtonItem.Glyph")));
            this.printButtonItem.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("printButtonItem.GlyphDisabled")));
            this.printButtonItem.Id = 12;
            this.printButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("printButtonItem.LargeGlyph")));
            this.printButtonItem.LargeGlyphDisabled = ((System.Drawing.Image)(resources.GetObject("printButtonItem.LargeGlyphDisabled")));
            this.printButtonItem.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("printButtonItem.LargeGlyphHot")));
            this.printButtonItem.Name = "printButtonItem";
            this.printButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProtocolPrint);
            // 
            // exitButtonItem
            // 
            resources.ApplyResources(this.exitButtonItem, "exitButtonItem");
            this.exitButtonItem.CategoryGuid = new System.Guid("1cd92cbb-5881-4415-b1a2-d84aafe49e4f");
            this.exitButtonItem.Id = 19;
            this.exitButtonItem.Name = "exitButtonItem";
            this.exitButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Exit);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 4;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.htmlButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.xlsButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.xmlButtonItem)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // htmlButtonItem
            // 
            resources.ApplyResources(this.htmlButtonItem, "htmlButtonItem");
            this.htmlButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.htmlButtonItem.CategoryGuid = new System.Guid("e4823612-82af-4121-ae36-d8bca45a2f3e");
            this.htmlButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("htmlButtonItem.Glyph")));
            this.htmlButtonItem.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("htmlButtonItem.GlyphDisabled")));
            this.htmlButtonItem.Id = 20;
            this.htmlButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("htmlButtonItem.LargeGlyph")));
            this.htmlButtonItem.LargeGlyphDisabled = ((System.Drawing.Image)(resources.GetObject("htmlButtonItem.LargeGlyphDisabled")));
            this.htmlButtonItem.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("htmlButtonItem.LargeGlyphHot")));
            this.htmlButtonItem.Name = "htmlButtonItem";
            this.htmlButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportHtml_Click);
            // 
            // xlsButtonItem
            // 
            resources.ApplyResources(this.xlsButtonItem, "xlsButtonItem");
            this.xlsButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.xlsButtonItem.CategoryGuid = new System.Guid("e4823612-82af-4121-ae36-d8bca45a2f3e");
            this.xlsButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("xlsButtonItem.Glyph")));
            this.xlsButtonItem.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("xlsButtonItem.GlyphDisabled")));
            this.xlsButtonItem.Id = 21;
            this.xlsButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("xlsButtonItem.LargeGlyph")));
            this.xlsButtonItem.LargeGlyphDisabled = ((System.Drawing.Image)(resources.GetObject("xlsButtonItem.LargeGlyphDisabled")));
            this.xlsButtonItem.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("xlsButtonItem.LargeGlyphHot")));
            this.xlsButtonItem.Name = "xlsButtonItem";
            this.xlsButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportExcel_Click);
            // 
            // txtButtonItem
            // 
            resources.ApplyResources(this.txtButtonItem, "txtButtonItem");
            this.txtButtonItem.CategoryGuid = new System.Guid("e4823612-82af-4121-ae36-d8bca45a2f3e");
            this.txtButtonItem.Id = 22;
            this.txtButtonItem.Name = "txtButtonItem";
            this.txtButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportTxt_Click);
            // 
            // xmlButtonItem
            // 
            resources.ApplyResources(this.xmlButtonItem, "xmlButtonItem");
            this.xmlButtonItem.CategoryGuid = new System.Guid("e4823612-82af-4121-ae36-d8bca45a2f3e");
            this.xmlButtonItem.Id = 23;
            this.xmlButtonItem.Name = "xmlButtonItem";
            this.xmlButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportXML_Click);
            // 
            // barSubItem4
            // 
            resources.ApplyResources(this.barSubItem4, "barSubItem4");
            this.barSubItem4.Id = 30;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem5
            // 
            resources.ApplyResources(this.barSubItem5, "barSubItem5");
            this.barSubItem5.CategoryGuid = new System.Guid("03f374ec-d425-4276-b589-361f62f272e4");
            this.barSubItem5.Id = 31;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.langDefaultBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.langEngBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.langRuBarItem)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // langDefaultBarItem
            // 
            resources.ApplyResources(this.langDefaultBarItem, "langDefaultBarItem");
            this.langDefaultBarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.langDefaultBarItem.CategoryGuid = new System.Guid("03f374ec-d425-4276-b589-361f62f272e4");
            this.langDefaultBarItem.Id = 32;
            this.langDefaultBarItem.Name = "langDefaultBarItem";
            this.langDefaultBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LangDefault_Click);
            // 
            // langEngBarItem
            // 
            resources.ApplyResources(this.langEngBarItem, "langEngBarItem");
            this.langEngBarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.langEngBarItem.CategoryGuid = new System.Guid("03f374ec-d425-4276-b589-361f62f272e4");
            this.langEngBarItem.Id = 33;
            this.langEngBarItem.Name = "langEngBarItem";
            this.langEngBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LangEng_Click);
            // 
            // langRuBarItem
            // 
            resources.ApplyResources(this.langRuBarItem, "langRuBarItem");
            this.langRuBarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.langRuBarItem.CategoryGuid = new System.Guid("03f374ec-d425-4276-b589-361f62f272e4");
            this.langRuBarItem.Id = 34;
            this.langRuBarItem.Name = "langRuBarItem";
            this.langRuBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LangRu_Click);
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 5;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.helpContentsButtonItem)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // helpContentsButtonItem
            // 
            resources.ApplyResources(this.helpContentsButtonItem, "helpContentsButtonItem");
            this.helpContentsButtonItem.CategoryGuid = new System.Guid("0b0725eb-6b8b-464a-9305-4e9dc7c81e16");
            this.helpContentsButtonItem.Id = 28;
            this.helpContentsButtonItem.Name = "helpContentsButtonItem";
            this.helpContentsButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HelpContents_Click);
            // 
            // buttonBar
            // 
            this.buttonBar.BarName = "Buttons";
            this.buttonBar.DockCol = 0;
            this.buttonBar.DockRow = 1;
            this.buttonBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.buttonBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.syncBarItem, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.archiveButtonItem, "Архив", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.previewButton, "", true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.htmlButtonItem, "HTML", true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.xlsButtonItem, "Excel")});
            this.buttonBar.OptionsBar.AllowQuickCustomization = false;
            resources.ApplyResources(this.buttonBar, "buttonBar");
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.DrawSizeGrip = true;
            this.statusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.statusBar, "statusBar");
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 25;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.gridControl1;
            this.printableComponentLink1.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageCollection.ImageStream")));
            this.printableComponentLink1.Owner = null;
            this.printableComponentLink1.PrintingSystem = this.printingSystem1;
            this.printableComponentLink1.PrintingSystemBase = this.printingSystem1;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormV";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resRadioGroup.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rfCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeCheckEdit.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLookUp1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private MeasDataSet measDataSet1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn rfStateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn timeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn transColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn categoryColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tvsColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tvsRedColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn spColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colorColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colorSyncColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn modulationColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn diffGainColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn responseColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn cscDiffColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn rfSpColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar menuBar;
        private DevExpress.XtraBars.Bar buttonBar;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarLargeButtonItem printButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem previewButton;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarLargeButtonItem syncBarItem;
        private DevExpress.XtraBars.BarLargeButtonItem archiveButtonItem;
        private DevExpress.XtraBars.BarButtonItem exitButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem htmlButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem xlsButtonItem;
        private DevExpress.XtraBars.BarButtonItem txtButtonItem;
        private DevExpress.XtraBars.BarButtonItem xmlButtonItem;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        private DevExpress.XtraBars.BarButtonItem pageButtonItem;

        // ui progress bar
        private DevExpress.XtraEditors.ProgressBarControl progressBar1;

        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.CheckEdit timeCheckEdit;
        private DevExpress.XtraEditors.CheckEdit transCheckEdit;
        private DevExpress.XtraEditors.CheckEdit categoryCheckEdit;
        private DevExpress.XtraEditors.CheckEdit tvsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit rfCheckEdit;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.CheckEdit groupCheckEdit;
        private DevExpress.XtraEditors.SimpleButton collapseButton;
        private DevExpress.XtraEditors.SimpleButton expandButton;
        private DevExpress.XtraEditors.RadioGroup resRadioGroup;

        private System.DateTime _fromDate;
        private System.DateTime _toDate;
        private int _arcMonth;
        private int _arcYear;

        private DevExpress.XtraBars.BarButtonItem fromFileButtonItem;
        private DevExpress.XtraBars.BarButtonItem helpContentsButtonItem;

        static string _reportDir;

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn videoStateColumn;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem langDefaultBarItem;
        private DevExpress.XtraBars.BarButtonItem langEngBarItem;
        private DevExpress.XtraBars.BarButtonItem langRuBarItem;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList2Print;
    }
}
