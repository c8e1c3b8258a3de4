/*
 * A modal dialog for choosing a year and a month. It starts from the values it is given, and Year
 * and Month are read after it closes with OK. Its texts come from the ReportView.Dialogs
 * resources, which DateDlgForm also uses.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ReportView
{
    /// <summary>Picks the archive month to open: a year and a month (1-12).</summary>
    public class ArchiveDlg : XtraForm
    {
        /// <summary>
        /// GetString returns null for a key that is not in the resources, so the control is left
        /// without text.
        /// </summary>
        internal static readonly ResourceManager Texts = new ResourceManager("ReportView.Dialogs", typeof(ArchiveDlg).Assembly);

        private readonly NumericUpDown _year = new NumericUpDown();
        private readonly ComboBox _month = new ComboBox();

        public ArchiveDlg(int year, int month)
        {
            Text = Texts.GetString("Archive.Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 110);

            Controls.Add(new Label { Text = Texts.GetString("Archive.Year"), Left = 10, Top = 14, Width = 80 });
            _year.SetBounds(100, 10, 150, 20);
            _year.Minimum = 2000;
            _year.Maximum = 2100;
            // The year is kept between 2000 and 2100 because setting Value outside Minimum and
            // Maximum throws; for example, 1999 shows as 2000.
            _year.Value = Math.Max(2000, Math.Min(2100, year));
            Controls.Add(_year);

            Controls.Add(new Label { Text = Texts.GetString("Archive.Month"), Left = 10, Top = 44, Width = 80 });
            _month.SetBounds(100, 40, 150, 20);
            _month.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int m = 1; m <= 12; m++)
                _month.Items.Add(CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName(m));
            // Month 3 selects index 2; a month outside 1-12 leaves nothing selected, and Month
            // then returns 0.
            _month.SelectedIndex = month >= 1 && month <= 12 ? month - 1 : -1;
            Controls.Add(_month);

            DateDlgForm.AddButtons(this, 76);
        }

        public int Year
        {
            get { return (int)_year.Value; }
        }

        /// <summary>The chosen month, 1-12 (0 when none is chosen).</summary>
        public int Month
        {
            get { return _month.SelectedIndex + 1; }
        }
    }
}
