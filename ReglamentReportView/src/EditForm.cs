/*
 * Lets the user edit the styles of a report template file. The template is loaded from the given
 * path, its style names fill a list, and the selected style appears in a property grid where it is
 * edited directly. Save writes back to the current file unless that file is read-only, and SaveAs
 * asks for a new file. Both go through SaveTo, which stores the final path and a new snapshot of
 * the styles. On closing, the form compares the styles with that snapshot and asks whether to save
 * when they differ.
 */
namespace ReglamentReportView
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Редактор шаблона макета: стили шаблона в таблице свойств, сохранение на месте или под новым
    /// именем в папке Templates, вопрос о несохраненных изменениях при закрытии.
    /// </summary>
    internal class EditForm : XtraForm
    {
        private readonly XtraReport _template = new XtraReport();
        private readonly ListBox _styles = new ListBox { Dock = DockStyle.Left, Width = 160 };
        private readonly PropertyGrid _properties = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        /// <summary>
        /// Base64 text of the style sheet as it was last loaded or saved; comparing it with
        /// StylesText is how unsaved edits are found.
        /// </summary>
        private string _savedStyles;

        public EditForm(string path)
        {
            TemplatePath = path;
            // The layout has to be loaded before the style list and the first snapshot are built
            // from it.
            _template.LoadLayout(path);
            Text = Mess.Titles.StyleProperties;
            ClientSize = new Size(560, 380);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditForm));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // The panel lays out right to left, so Close ends up rightmost and Save leftmost.
            buttons.Controls.Add(NewButton(resources.GetString("Close"), (s, e) => Close()));
            buttons.Controls.Add(NewButton(resources.GetString("SaveAs"), (s, e) => SaveAs()));
            buttons.Controls.Add(NewButton(resources.GetString("Save"), (s, e) => Save()));

            foreach (XRControlStyle style in _template.StyleSheet)
                _styles.Items.Add(style.Name);
            // The grid edits the style object itself, so every change goes straight into
            // _template.
            _styles.SelectedIndexChanged += (s, e) => _properties.SelectedObject = _template.StyleSheet[(string)_styles.SelectedItem];
            if (_styles.Items.Count > 0)
                _styles.SelectedIndex = 0;
            // The Fill grid is added first so it is docked last and only takes the space that the
            // list and the button panel leave.
            Controls.Add(_properties);
            Controls.Add(_styles);
            Controls.Add(buttons);
            // The snapshot is taken after the first style is selected, so the starting state
            // counts as saved.
            _savedStyles = StylesText();
            FormClosing += EditForm_FormClosing;
        }

        /// <summary>Файл, в который шаблон сохранен последним.</summary>
        public string TemplatePath { get; private set; }

        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Width = 120 };
            button.Click += click;
            return button;
        }

        private string StylesText()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The whole style sheet is serialized, so a change to any property gives a
                // different text.
                _template.StyleSheet.SaveToStream(stream);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static bool IsReadOnly(string path)
        {
            // A file that does not exist yet counts as writable.
            return File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
        }

        /// <summary>Сохраняет шаблон на месте; файл только для чтения - под новым именем.</summary>
        private bool Save()
        {
            if (IsReadOnly(TemplatePath))
            {
                MessageBox.Show(this, Mess.Errors.ReadOnlyFile + " " + Mess.Titles.CouldNotOverwrite, Mess.Titles.StyleProperties,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After the warning the user is sent to SaveAs, and Save returns its result.
                return SaveAs();
            }
            return SaveTo(TemplatePath);
        }

        /// <summary>Сохраняет шаблон под новым именем в папке Templates.</summary>
        private bool SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = Path.Combine(Application.StartupPath, "Templates");
                dialog.Filter = Mess.Filter.TemplateFiles + "|*.repx";
                dialog.DefaultExt = "repx";
                // Cancelling returns false; when this happens during closing, the form stays open.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                return SaveTo(dialog.FileName);
            }
        }

        private bool SaveTo(string path)
        {
            // Кроме русского, в списке макетов видны только шаблоны *.en.repx.
            if (CultureInfo.CurrentUICulture.Name != "ru-RU" && !path.EndsWith(".en.repx", StringComparison.OrdinalIgnoreCase))
                path = Path.ChangeExtension(path, ".en.repx");
            if (IsReadOnly(path))
            {
                MessageBox.Show(this, Mess.Titles.CouldNotOverwrite, Mess.Titles.StyleProperties, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A read-only target brings the dialog back again until the user picks a writable
                // file or cancels.
                return SaveAs();
            }
            _template.SaveLayout(path);
            // The full path is kept so the caller can read where the template was saved.
            TemplatePath = new FileInfo(path).FullName;
            _savedStyles = StylesText();
            return true;
        }

        private void EditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no change since loading or the last save, the form closes without asking.
            if (StylesText() == _savedStyles)
                return;
            switch (MessageBox.Show(this, Mess.Titles.TemplateNotSaved, Mess.Titles.TemplateNotSavedCapt,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // If saving fails or is cancelled, closing is cancelled too; answering No
                    // falls through and the form closes without saving.
                    e.Cancel = !Save();
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
