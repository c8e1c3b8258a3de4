namespace ReglamentReportView {
	partial class ResultsForm {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
				if (_pictureMenu != null)
					_pictureMenu.Dispose();
				if (_menu != null)
					_menu.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
			this._typeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._resultAGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._resultBGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._resultsEditorGridControl = new DevExpress.XtraGrid.GridControl();
			this._resultsEditorGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this._parameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._normGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._statusAGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this._statusBGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._idGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this._addRowBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this._monoRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._compositeMonoRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._stereoRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._compositeStereoRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._pictureRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._deleteRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this._okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this._cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this._pictureNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._pictureParameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this._picturePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this._pictureTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this._menuImageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this._resultsEditorGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._resultsEditorGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			this.SuspendLayout();
			// 
			// _typeGridColumn
			// 
			resources.ApplyResources(this._typeGridColumn, "_typeGridColumn");
			this._typeGridColumn.FieldName = "Type";
			this._typeGridColumn.Name = "_typeGridColumn";
			// 
			// _resultAGridColumn
			// 
			this._resultAGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this._resultAGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._resultAGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._resultAGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this._resultAGridColumn, "_resultAGridColumn");
			this._resultAGridColumn.FieldName = "ResultA";
			this._resultAGridColumn.Name = "_resultAGridColumn";
			this._resultAGridColumn.OptionsColumn.AllowMove = false;
			this._resultAGridColumn.OptionsColumn.AllowSize = false;
			this._resultAGridColumn.OptionsColumn.FixedWidth = true;
			this._resultAGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _resultBGridColumn
			// 
			this._resultBGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this._resultBGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._resultBGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._resultBGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this._resultBGridColumn, "_resultBGridColumn");
			this._resultBGridColumn.FieldName = "ResultB";
			this._resultBGridColumn.Name = "_resultBGridColumn";
			this._resultBGridColumn.OptionsColumn.AllowMove = false;
			this._resultBGridColumn.OptionsColumn.AllowSize = false;
			this._resultBGridColumn.OptionsColumn.FixedWidth = true;
			this._resultBGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _resultsEditorGridControl
			// 
			this.tableLayoutPanel1.SetColumnSpan(this._resultsEditorGridControl, 2);
			resources.ApplyResources(this._resultsEditorGridControl, "_resultsEditorGridControl");
			this._resultsEditorGridControl.MainView = this._resultsEditorGridView;
			this._resultsEditorGridControl.MenuManager = this.barManager1;
			this._resultsEditorGridControl.Name = "_resultsEditorGridControl";
			this._resultsEditorGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemImageComboBox1,
				this.repositoryItemSpinEdit1});
			this._resultsEditorGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this._resultsEditorGridView});
			this._resultsEditorGridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDown);
			this._resultsEditorGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
			// 
			// _resultsEditorGridView
			// 
			this._resultsEditorGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this._parameterGridColumn,
				this._normGridColumn,
				this._resultAGridColumn,
				this._resultBGridColumn,
				this._statusAGridColumn,
				this._statusBGridColumn,
				this._typeGridColumn,
				this._idGridColumn});
			styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 255);
			styleFormatCondition1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(220, 220, 225);
			styleFormatCondition1.Appearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 255);
			styleFormatCondition1.Appearance.Options.HighPriority = true;
			styleFormatCondition1.Appearance.Options.UseBackColor = true;
			styleFormatCondition1.Appearance.Options.UseBorderColor = true;
			styleFormatCondition1.ApplyToRow = true;
			styleFormatCondition1.Column = this._typeGridColumn;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition1.Value1 = "3";
			this._resultsEditorGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
				styleFormatCondition1});
			this._resultsEditorGridView.GridControl = this._resultsEditorGridControl;
			this._resultsEditorGridView.Name = "_resultsEditorGridView";
			this._resultsEditorGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this._resultsEditorGridView.OptionsView.ShowGroupPanel = false;
			this._resultsEditorGridView.OptionsView.ShowIndicator = false;
			// 
			// _parameterGridColumn
			// 
			resources.ApplyResources(this._parameterGridColumn, "_parameterGridColumn");
			this._parameterGridColumn.FieldName = "Parameter";
			this._parameterGridColumn.Name = "_parameterGridColumn";
			this._parameterGridColumn.OptionsColumn.AllowMove = false;
			this._parameterGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _normGridColumn
			// 
			this._normGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this._normGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._normGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._normGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this._normGridColumn, "_normGridColumn");
			this._normGridColumn.FieldName = "NormOrImageNumber";
			this._normGridColumn.Name = "_normGridColumn";
			this._normGridColumn.OptionsColumn.AllowMove = false;
			this._normGridColumn.OptionsColumn.AllowSize = false;
			this._normGridColumn.OptionsColumn.FixedWidth = true;
			this._normGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _statusAGridColumn
			// 
			this._statusAGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._statusAGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this._statusAGridColumn, "_statusAGridColumn");
			this._statusAGridColumn.ColumnEdit = this.repositoryItemImageComboBox1;
			this._statusAGridColumn.FieldName = "StatusA";
			this._statusAGridColumn.Name = "_statusAGridColumn";
			this._statusAGridColumn.OptionsColumn.AllowSize = false;
			this._statusAGridColumn.OptionsColumn.FixedWidth = true;
			this._statusAGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// repositoryItemImageComboBox1
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
			this.repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetString("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetString("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetString("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetString("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11"))))});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "MyTolerGreen.bmp");
			this.imageList1.Images.SetKeyName(1, "MyFaultRed.bmp");
			this.imageList1.Images.SetKeyName(2, "MyOkGreen.bmp");
			// 
			// _statusBGridColumn
			// 
			this._statusBGridColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._statusBGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this._statusBGridColumn, "_statusBGridColumn");
			this._statusBGridColumn.ColumnEdit = this.repositoryItemImageComboBox1;
			this._statusBGridColumn.FieldName = "StatusB";
			this._statusBGridColumn.Name = "_statusBGridColumn";
			this._statusBGridColumn.OptionsColumn.AllowSize = false;
			this._statusBGridColumn.OptionsColumn.FixedWidth = true;
			this._statusBGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _idGridColumn
			// 
			resources.ApplyResources(this._idGridColumn, "_idGridColumn");
			this._idGridColumn.FieldName = "ID";
			this._idGridColumn.Name = "_idGridColumn";
			this._idGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// barManager1
			// 
			this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
				((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories")))});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this._addRowBarSubItem,
				this._monoRowBarButtonItem,
				this._stereoRowBarButtonItem,
				this._compositeMonoRowBarButtonItem,
				this._compositeStereoRowBarButtonItem,
				this._pictureRowBarButtonItem,
				this._deleteRowBarButtonItem});
			this.barManager1.MaxItemId = 7;
			// 
			// _addRowBarSubItem
			// 
			resources.ApplyResources(this._addRowBarSubItem, "_addRowBarSubItem");
			this._addRowBarSubItem.CategoryGuid = new System.Guid("b7259f30-2191-40b6-b795-5cb70a4f5fda");
			this._addRowBarSubItem.Id = 0;
			this._addRowBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this._monoRowBarButtonItem),
				new DevExpress.XtraBars.LinkPersistInfo(this._compositeMonoRowBarButtonItem),
				new DevExpress.XtraBars.LinkPersistInfo(this._stereoRowBarButtonItem),
				new DevExpress.XtraBars.LinkPersistInfo(this._compositeStereoRowBarButtonItem),
				new DevExpress.XtraBars.LinkPersistInfo(this._pictureRowBarButtonItem)});
			this._addRowBarSubItem.Name = "_addRowBarSubItem";
			// 
			// _monoRowBarButtonItem
			// 
			resources.ApplyResources(this._monoRowBarButtonItem, "_monoRowBarButtonItem");
			this._monoRowBarButtonItem.CategoryGuid = new System.Guid("b7259f30-2191-40b6-b795-5cb70a4f5fda");
			this._monoRowBarButtonItem.Id = 1;
			this._monoRowBarButtonItem.Name = "_monoRowBarButtonItem";
			// 
			// _compositeMonoRowBarButtonItem
			// 
			resources.ApplyResources(this._compositeMonoRowBarButtonItem, "_compositeMonoRowBarButtonItem");
			this._compositeMonoRowBarButtonItem.CategoryGuid = new System.Guid("b7259f30-2191-40b6-b795-5cb70a4f5fda");
			this._compositeMonoRowBarButtonItem.Id = 3;
			this._compositeMonoRowBarButtonItem.Name = "_compositeMonoRowBarButtonItem";
			// 
			// _stereoRowBarButtonItem
			// 
			resources.ApplyResources(this._stereoRowBarButtonItem, "_stereoRowBarButtonItem");
			this._stereoRowBarButtonItem.CategoryGuid = new System.Guid("b7259f30-2191-40b6-b795-5cb70a4f5fda");
			this._stereoRowBarButtonItem.Id = 2;
			this._stereoRowBarButtonItem.Name = "_stereoRowBarButtonItem";
			// 
			// _compositeStereoRowBarButtonItem
			// 
			resources.ApplyResources(this._compositeStereoRowBarButtonItem, "_compositeStereoRowBarButtonItem");
			this._compositeStereoRowBarButtonItem.CategoryGuid = new System.Guid("b7259f30-2191-40b6-b795-5cb70a4f5fda");
			this._compositeStereoRowBarButtonItem.Id = 4;
			this._compositeStereoRowBarButtonItem.Name = "_compositeStereoRowBarButtonItem";
			// 
			// _pictureRowBarButtonItem
			// 
			resources.ApplyResources(this._pictureRowBarButtonItem, "_pictureRowBarButtonItem");
			this._pictureRowBarButtonItem.CategoryGuid = new System.Guid("b7259f30-2191-40b6-b795-5cb70a4f5fda");
			this._pictureRowBarButtonItem.Id = 5;
			this._pictureRowBarButtonItem.Name = "_pictureRowBarButtonItem";
			// 
			// _deleteRowBarButtonItem
			// 
			resources.ApplyResources(this._deleteRowBarButtonItem, "_deleteRowBarButtonItem");
			this._deleteRowBarButtonItem.Id = 6;
			this._deleteRowBarButtonItem.Name = "_deleteRowBarButtonItem";
			// 
			// repositoryItemSpinEdit1
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// _okSimpleButton
			// 
			resources.ApplyResources(this._okSimpleButton, "_okSimpleButton");
			this._okSimpleButton.Name = "_okSimpleButton";
			this._okSimpleButton.Click += new System.EventHandler(this._okSimpleButton_Click);
			// 
			// _cancelSimpleButton
			// 
			this._cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this._cancelSimpleButton, "_cancelSimpleButton");
			this._cancelSimpleButton.Name = "_cancelSimpleButton";
			this._cancelSimpleButton.Click += new System.EventHandler(this._cancelSimpleButton_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this._okSimpleButton, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this._resultsEditorGridControl, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._cancelSimpleButton, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.gridControl2, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// gridControl2
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.gridControl2, 2);
			resources.ApplyResources(this.gridControl2, "gridControl2");
			this.gridControl2.MainView = this.gridView2;
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemButtonEdit1});
			this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView2});
			this.gridControl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl2_MouseDown);
			// 
			// gridView2
			// 
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this._pictureNameGridColumn,
				this._pictureParameterGridColumn,
				this._picturePathGridColumn,
				this._pictureTypeGridColumn});
			this.gridView2.GridControl = this.gridControl2;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsView.ColumnAutoWidth = false;
			this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.OptionsView.ShowIndicator = false;
			// 
			// _pictureNameGridColumn
			// 
			this._pictureNameGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this._pictureNameGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this._pictureNameGridColumn, "_pictureNameGridColumn");
			this._pictureNameGridColumn.FieldName = "NormOrImageNumber";
			this._pictureNameGridColumn.Name = "_pictureNameGridColumn";
			this._pictureNameGridColumn.OptionsColumn.AllowMove = false;
			this._pictureNameGridColumn.OptionsColumn.AllowSize = false;
			this._pictureNameGridColumn.OptionsColumn.FixedWidth = true;
			this._pictureNameGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _pictureParameterGridColumn
			// 
			resources.ApplyResources(this._pictureParameterGridColumn, "_pictureParameterGridColumn");
			this._pictureParameterGridColumn.FieldName = "Parameter";
			this._pictureParameterGridColumn.Name = "_pictureParameterGridColumn";
			this._pictureParameterGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// _picturePathGridColumn
			// 
			resources.ApplyResources(this._picturePathGridColumn, "_picturePathGridColumn");
			this._picturePathGridColumn.ColumnEdit = this.repositoryItemButtonEdit1;
			this._picturePathGridColumn.FieldName = "ResultA";
			this._picturePathGridColumn.Name = "_picturePathGridColumn";
			this._picturePathGridColumn.OptionsFilter.AllowFilter = false;
			// 
			// repositoryItemButtonEdit1
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
			// 
			// _pictureTypeGridColumn
			// 
			resources.ApplyResources(this._pictureTypeGridColumn, "_pictureTypeGridColumn");
			this._pictureTypeGridColumn.FieldName = "Type";
			this._pictureTypeGridColumn.Name = "_pictureTypeGridColumn";
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this._addRowBarSubItem),
				new DevExpress.XtraBars.LinkPersistInfo(this._deleteRowBarButtonItem)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// _menuImageList
			// 
			this._menuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_menuImageList.ImageStream")));
			this._menuImageList.TransparentColor = System.Drawing.Color.Transparent;
			this._menuImageList.Images.SetKeyName(0, "Delete");
			// 
			// ResultsForm
			// 
			this.AcceptButton = this._okSimpleButton;
			this.CancelButton = this._cancelSimpleButton;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimizeBox = false;
			this.Name = "ResultsForm";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this._resultsEditorGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._resultsEditorGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraGrid.GridControl _resultsEditorGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView _resultsEditorGridView;
		private DevExpress.XtraGrid.Columns.GridColumn _parameterGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn _resultAGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn _resultBGridColumn;
		private System.Data.DataTable _table;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraGrid.Columns.GridColumn _statusAGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn _statusBGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn _normGridColumn;
		private DevExpress.XtraEditors.SimpleButton _okSimpleButton;
		private DevExpress.XtraEditors.SimpleButton _cancelSimpleButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraGrid.Columns.GridColumn _typeGridColumn;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn _pictureNameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn _picturePathGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn _pictureTypeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn _pictureParameterGridColumn;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarSubItem _addRowBarSubItem;
		private DevExpress.XtraBars.BarButtonItem _monoRowBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _stereoRowBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _compositeMonoRowBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _compositeStereoRowBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _pictureRowBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem _deleteRowBarButtonItem;
		private System.Windows.Forms.ImageList _menuImageList;
		private DevExpress.XtraGrid.Columns.GridColumn _idGridColumn;
		private DevExpress.XtraGrid.Menu.GridViewMenu _menu;
		private DevExpress.XtraGrid.Menu.GridViewMenu _pictureMenu;
	}
}
