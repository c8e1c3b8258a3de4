/*
 * Shows one DataTable in two grids: the upper grid shows rows whose Type is not '6' and the lower
 * grid only rows whose Type is '6', each with its own right-click row menu. OK calls AcceptChanges
 * on the table and closes with DialogResult.OK, while Cancel closes without accepting. In the
 * lower grid, the ResultA cell's button lets the user pick a file, whose name is written into the
 * cell. Ctrl+Delete in the upper grid deletes the focused row after a Yes answer.
 */
#region using...
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;

#endregion
namespace ReglamentReportView {
	internal partial class ResultsForm : XtraForm {
		public ResultsForm(System.Data.DataTable table) {
			InitializeComponent();
			_table = table;
			_resultsEditorGridControl.DataSource = _table;
			gridControl2.DataSource = _table;
			// Both grids are bound to the same _table, so these two column filters split its rows
			// between them.
			_typeGridColumn.FilterInfo = new ColumnFilterInfo("[Type]!='6'", "");
			_menu = new GridViewRowManipulationMenu(_resultsEditorGridView);
			_menu.Init(null);
			_pictureMenu = new GridViewPictureRowManipulationMenu(gridView2);
			_pictureMenu.Init(null);
			_pictureTypeGridColumn.FilterInfo = new ColumnFilterInfo("[Type]='6'", "");
		}

		private void _okSimpleButton_Click(object sender, EventArgs e) {
			// If no table was passed in, OK behaves like Cancel.
			if (_table == null)
				DialogResult = DialogResult.Cancel;
			else {
				DialogResult = DialogResult.OK;
				_table.AcceptChanges();
			}
			Close();
		}
		
		private void _cancelSimpleButton_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e) {
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = Mess.Filter.ImageFiles + "|*.bmp;*.jpg;*.png;*.gif|" + Mess.Filter.AllFiles + "|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				// Writes the chosen path into gridView2's focused cell, which is the cell whose
				// button was clicked.
				gridView2.SetFocusedValue(openFileDialog.FileName);
			}
			openFileDialog.Dispose();
		}

		private void gridControl1_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				// HitPoint is the clicked point, so the menu opens at the mouse position.
				_menu.Show(_resultsEditorGridView.CalcHitInfo(e.X, e.Y).HitPoint);
			}
		}

		private void gridControl2_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				_pictureMenu.Show(gridView2.CalcHitInfo(e.X, e.Y).HitPoint);
			}
		}

		private void gridControl1_KeyDown(object sender, KeyEventArgs e) {
			// Modifiers must equal Control exactly, so Ctrl+Shift+Delete does nothing here.
			if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.Control) {
				if(MessageBox.Show(Mess.ResultEditor.Titles.DeleteParameter, Mess.ResultEditor.Titles.Confirmation, MessageBoxButtons.YesNo) !=DialogResult.Yes)
					return;
				var gridView = _resultsEditorGridView;
				gridView.DeleteRow(gridView.FocusedRowHandle);
			}
		}
	}
}
