// Members that the report stand-in adds to the printing system stand-in: the laid-out pages of the
// report it belongs to, which the print control shows.
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    public partial class PrintingSystem
    {
        public List<ReportPage> ReportPages { get; private set; } = new List<ReportPage>();
        public event EventHandler ReportPagesChanged;

        internal void SetReportPages(List<ReportPage> pages)
        {
            ReportPages = pages;
            ReportPagesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemImageComboBox
    {
        public DevExpress.XtraEditors.Controls.EditorButtonCollection Buttons { get; } = new DevExpress.XtraEditors.Controls.EditorButtonCollection();
    }
}
