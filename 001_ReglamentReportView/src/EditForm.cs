namespace ReglamentReportView
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Редактор шаблона макета. Пока только открывает шаблон и сохраняет его на месте;
    /// правка стилей, сохранение под новым именем и вопрос о несохраненных изменениях ещё не сделаны.
    /// </summary>
    internal class EditForm : XtraForm
    {
        private readonly XtraReport _template = new XtraReport();

        public EditForm(string path)
        {
            TemplatePath = path;
            _template.LoadLayout(path);
            Text = Mess.Titles.StyleProperties;
            Button save = new Button { Text = "OK", Dock = DockStyle.Bottom };
            save.Click += (s, e) => { _template.SaveLayout(TemplatePath); Close(); };
            Controls.Add(save);
        }

        /// <summary>Файл, в который шаблон сохранен последним.</summary>
        public string TemplatePath { get; private set; }
    }
}
