namespace ReglamentReportView
{
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Контекстное меню таблицы результатов. Пока только удаляет строку; добавление строк
    /// каждого вида ещё не сделано.
    /// </summary>
    internal class GridViewRowManipulationMenu : GridViewMenu
    {
        public GridViewRowManipulationMenu(GridView view) : base(view) { }

        public override void Init(object hitInfo)
        {
            Items.Clear();
            Items.Add(Mess.ResultEditor.Menu.DeleteParameter, null, (s, e) => View.DeleteRow(View.FocusedRowHandle));
        }
    }

    /// <summary>Контекстное меню таблицы рисунков. Пока только удаляет строку.</summary>
    internal class GridViewPictureRowManipulationMenu : GridViewRowManipulationMenu
    {
        public GridViewPictureRowManipulationMenu(GridView view) : base(view) { }
    }
}
