namespace ReglamentReportView
{
    partial class DataDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataDialog));
            this.cityEdit = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.approvedEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.approvedEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.commitEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.commitEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this._commitedDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this._approvedDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cityEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._commitedDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._commitedDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._approvedDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._approvedDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cityEdit
            // 
            resources.ApplyResources(this.cityEdit, "cityEdit");
            this.cityEdit.Name = "cityEdit";
            this.cityEdit.Properties.Mask.EditMask = resources.GetString("cityEdit.Properties.Mask.EditMask");
            this.cityEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cityEdit.Properties.Mask.IgnoreMaskBlank")));
            this.cityEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cityEdit.Properties.Mask.SaveLiteral")));
            this.cityEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cityEdit.Properties.Mask.ShowPlaceHolders")));
            this.cityEdit.Properties.NullValuePrompt = resources.GetString("cityEdit.Properties.NullValuePrompt");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // approvedEdit1
            // 
            resources.ApplyResources(this.approvedEdit1, "approvedEdit1");
            this.approvedEdit1.Name = "approvedEdit1";
            this.approvedEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("approvedEdit1.Properties.AutoHeight")));
            this.approvedEdit1.Properties.Mask.EditMask = resources.GetString("approvedEdit1.Properties.Mask.EditMask");
            this.approvedEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("approvedEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.approvedEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("approvedEdit1.Properties.Mask.SaveLiteral")));
            this.approvedEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("approvedEdit1.Properties.Mask.ShowPlaceHolders")));
            this.approvedEdit1.Properties.NullValuePrompt = resources.GetString("approvedEdit1.Properties.NullValuePrompt");
            // 
            // approvedEdit2
            // 
            resources.ApplyResources(this.approvedEdit2, "approvedEdit2");
            this.approvedEdit2.Name = "approvedEdit2";
            this.approvedEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("approvedEdit2.Properties.AutoHeight")));
            this.approvedEdit2.Properties.Mask.EditMask = resources.GetString("approvedEdit2.Properties.Mask.EditMask");
            this.approvedEdit2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("approvedEdit2.Properties.Mask.IgnoreMaskBlank")));
            this.approvedEdit2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("approvedEdit2.Properties.Mask.SaveLiteral")));
            this.approvedEdit2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("approvedEdit2.Properties.Mask.ShowPlaceHolders")));
            this.approvedEdit2.Properties.NullValuePrompt = resources.GetString("approvedEdit2.Properties.NullValuePrompt");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _okButton
            // 
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // commitEdit2
            // 
            resources.ApplyResources(this.commitEdit2, "commitEdit2");
            this.commitEdit2.Name = "commitEdit2";
            this.commitEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("commitEdit2.Properties.AutoHeight")));
            this.commitEdit2.Properties.Mask.EditMask = resources.GetString("commitEdit2.Properties.Mask.EditMask");
            this.commitEdit2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("commitEdit2.Properties.Mask.IgnoreMaskBlank")));
            this.commitEdit2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("commitEdit2.Properties.Mask.SaveLiteral")));
            this.commitEdit2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("commitEdit2.Properties.Mask.ShowPlaceHolders")));
            this.commitEdit2.Properties.NullValuePrompt = resources.GetString("commitEdit2.Properties.NullValuePrompt");
            // 
            // commitEdit1
            // 
            resources.ApplyResources(this.commitEdit1, "commitEdit1");
            this.commitEdit1.Name = "commitEdit1";
            this.commitEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("commitEdit1.Properties.AutoHeight")));
            this.commitEdit1.Properties.Mask.EditMask = resources.GetString("commitEdit1.Properties.Mask.EditMask");
            this.commitEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("commitEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.commitEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("commitEdit1.Properties.Mask.SaveLiteral")));
            this.commitEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("commitEdit1.Properties.Mask.ShowPlaceHolders")));
            this.commitEdit1.Properties.NullValuePrompt = resources.GetString("commitEdit1.Properties.NullValuePrompt");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this._commitedDateEdit);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.commitEdit1);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.commitEdit2);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // _commitedDateEdit
            // 
            resources.ApplyResources(this._commitedDateEdit, "_commitedDateEdit");
            this._commitedDateEdit.Name = "_commitedDateEdit";
            this._commitedDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._commitedDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._commitedDateEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_commitedDateEdit.Properties.AutoHeight")));
            this._commitedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_commitedDateEdit.Properties.Buttons"))))});
            this._commitedDateEdit.Properties.Mask.EditMask = resources.GetString("_commitedDateEdit.Properties.Mask.EditMask");
            this._commitedDateEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("_commitedDateEdit.Properties.Mask.IgnoreMaskBlank")));
            this._commitedDateEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_commitedDateEdit.Properties.Mask.MaskType")));
            this._commitedDateEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("_commitedDateEdit.Properties.Mask.SaveLiteral")));
            this._commitedDateEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_commitedDateEdit.Properties.Mask.ShowPlaceHolders")));
            this._commitedDateEdit.Properties.NullValuePrompt = resources.GetString("_commitedDateEdit.Properties.NullValuePrompt");
            this._commitedDateEdit.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("_commitedDateEdit.Properties.VistaTimeProperties.AutoHeight")));
            this._commitedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._commitedDateEdit.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("_commitedDateEdit.Properties.VistaTimeProperties.Mask.EditMask");
            this._commitedDateEdit.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("_commitedDateEdit.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this._commitedDateEdit.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_commitedDateEdit.Properties.VistaTimeProperties.Mask.MaskType")));
            this._commitedDateEdit.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("_commitedDateEdit.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this._commitedDateEdit.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_commitedDateEdit.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this._commitedDateEdit.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("_commitedDateEdit.Properties.VistaTimeProperties.NullValuePrompt");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this._approvedDateEdit);
            this.groupControl2.Controls.Add(this.approvedEdit1);
            this.groupControl2.Controls.Add(this.approvedEdit2);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Controls.Add(this.label4);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // _approvedDateEdit
            // 
            resources.ApplyResources(this._approvedDateEdit, "_approvedDateEdit");
            this._approvedDateEdit.Name = "_approvedDateEdit";
            this._approvedDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._approvedDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._approvedDateEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_approvedDateEdit.Properties.AutoHeight")));
            this._approvedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_approvedDateEdit.Properties.Buttons"))))});
            this._approvedDateEdit.Properties.Mask.EditMask = resources.GetString("_approvedDateEdit.Properties.Mask.EditMask");
            this._approvedDateEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("_approvedDateEdit.Properties.Mask.IgnoreMaskBlank")));
            this._approvedDateEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_approvedDateEdit.Properties.Mask.MaskType")));
            this._approvedDateEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("_approvedDateEdit.Properties.Mask.SaveLiteral")));
            this._approvedDateEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_approvedDateEdit.Properties.Mask.ShowPlaceHolders")));
            this._approvedDateEdit.Properties.NullValuePrompt = resources.GetString("_approvedDateEdit.Properties.NullValuePrompt");
            this._approvedDateEdit.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("_approvedDateEdit.Properties.VistaTimeProperties.AutoHeight")));
            this._approvedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._approvedDateEdit.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("_approvedDateEdit.Properties.VistaTimeProperties.Mask.EditMask");
            this._approvedDateEdit.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("_approvedDateEdit.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this._approvedDateEdit.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_approvedDateEdit.Properties.VistaTimeProperties.Mask.MaskType")));
            this._approvedDateEdit.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("_approvedDateEdit.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this._approvedDateEdit.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_approvedDateEdit.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this._approvedDateEdit.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("_approvedDateEdit.Properties.VistaTimeProperties.NullValuePrompt");
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // DataDialog
            // 
            this.AcceptButton = this._okButton;
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this._cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cityEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.cityEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._commitedDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._commitedDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._approvedDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._approvedDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit cityEdit;
        private DevExpress.XtraEditors.TextEdit approvedEdit1;
        private DevExpress.XtraEditors.TextEdit approvedEdit2;
        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit commitEdit2;
        private DevExpress.XtraEditors.TextEdit commitEdit1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.DateEdit _commitedDateEdit;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.DateEdit _approvedDateEdit;
        private System.Windows.Forms.Label label7;
        #endregion

    }
}
