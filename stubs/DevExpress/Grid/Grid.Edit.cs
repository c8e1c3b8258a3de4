// Stand-in for the DevExpress grid (DevExpress.XtraGrid), members the results editor needs: cells of a
// column whose editor is a button edit show its button at their right end; a click on it raises the
// repository item's ButtonClick with that cell focused; a right click focuses its row and the grid; a click on an
// image combo box cell drops down its items; CloseEditor ends a cell edit. Written from this project's
// callers only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        private const int EditorButtonWidth = 20;
        private bool _editorButtonsHooked;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_editorButtonsHooked) return;
            _editorButtonsHooked = true;
            Grid.CellPainting += Grid_PaintEditorButton;
            Grid.CellMouseClick += Grid_ClickEditorButton;
            Grid.CellMouseDown += (s, e) =>
            {
                // A right click focuses the row under the mouse, and the grid, so that its context menu and keys act on it.
                if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                Grid.EndEdit();
                Grid.Focus();
                Grid.CurrentCell = Grid[e.ColumnIndex, e.RowIndex];
            };
        }

        /// <summary>The button edit item of a shown column, or null for any other editor.</summary>
        private RepositoryItemButtonEdit ButtonEditOf(int columnIndex)
        {
            var view = MainView as GridView;
            var columns = view == null ? null : view.GetVisibleColumns();
            if (columns == null || columnIndex < 0 || columnIndex >= columns.Count) return null;
            var item = columns[columnIndex].ColumnEdit as RepositoryItemButtonEdit;
            return item != null && item.GetType() == typeof(RepositoryItemButtonEdit) ? item : null;
        }

        private void Grid_PaintEditorButton(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Handled || e.RowIndex < 0 || ButtonEditOf(e.ColumnIndex) == null) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            var button = new Rectangle(e.CellBounds.Right - EditorButtonWidth - 1, e.CellBounds.Top + 1, EditorButtonWidth, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, "...", Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        private void Grid_ClickEditorButton(object sender, DataGridViewCellMouseEventArgs e)
        {
            var item = ButtonEditOf(e.ColumnIndex);
            if (item == null || e.RowIndex < 0 || e.X < Grid.Columns[e.ColumnIndex].Width - EditorButtonWidth) return;
            Grid.EndEdit();
            Grid.CurrentCell = Grid[e.ColumnIndex, e.RowIndex];
            item.OnButtonClick(item.Buttons.Count > 0 ? item.Buttons[0] : null);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        private readonly ContextMenuStrip _comboItems = new ContextMenuStrip();

        /// <summary>Ends the edit of the focused cell, keeping the typed value.</summary>
        public void CloseEditor() { GridControl?.Grid.EndEdit(); }

        /// <summary>A click on an editable image combo box cell drops down its items (caption and image); the chosen item's value is stored.</summary>
        private void Grid_ShowComboItems(object sender, DataGridViewCellMouseEventArgs e)
        {
            var shown = ShownRows;
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.RowIndex >= shown.Count || shown[e.RowIndex].Handle < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count) return;
            var column = _shownColumns[e.ColumnIndex];
            var combo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo == null || !IsEditable(column)) return;
            int handle = shown[e.RowIndex].Handle;
            _comboItems.Items.Clear();
            foreach (ImageComboBoxItem item in combo.Items)
            {
                object value = item.Value;
                _comboItems.Items.Add(item.Description, combo.GetImage(value), (s, a) => SetRowCellValue(handle, column, value));
            }
            var grid = (DataGridView)sender;
            var cell = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            _comboItems.Show(grid, new Point(cell.Left, cell.Bottom));
        }
    }
}
