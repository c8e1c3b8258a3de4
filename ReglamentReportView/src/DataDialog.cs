/*
 * Lets the user edit a StampData record in a dialog. The constructor copies the city, two commit
 * labels, two approved labels and two dates into the editors. The OK click handler writes the
 * editor values back into _stamp. A DateTime.MinValue date shows as an empty date editor, and an
 * empty editor is stored back as MinValue. Cancel has no handler, so nothing is written back on
 * that path.
 */
namespace ReglamentReportView
{
    using System;
    using System.Windows.Forms;

    internal partial class DataDialog : DevExpress.XtraEditors.XtraForm
    {
        public DataDialog(StampData data)
        {
            // Creates the container before InitializeComponent so the designer Dispose has a
            // non-null container to release.
            components = new System.ComponentModel.Container();
            InitializeComponent();

            _stamp = data;
            this.cityEdit.Text = _stamp.CityName;
            this.commitEdit1.Text = _stamp.CommitLabel1;
            this.commitEdit2.Text = _stamp.CommitLabel2;
            this.approvedEdit1.Text = _stamp.ApprovedLabel1;
            this.approvedEdit2.Text = _stamp.ApprovedLabel2;
            // MinValue marks "no date"; a null EditValue leaves the date editor blank instead of
            // showing year 1.
            if(_stamp.ApprovedDate == DateTime.MinValue)
                this._approvedDateEdit.EditValue = null;
            else
                this._approvedDateEdit.EditValue = _stamp.ApprovedDate;
            if(_stamp.CommitDate == DateTime.MinValue)
                this._commitedDateEdit.EditValue = null;
            else
                this._commitedDateEdit.EditValue = _stamp.CommitDate;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            _stamp.CityName = this.cityEdit.Text;
            _stamp.CommitLabel1 = this.commitEdit1.Text;
            _stamp.CommitLabel2 = this.commitEdit2.Text;
            _stamp.ApprovedLabel1 = this.approvedEdit1.Text;
            _stamp.ApprovedLabel2 = this.approvedEdit2.Text;
            // A non-null EditValue is cast straight to DateTime. An empty editor is saved as
            // MinValue, which mirrors the constructor's mapping.
            if(this._approvedDateEdit.EditValue != null)
                _stamp.ApprovedDate = (DateTime) this._approvedDateEdit.EditValue;
            else
                _stamp.ApprovedDate = DateTime.MinValue;
            if(this._commitedDateEdit.EditValue != null)
                _stamp.CommitDate = (DateTime)this._commitedDateEdit.EditValue;
            else
                _stamp.CommitDate = DateTime.MinValue;
        }

        private StampData _stamp;
    }
}
