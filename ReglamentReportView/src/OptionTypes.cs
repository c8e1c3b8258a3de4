namespace ReglamentReportView
{
    using System;
    using System.Collections.ObjectModel;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>Язык, открываемый файл и размер окна при запуске.</summary>
    public class StartupOptions
    {
        public const string UiCultureDefault = "default";
        private static readonly string UserCultureName =
            CultureInfo.InstalledUICulture.Name == "ru-RU" ? "ru-RU" : "en-US";

        /// <summary>"default" означает язык системы: русский или, для любого другого, английский.</summary>
        public CultureInfo UiCulture()
        {
            return new CultureInfo(UiCultureName == UiCultureDefault ? UserCultureName : UiCultureName);
        }

        public string UiCultureName = UiCultureDefault;
        public string FilePath = "";
        public FormWindowState FormState = FormWindowState.Normal;
        public int Width = 1010;
        public int Height = 760;
    }

    /// <summary>Поля панели протокола, которые сохраняются и загружаются кнопками панели.</summary>
    public class FieldOptions
    {
        public string LayoutPath = "";
        public int HeaderState;
        public Collection<string> TemplatePathsCollection = new Collection<string>();
        public StampData Stamp = new StampData();
        public string TitleLabel = "";
        public string EquipmentText = "";
        public string MeasuredByText = "";
        public bool MeasuredByCheckState = true;
        public bool ReportNameInFooter;
    }

    /// <summary>Поля и ориентация страницы (в сотых долях дюйма).</summary>
    public class PageOptions
    {
        public Margins Margins = new Margins(60, 40, 40, 40);
        public bool Landscape;
    }
}
