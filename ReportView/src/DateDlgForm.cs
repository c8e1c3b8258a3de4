/*
 * A modal dialog with a From date and a To date, set and read through MinDate and MaxDate.
 * AddButtons gives this form, and ArchiveDlg, the same OK and Cancel row.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ReportView
{
    /// <summary>The custom time range of the time column filter: from MinDate to MaxDate (dates).</summary>
    public class DateDlgForm : XtraForm
    {
        private readonly DateTimePicker _from = new DateTimePicker();
        private readonly DateTimePicker _to = new DateTimePicker();

        public DateDlgForm()
        {
            Text = ArchiveDlg.Texts.GetString("Date.Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 110);

            Controls.Add(new Label { Text = ArchiveDlg.Texts.GetString("Date.From"), Left = 10, Top = 14, Width = 80 });
            _from.SetBounds(100, 10, 150, 20);
            _from.Format = DateTimePickerFormat.Short;
            Controls.Add(_from);

            Controls.Add(new Label { Text = ArchiveDlg.Texts.GetString("Date.To"), Left = 10, Top = 44, Width = 80 });
            _to.SetBounds(100, 40, 150, 20);
            _to.Format = DateTimePickerFormat.Short;
            Controls.Add(_to);

            AddButtons(this, 76);
        }

        public DateTime MinDate
        {
            // Reading drops the time of day, so a value set to 14:30 comes back as midnight of the
            // same day.
            get { return _from.Value.Date; }
            // DateTimePicker throws for dates outside its own range, which starts in 1753, so
            // DateTime.MinValue cannot be set here.
            set { _from.Value = value; }
        }

        public DateTime MaxDate
        {
            get { return _to.Value.Date; }
            set { _to.Value = value; }
        }

        /// <summary>Adds the OK and Cancel buttons at the given height of a dialog.</summary>
        internal static void AddButtons(Form form, int top)
        {
            // The buttons sit at x 90 and 175 and are 75 wide, so Cancel ends at 250, 10 short of
            // the 260-wide client area of both dialogs.
            SimpleButton ok = new SimpleButton { Text = ArchiveDlg.Texts.GetString("Btn.Ok"), DialogResult = DialogResult.OK, Left = 90, Top = top, Width = 75 };
            SimpleButton cancel = new SimpleButton { Text = ArchiveDlg.Texts.GetString("Btn.Cancel"), DialogResult = DialogResult.Cancel, Left = 175, Top = top, Width = 75 };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // These let Enter and Esc close the dialog, and each button's DialogResult becomes the
            // result of a modal form.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }
    }
}
