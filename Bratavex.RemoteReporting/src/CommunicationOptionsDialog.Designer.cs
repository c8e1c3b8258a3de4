#pragma warning disable 1591

namespace Bratavex.RemoteReporting
{
  partial class CommunicationOptionsDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CommunicationOptionsDialog ) );
      this._okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this._cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this._idTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this._requiresAuthorizationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this._proxyPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._useProxyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this._proxyUserTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._proxyPortTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this._proxyAddrTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this._passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._logOnTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._hostPortTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._hostAddrTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
      this._deviceNameTextEdit = new DevExpress.XtraEditors.TextEdit();
      ( (System.ComponentModel.ISupportInitialize)( this._idTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).BeginInit();
      this.groupControl1.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._requiresAuthorizationCheckEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyPasswordTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._useProxyCheckEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyUserTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyPortTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyAddrTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.groupControl2 ) ).BeginInit();
      this.groupControl2.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._passwordTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._logOnTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._hostPortTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._hostAddrTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._deviceNameTextEdit.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // _okSimpleButton
      // 
      this._okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources( this._okSimpleButton, "_okSimpleButton" );
      this._okSimpleButton.Name = "_okSimpleButton";
      this._okSimpleButton.Click += new System.EventHandler( this._okSimpleButton_Click );
      // 
      // _cancelSimpleButton
      // 
      this._cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources( this._cancelSimpleButton, "_cancelSimpleButton" );
      this._cancelSimpleButton.Name = "_cancelSimpleButton";
      // 
      // labelControl1
      // 
      resources.ApplyResources( this.labelControl1, "labelControl1" );
      this.labelControl1.Name = "labelControl1";
      // 
      // _idTextEdit
      // 
      resources.ApplyResources( this._idTextEdit, "_idTextEdit" );
      this._idTextEdit.Name = "_idTextEdit";
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add( this._requiresAuthorizationCheckEdit );
      this.groupControl1.Controls.Add( this._proxyPasswordTextEdit );
      this.groupControl1.Controls.Add( this._useProxyCheckEdit );
      this.groupControl1.Controls.Add( this._proxyUserTextEdit );
      this.groupControl1.Controls.Add( this._proxyPortTextEdit );
      this.groupControl1.Controls.Add( this.labelControl9 );
      this.groupControl1.Controls.Add( this._proxyAddrTextEdit );
      this.groupControl1.Controls.Add( this.labelControl4 );
      this.groupControl1.Controls.Add( this.labelControl6 );
      this.groupControl1.Controls.Add( this.labelControl5 );
      resources.ApplyResources( this.groupControl1, "groupControl1" );
      this.groupControl1.Name = "groupControl1";
      // 
      // _requiresAuthorizationCheckEdit
      // 
      resources.ApplyResources( this._requiresAuthorizationCheckEdit, "_requiresAuthorizationCheckEdit" );
      this._requiresAuthorizationCheckEdit.Name = "_requiresAuthorizationCheckEdit";
      this._requiresAuthorizationCheckEdit.Properties.Caption = resources.GetString( "_requiresAuthorizationCheckEdit.Properties.Caption" );
      this._requiresAuthorizationCheckEdit.CheckedChanged += new System.EventHandler( this._requiresAuthorizationCheckEdit_CheckedChanged );
      // 
      // _proxyPasswordTextEdit
      // 
      resources.ApplyResources( this._proxyPasswordTextEdit, "_proxyPasswordTextEdit" );
      this._proxyPasswordTextEdit.Name = "_proxyPasswordTextEdit";
      this._proxyPasswordTextEdit.Properties.PasswordChar = '*';
      // 
      // _useProxyCheckEdit
      // 
      resources.ApplyResources( this._useProxyCheckEdit, "_useProxyCheckEdit" );
      this._useProxyCheckEdit.Name = "_useProxyCheckEdit";
      this._useProxyCheckEdit.Properties.Caption = resources.GetString( "_useProxyCheckEdit.Properties.Caption" );
      this._useProxyCheckEdit.CheckedChanged += new System.EventHandler( this._useProxyCheckEdit_CheckedChanged );
      // 
      // _proxyUserTextEdit
      // 
      resources.ApplyResources( this._proxyUserTextEdit, "_proxyUserTextEdit" );
      this._proxyUserTextEdit.Name = "_proxyUserTextEdit";
      // 
      // _proxyPortTextEdit
      // 
      resources.ApplyResources( this._proxyPortTextEdit, "_proxyPortTextEdit" );
      this._proxyPortTextEdit.Name = "_proxyPortTextEdit";
      this._proxyPortTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this._proxyPortTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this._proxyPortTextEdit.Properties.Mask.EditMask = resources.GetString( "_proxyPortTextEdit.Properties.Mask.EditMask" );
      this._proxyPortTextEdit.Properties.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "_proxyPortTextEdit.Properties.Mask.MaskType" ) ) );
      this._proxyPortTextEdit.Validating += new System.ComponentModel.CancelEventHandler( this._proxyPortTextEdit_Validating );
      // 
      // labelControl9
      // 
      resources.ApplyResources( this.labelControl9, "labelControl9" );
      this.labelControl9.Name = "labelControl9";
      // 
      // _proxyAddrTextEdit
      // 
      resources.ApplyResources( this._proxyAddrTextEdit, "_proxyAddrTextEdit" );
      this._proxyAddrTextEdit.Name = "_proxyAddrTextEdit";
      // 
      // labelControl4
      // 
      resources.ApplyResources( this.labelControl4, "labelControl4" );
      this.labelControl4.Name = "labelControl4";
      // 
      // labelControl6
      // 
      resources.ApplyResources( this.labelControl6, "labelControl6" );
      this.labelControl6.Name = "labelControl6";
      // 
      // labelControl5
      // 
      resources.ApplyResources( this.labelControl5, "labelControl5" );
      this.labelControl5.Name = "labelControl5";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add( this._passwordTextEdit );
      this.groupControl2.Controls.Add( this._logOnTextEdit );
      this.groupControl2.Controls.Add( this._hostPortTextEdit );
      this.groupControl2.Controls.Add( this._hostAddrTextEdit );
      this.groupControl2.Controls.Add( this.labelControl8 );
      this.groupControl2.Controls.Add( this.labelControl2 );
      this.groupControl2.Controls.Add( this.labelControl3 );
      this.groupControl2.Controls.Add( this.labelControl7 );
      resources.ApplyResources( this.groupControl2, "groupControl2" );
      this.groupControl2.Name = "groupControl2";
      // 
      // _passwordTextEdit
      // 
      resources.ApplyResources( this._passwordTextEdit, "_passwordTextEdit" );
      this._passwordTextEdit.Name = "_passwordTextEdit";
      this._passwordTextEdit.Properties.PasswordChar = '*';
      // 
      // _logOnTextEdit
      // 
      resources.ApplyResources( this._logOnTextEdit, "_logOnTextEdit" );
      this._logOnTextEdit.Name = "_logOnTextEdit";
      // 
      // _hostPortTextEdit
      // 
      resources.ApplyResources( this._hostPortTextEdit, "_hostPortTextEdit" );
      this._hostPortTextEdit.Name = "_hostPortTextEdit";
      this._hostPortTextEdit.Properties.DisplayFormat.FormatString = "####";
      this._hostPortTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this._hostPortTextEdit.Properties.EditFormat.FormatString = "####";
      this._hostPortTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this._hostPortTextEdit.Properties.Mask.EditMask = resources.GetString( "_hostPortTextEdit.Properties.Mask.EditMask" );
      this._hostPortTextEdit.Properties.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "_hostPortTextEdit.Properties.Mask.MaskType" ) ) );
      this._hostPortTextEdit.Validating += new System.ComponentModel.CancelEventHandler( this._hostPortTextEdit_Validating );
      // 
      // _hostAddrTextEdit
      // 
      resources.ApplyResources( this._hostAddrTextEdit, "_hostAddrTextEdit" );
      this._hostAddrTextEdit.Name = "_hostAddrTextEdit";
      // 
      // labelControl8
      // 
      resources.ApplyResources( this.labelControl8, "labelControl8" );
      this.labelControl8.Name = "labelControl8";
      // 
      // labelControl2
      // 
      resources.ApplyResources( this.labelControl2, "labelControl2" );
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      resources.ApplyResources( this.labelControl3, "labelControl3" );
      this.labelControl3.Name = "labelControl3";
      // 
      // labelControl7
      // 
      resources.ApplyResources( this.labelControl7, "labelControl7" );
      this.labelControl7.Name = "labelControl7";
      // 
      // labelControl10
      // 
      resources.ApplyResources( this.labelControl10, "labelControl10" );
      this.labelControl10.Name = "labelControl10";
      // 
      // _deviceNameTextEdit
      // 
      resources.ApplyResources( this._deviceNameTextEdit, "_deviceNameTextEdit" );
      this._deviceNameTextEdit.Name = "_deviceNameTextEdit";
      // 
      // CommunicationOptionsDialog
      // 
      this.AcceptButton = this._okSimpleButton;
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this._cancelSimpleButton;
      this.Controls.Add( this.groupControl2 );
      this.Controls.Add( this.groupControl1 );
      this.Controls.Add( this._deviceNameTextEdit );
      this.Controls.Add( this.labelControl10 );
      this.Controls.Add( this._idTextEdit );
      this.Controls.Add( this.labelControl1 );
      this.Controls.Add( this._cancelSimpleButton );
      this.Controls.Add( this._okSimpleButton );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "CommunicationOptionsDialog";
      this.ShowInTaskbar = false;
      ( (System.ComponentModel.ISupportInitialize)( this._idTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).EndInit();
      this.groupControl1.ResumeLayout( false );
      this.groupControl1.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._requiresAuthorizationCheckEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyPasswordTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._useProxyCheckEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyUserTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyPortTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._proxyAddrTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.groupControl2 ) ).EndInit();
      this.groupControl2.ResumeLayout( false );
      this.groupControl2.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._passwordTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._logOnTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._hostPortTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._hostAddrTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._deviceNameTextEdit.Properties ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton _okSimpleButton;
    private DevExpress.XtraEditors.SimpleButton _cancelSimpleButton;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.TextEdit _idTextEdit;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.CheckEdit _requiresAuthorizationCheckEdit;
    private DevExpress.XtraEditors.TextEdit _proxyPasswordTextEdit;
    private DevExpress.XtraEditors.CheckEdit _useProxyCheckEdit;
    private DevExpress.XtraEditors.TextEdit _proxyUserTextEdit;
    private DevExpress.XtraEditors.TextEdit _proxyAddrTextEdit;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private DevExpress.XtraEditors.TextEdit _passwordTextEdit;
    private DevExpress.XtraEditors.TextEdit _logOnTextEdit;
    private DevExpress.XtraEditors.TextEdit _hostAddrTextEdit;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.TextEdit _hostPortTextEdit;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.TextEdit _proxyPortTextEdit;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.LabelControl labelControl10;
    private DevExpress.XtraEditors.TextEdit _deviceNameTextEdit;
  }
}
