/*
 * Gives the DevExpress bars Russian texts once Localize has made this class the active localizer;
 * LocalizeDefault sets the standard localizer back.
 */
using DevExpress.XtraBars.Localization;

namespace ReportView
{
    /// <summary>Russian texts for the captions the bars show of their own.</summary>
    public class RussianBarLocalizer : BarLocalizer
    {
        public override string Language
        {
            get { return "Russian"; }
        }

        public static void Localize() { Active = new RussianBarLocalizer(); }

        public static void LocalizeDefault() { Active = new BarLocalizer(); }

        public override string GetLocalizedString(BarString id)
        {
            switch (id)
            {
                case BarString.AddOrRemove: return "Добавить или удалить кнопки";
                case BarString.CustomizeButton: return "Настройка...";
                case BarString.ResetBar: return "Восстановить панель";
                case BarString.MoreItems: return "Другие кнопки";
            }
            // Every other id gets an empty string, not the default English text.
            return "";
        }
    }
}
