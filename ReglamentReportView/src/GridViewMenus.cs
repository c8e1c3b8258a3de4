namespace ReglamentReportView
{
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Контекстное меню таблицы результатов: добавление параметра каждого вида на место
    /// выделенной строки и удаление выделенной строки.
    /// </summary>
    internal class GridViewRowManipulationMenu : GridViewMenu
    {
        public GridViewRowManipulationMenu(GridView view) : base(view) { }

        public override void Init(object hitInfo)
        {
            Items.Clear();
            // Коды видов строк те, что читает ReportTableManager: 0 моно, 1 с рисунком, 2 стерео,
            // 3 заголовок составного параметра, за ним его первая подстрока 4 (моно) или 5 (стерео).
            ToolStripMenuItem add = new ToolStripMenuItem(Mess.ResultEditor.Menu.AddParameter);
            add.DropDownItems.Add(Mess.ResultEditor.Menu.ParameterMono, null, (s, e) => AddRows("0"));
            add.DropDownItems.Add(Mess.ResultEditor.Menu.ParameterStereo, null, (s, e) => AddRows("2"));
            add.DropDownItems.Add(Mess.ResultEditor.Menu.CompositeParameterMono, null, (s, e) => AddRows("3", "4"));
            add.DropDownItems.Add(Mess.ResultEditor.Menu.CompositeParameterStereo, null, (s, e) => AddRows("3", "5"));
            add.DropDownItems.Add(Mess.ResultEditor.Menu.ParameterWithPicture, null, (s, e) => AddRows("1"));
            Items.Add(add);
            AddDeleteItem();
        }

        protected void AddDeleteItem()
        {
            Items.Add(Mess.ResultEditor.Menu.DeleteParameter, null, (s, e) => { View.CloseEditor(); View.DeleteRow(View.FocusedRowHandle); });
        }

        /// <summary>
        /// Вставляет строки указанных видов на место выделенной строки (в конец, если ее нет)
        /// и выделяет первую из них.
        /// </summary>
        protected void AddRows(params string[] types)
        {
            View.CloseEditor();
            DataTable table = View.DataTable;
            DataRow focused = View.GetDataRow(View.FocusedRowHandle);
            int index = focused == null ? table.Rows.Count : table.Rows.IndexOf(focused);
            DataRow first = null;
            foreach (string type in types)
            {
                DataRow row = table.NewRow();
                Set(row, "Type", type);
                // Номер рисунка: следующий за последним рисунком, так что параметр с рисунком
                // ссылается на рисунок, который будет добавлен следом.
                Set(row, "NormOrImageNumber", type == "1" || type == "6" ? NextPictureNumber(table) : "");
                Set(row, "StatusA", type == "3" || type == "6" ? "" : "0");
                Set(row, "StatusB", type == "2" || type == "5" ? "0" : "");
                Set(row, "ID", "0");
                table.Rows.InsertAt(row, index++);
                if (first == null) first = row;
            }
            for (int handle = 0; handle < View.DataRowCount; handle++)
                if (View.GetDataRow(handle) == first) View.FocusedRowHandle = handle;
        }

        private static void Set(DataRow row, string column, string value)
        {
            if (row.Table.Columns.Contains(column)) row[column] = value;
        }

        private static string NextPictureNumber(DataTable table)
        {
            int last = 0, number;
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted && row["Type"].ToString() == "6"
                    && int.TryParse(row["NormOrImageNumber"].ToString(), out number) && number > last)
                    last = number;
            return (last + 1).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Контекстное меню таблицы рисунков: добавление рисунка и удаление.</summary>
    internal class GridViewPictureRowManipulationMenu : GridViewRowManipulationMenu
    {
        public GridViewPictureRowManipulationMenu(GridView view) : base(view) { }

        public override void Init(object hitInfo)
        {
            Items.Clear();
            Items.Add(Mess.ResultEditor.Menu.AddPicture, null, (s, e) => AddRows("6"));
            AddDeleteItem();
        }
    }
}
