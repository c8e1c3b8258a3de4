/*
 * A modal dialog that edits the first row of a report-info table in a vertical property grid. The
 * constructor copies that row into a private table with typed columns. App.ReportCreationTime
 * turns the stored date and time strings into one value, whose date and time of day fill the Date
 * and Time columns. OK writes the edited values back into the caller's first row, turning date and
 * time back into strings, and accepts changes on both tables; Cancel writes nothing. The time
 * editor's parse handler converts its DateTime into the TimeSpan that the Time column holds.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ReglamentReportView
{
    internal class ReportInfoEditingForm : DevExpress.XtraEditors.XtraForm
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton _cancelSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _okSimpleButton;
        private DevExpress.XtraVerticalGrid.VGridControl _reportInfoVGridControl;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _measurementModeEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _dateEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _timeEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _tableHeaderEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _normativeDocEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _equipmentEditorRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;

        /// <summary>
        /// Typed copy that the grid is bound to; this form creates it and disposes it.
        /// </summary>
        private DataTable _table = null;
        /// <summary>
        /// Caller's table; it is written only by the OK handler.
        /// </summary>
        private DataTable _referenceTable;
        
        public ReportInfoEditingForm(DataTable table)
        {
            InitializeComponent();
            _referenceTable = table;
            // Edits go to this private copy, so cancelling leaves the caller's table untouched.
            _table = new DataTable();
            _table.BeginInit();
            // Same UI culture that the OK handler uses to format the date it writes back.
            _table.Locale = Thread.CurrentThread.CurrentUICulture;
            _table.Columns.Add("MeasurementMode", typeof(string));
            _table.Columns.Add("Date", typeof(DateTime));
            _table.Columns.Add("Time", typeof(TimeSpan));
            _table.Columns.Add("TableHeader", typeof(string));
            _table.Columns.Add("NormativeDoc", typeof(string));
            _table.Columns.Add("Equipment", typeof(string));
            _table.EndInit();
            // Only the first row is read, so the passed table must have at least one row.
            var creationTime = App.ReportCreationTime(table.Rows[0]["Date"].ToString(),table.Rows[0]["Time"].ToString());
            
            // Values must follow the order of the Columns.Add calls above.
            _table.Rows.Add(
                table.Rows[0]["MeasurementMode"].ToString(),
                creationTime,
                creationTime.TimeOfDay,
                table.Rows[0]["TableHeader"],
                table.Rows[0]["NormativeDoc"], 
                table.Rows[0]["Equipment"]);
            // Grid rows bind to these columns through FieldName strings set in
            // InitializeComponent, so renaming a column here means changing the matching FieldName
            // there.
            _reportInfoVGridControl.DataSource = _table;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
                // Only the copy is owned and disposed here; the caller's table is not.
                if (_table != null)
                    _table.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer setup: Cancel is the form's CancelButton and OK its AcceptButton, so Enter and
        /// Esc trigger them; the time row shows and edits "HH:mm" and its parse event is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportInfoEditingForm));
            this._cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._reportInfoVGridControl = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this._measurementModeEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._dateEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._timeEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._tableHeaderEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._normativeDocEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._equipmentEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this._reportInfoVGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _cancelSimpleButton
            // 
            this._cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._cancelSimpleButton, "_cancelSimpleButton");
            this._cancelSimpleButton.Name = "_cancelSimpleButton";
            this._cancelSimpleButton.Click += new System.EventHandler(this._cancelSimpleButton_Click);
            // 
            // _okSimpleButton
            // 
            resources.ApplyResources(this._okSimpleButton, "_okSimpleButton");
            this._okSimpleButton.Name = "_okSimpleButton";
            this._okSimpleButton.Click += new System.EventHandler(this._okSimpleButton_Click);
            // 
            // _reportInfoVGridControl
            // 
            resources.ApplyResources(this._reportInfoVGridControl, "_reportInfoVGridControl");
            this._reportInfoVGridControl.Name = "_reportInfoVGridControl";
            this._reportInfoVGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemDateEdit1,
            this.repositoryItemTimeEdit1});
            this._reportInfoVGridControl.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this._measurementModeEditorRow,
            this._dateEditorRow,
            this._timeEditorRow,
            this._tableHeaderEditorRow,
            this._normativeDocEditorRow,
            this._equipmentEditorRow});
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBox1.Items"),
            resources.GetString("repositoryItemComboBox1.Items1")});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // 
            // 
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemTimeEdit1
            // 
            resources.ApplyResources(this.repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.DisplayFormat.FormatString = "HH:mm";
            this.repositoryItemTimeEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.EditFormat.FormatString = "HH:mm";
            this.repositoryItemTimeEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemTimeEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeEdit1.Mask.EditMask");
            this.repositoryItemTimeEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTimeEdit1.Mask.MaskType")));
            this.repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemTimeEdit1_ParseEditValue);
            // 
            // _measurementModeEditorRow
            // 
            resources.ApplyResources(this._measurementModeEditorRow, "_measurementModeEditorRow");
            this._measurementModeEditorRow.Properties.Caption = resources.GetString("_measurementModeEditorRow.Properties.Caption");
            this._measurementModeEditorRow.Properties.FieldName = "MeasurementMode";
            this._measurementModeEditorRow.Properties.RowEdit = this.repositoryItemComboBox1;
            // 
            // _dateEditorRow
            // 
            resources.ApplyResources(this._dateEditorRow, "_dateEditorRow");
            this._dateEditorRow.Properties.Caption = resources.GetString("_dateEditorRow.Properties.Caption");
            this._dateEditorRow.Properties.FieldName = "Date";
            this._dateEditorRow.Properties.RowEdit = this.repositoryItemDateEdit1;
            // 
            // _timeEditorRow
            // 
            resources.ApplyResources(this._timeEditorRow, "_timeEditorRow");
            this._timeEditorRow.Properties.Caption = resources.GetString("_timeEditorRow.Properties.Caption");
            this._timeEditorRow.Properties.FieldName = "Time";
            this._timeEditorRow.Properties.RowEdit = this.repositoryItemTimeEdit1;
            // 
            // _tableHeaderEditorRow
            // 
            resources.ApplyResources(this._tableHeaderEditorRow, "_tableHeaderEditorRow");
            this._tableHeaderEditorRow.Properties.Caption = resources.GetString("_tableHeaderEditorRow.Properties.Caption");
            this._tableHeaderEditorRow.Properties.FieldName = "TableHeader";
            // 
            // _normativeDocEditorRow
            // 
            resources.ApplyResources(this._normativeDocEditorRow, "_normativeDocEditorRow");
            this._normativeDocEditorRow.Properties.Caption = resources.GetString("_normativeDocEditorRow.Properties.Caption");
            this._normativeDocEditorRow.Properties.FieldName = "NormativeDoc";
            // 
            // _equipmentEditorRow
            // 
            resources.ApplyResources(this._equipmentEditorRow, "_equipmentEditorRow");
            this._equipmentEditorRow.Properties.Caption = resources.GetString("_equipmentEditorRow.Properties.Caption");
            this._equipmentEditorRow.Properties.FieldName = "Equipment";
            // 
            // ReportInfoEditingForm
            // 
            this.AcceptButton = this._okSimpleButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelSimpleButton;
            this.Controls.Add(this._reportInfoVGridControl);
            this.Controls.Add(this._cancelSimpleButton);
            this.Controls.Add(this._okSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportInfoEditingForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._reportInfoVGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private void _okSimpleButton_Click(object sender, EventArgs e)
        {
            // With no copy to read, the dialog ends as Cancel and nothing is written back.
            if (_table == null)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = DialogResult.OK;
                _table.AcceptChanges();
                _referenceTable.BeginInit();
                _referenceTable.Rows[0]["MeasurementMode"] = _table.Rows[0]["MeasurementMode"];
                // A cleared date or time cell keeps the value the report had.
                var oldCreationTime = App.ReportCreationTime(_referenceTable.Rows[0]["Date"].ToString(), _referenceTable.Rows[0]["Time"].ToString());
                // A cleared cell holds DBNull, which `as DateTime?` turns into null, so the old
                // creation time is used instead.
                var date = _table.Rows[0]["Date"] as DateTime? ?? oldCreationTime;
                // The date is written back as a long date string in the current UI culture, not as
                // a DateTime.
                _referenceTable.Rows[0]["Date"] = date.ToString("D", CultureInfo.CurrentUICulture.DateTimeFormat);
                // As with the date, DBNull falls back, here to the old time of day.
                var time = _table.Rows[0]["Time"] as TimeSpan? ?? oldCreationTime.TimeOfDay;
                // Hours are not zero-padded and minutes are, so 9 h 5 min becomes "[9:05]"; any
                // whole days in the TimeSpan are dropped.
                _referenceTable.Rows[0]["Time"] = "[" + time.Hours + ":" + time.Minutes.ToString("D2") + "]";

                _referenceTable.Rows[0]["TableHeader"] = _table.Rows[0]["TableHeader"];
                _referenceTable.Rows[0]["NormativeDoc"] = _table.Rows[0]["NormativeDoc"];
                _referenceTable.Rows[0]["Equipment"] = _table.Rows[0]["Equipment"];
                _referenceTable.EndInit();
                // Marks the updated row as unchanged, so a caller that inspects RowState after the
                // dialog will not see these writes as modifications.
                _referenceTable.AcceptChanges();
            }
           // Runs on both branches, after DialogResult has been set.
           Close();        
        }

        private void _cancelSimpleButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();        
        }

        private void repositoryItemTimeEdit1_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            try
            {
                // The time editor produces a DateTime, but the Time column holds a TimeSpan, so
                // only the time of day is kept.
                DateTime time = (DateTime)e.Value;
                // For example, a parsed value of 14:30 on any date becomes a TimeSpan of 14 h 30
                // min.
                e.Value = time.TimeOfDay;
                e.Handled = true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is NullReferenceException)
            {
                // A value that is not a DateTime, or no value, is passed on unchanged rather than
                // failing the edit.
                e.Handled = true;
            }
        }
    }
}
