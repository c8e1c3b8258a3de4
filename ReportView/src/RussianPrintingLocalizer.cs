/*
 * Supplies Russian texts for the DevExpress print preview. Localize installs an instance of this
 * class as the static Active localizer inherited from PreviewLocalizer, and LocalizeDefault puts a
 * plain PreviewLocalizer back in its place. While installed, each preview string is looked up
 * through GetLocalizedString, which answers from a fixed switch of Russian captions and hands
 * every other identifier to the base class. The only state is the Active reference, so the two
 * static methods can be called in either order and the last call decides which texts are shown.
 */
using DevExpress.XtraPrinting.Localization;

namespace ReportView
{
    /// <summary>
    /// Overrides only the language name and the string lookup; every other behaviour is inherited
    /// unchanged from PreviewLocalizer.
    /// </summary>
    public class RussianPrintingLocalizer : PreviewLocalizer
    {
        /// <summary>
        /// Returns a fixed language name that does not depend on the current thread culture or on
        /// which identifiers the switch below covers.
        /// </summary>
        public override string Language
        {
            get { return "Russian"; }
        }
        /// <summary>
        /// Creates a fresh localizer on each call and assigns it to the inherited static Active
        /// property, replacing whatever localizer was active before, including an earlier instance
        /// of this class.
        /// </summary>
        public static void Localize() { Active = new RussianPrintingLocalizer(); }
        /// <summary>
        /// Restores the built-in texts by assigning a new base PreviewLocalizer, whose lookups
        /// never reach the Russian switch in this class.
        /// </summary>
        public static void LocalizeDefault() { Active = new PreviewLocalizer(); }

        /// <summary>
        /// Maps an identifier to its Russian text. For example, MenuItem_File yields "&amp;Файл".
        /// An identifier with no case, including any the enumeration gains later, skips the switch
        /// and gets the base class text. Each case returns directly, so no case falls through to
        /// the next one and no break statements are needed.
        /// </summary>
        public override string GetLocalizedString(PreviewStringId id) { 
            switch (id) {
                case PreviewStringId.Button_Apply: return "Применить" ;
                case PreviewStringId.Button_Cancel: return "Отмена" ;
                case PreviewStringId.Button_Help: return "Справка" ;
                // An ampersand marks the following letter as the keyboard access key, as in
                // Windows Forms menus and buttons; here the OK caption keeps its Latin letters,
                // with O as the key.
                case PreviewStringId.Button_Ok: return "&OK" ;
                case PreviewStringId.EMail_From: return "От" ;
                case PreviewStringId.Margin_BottomMargin: return "Нижнее поле" ;
                case PreviewStringId.Margin_Inch: return "Дюйм" ;
                case PreviewStringId.Margin_LeftMargin: return "Левое поле" ;
                case PreviewStringId.Margin_Millimeter: return "мм" ;
                case PreviewStringId.Margin_RightMargin: return "Правое поле" ;
                case PreviewStringId.Margin_TopMargin: return "Верхнее поле" ;
                // Menu captions ending in three dots follow the usual convention that the command
                // opens a dialog rather than acting at once.
                case PreviewStringId.MenuItem_BackgrFill: return "&Заливка..." ;
                case PreviewStringId.MenuItem_Background: return "Ф&он" ;
                // The same Russian wording appears under several identifiers, such as the CSV
                // document name here and again among the save dialog filters, so changing one
                // wording means editing every matching case.
                case PreviewStringId.MenuItem_CsvDocument: return "Документ CSV" ;
                case PreviewStringId.MenuItem_Exit: return "В&ыход" ;
                case PreviewStringId.MenuItem_Export: return "&Экспорт" ;
                case PreviewStringId.MenuItem_File: return "&Файл" ;
                case PreviewStringId.MenuItem_GraphicDocument: return "Картинка" ;
                case PreviewStringId.MenuItem_HtmDocument: return "Документ HTML" ;
                case PreviewStringId.MenuItem_MhtDocument: return "Документ MHT" ;
                case PreviewStringId.MenuItem_PageSetup: return "Пара&метры страницы..." ;
                case PreviewStringId.MenuItem_PdfDocument: return "Документ Adobe Acrobat" ;
                case PreviewStringId.MenuItem_Print: return "&Печать..." ;
                // The access keys within one menu should stay distinct; Print uses П and direct
                // printing uses ч, so a new or edited caption in the same menu needs a letter that
                // is not already taken.
                case PreviewStringId.MenuItem_PrintDirect: return "Пе&чать на принтере по умолчанию" ;
                case PreviewStringId.MenuItem_RtfDocument: return "Форматированный текст" ;
                case PreviewStringId.MenuItem_Send: return "О&тправить по почте" ;
                case PreviewStringId.MenuItem_TxtDocument: return "Текстовый документ" ;
                case PreviewStringId.MenuItem_View: return "&Вид" ;
                case PreviewStringId.MenuItem_ViewContinuous: return "С&крыть пробелы" ;
                case PreviewStringId.MenuItem_ViewFacing: return "Пока&зать пробелы" ;
                case PreviewStringId.MenuItem_ViewStatusBar: return "&Строка состояния" ;
                case PreviewStringId.MenuItem_ViewToolbar: return "&Панель инструментов" ;
                case PreviewStringId.MenuItem_Watermark: return "&Подложка..." ;
                case PreviewStringId.MenuItem_XlsDocument: return "Документ Excel" ;
                case PreviewStringId.MenuItem_ZoomPageWidth: return "Ширина страницы" ;
                case PreviewStringId.MenuItem_ZoomTextWidth: return "Ширина текста" ;
                case PreviewStringId.MPForm_Lbl_Pages: return "Страницы" ;
                case PreviewStringId.Msg_CreatingDocument: return "Создание документа..." ;
                case PreviewStringId.Msg_CustomDrawWarning: return "Предупреждение!" ;
                case PreviewStringId.Msg_EmptyDocument: return "Документ пуст" ;
                case PreviewStringId.Msg_FontInvalidNumber: return "Размер шрифта должен быть больше 0" ;
                case PreviewStringId.Msg_IncorrectPageRange: return "Указан неверный диапазон печати." ;
                case PreviewStringId.Msg_NeedPrinter: return "Принтер не установлен." ;
                case PreviewStringId.Msg_NotSupportedFont: return "[Шрифт не поддерживается]" ;
                case PreviewStringId.Msg_PageMarginsWarning: return "Одно или несколько полей лежат вне области печати. Продолжить?" ;
                // The \r\n splits the question onto a second line, so the prompt reads as a
                // statement followed by the question.
                case PreviewStringId.Msg_WrongPageSettings: return "Выбранный принтер не поддерживает такой размер бумаги.\r\nПечатать?" ;
                case PreviewStringId.Msg_WrongPrinter: return "Неверное имя принтера. Проверьте настройки принтера." ;
                case PreviewStringId.PageInfo_PageDate: return "[Дата печати]" ;
                case PreviewStringId.PageInfo_PageNumber: return "[Страница #]" ;
                // The # signs are literal characters of the returned text; nothing in this method
                // replaces them with page numbers.
                case PreviewStringId.PageInfo_PageNumberOfTotal: return "[Страница # из # страниц]" ;
                case PreviewStringId.PageInfo_PageTime: return "[Время печати]" ;
                case PreviewStringId.PageInfo_PageUserName: return "[Имя пользователя]" ;
                case PreviewStringId.PreviewForm_Caption: return "Просмотр" ;
                case PreviewStringId.SaveDlg_FilterBmp: return "Картинка BMP" ;
                case PreviewStringId.SaveDlg_FilterCsv: return "Документ CSV" ;
                case PreviewStringId.SaveDlg_FilterEmf: return "Картинка EMF" ;
                case PreviewStringId.SaveDlg_FilterGif: return "Картинка GIF" ;
                case PreviewStringId.SaveDlg_FilterHtm: return "Документ HTML" ;
                case PreviewStringId.SaveDlg_FilterJpeg: return "Картинка JPEG" ;
                case PreviewStringId.SaveDlg_FilterMht: return "Документ MHT" ;
                case PreviewStringId.SaveDlg_FilterPdf: return "Документ Adobe Acrobat" ;
                case PreviewStringId.SaveDlg_FilterPng: return "Картинка PNG" ;
                case PreviewStringId.SaveDlg_FilterRtf: return "Форматированный текст" ;
                case PreviewStringId.SaveDlg_FilterTiff: return "Картинка TIFF" ;
                case PreviewStringId.SaveDlg_FilterTxt: return "Текстовый документ" ;
                case PreviewStringId.SaveDlg_FilterWmf: return "Картинка WMF" ;
                case PreviewStringId.SaveDlg_FilterXls: return "Документ Excel" ;
                case PreviewStringId.SaveDlg_Title: return "Сохранение документа" ;
                case PreviewStringId.SB_CurrentPageNo: return "Номер текущей страницы:" ;
                // This text is a composite format string. The {0} and {1} slots must survive any
                // rewording so the two values can still be inserted, and any literal brace added
                // here would have to be doubled.
                case PreviewStringId.SB_PageOfPages: return "Страница {0} из {1}" ;
                case PreviewStringId.SB_TotalPageNo: return "Всего страниц:" ;
                case PreviewStringId.SB_ZoomFactor: return "Масштаб:" ;
                case PreviewStringId.ScrollingInfo_Page: return "Страница" ;
                case PreviewStringId.TB_TTip_Backgr: return "Фон" ;
                case PreviewStringId.TB_TTip_Close: return "Закрыть просмотр" ;
                case PreviewStringId.TB_TTip_Customize: return "Настроить" ;
                case PreviewStringId.TB_TTip_EditPageHF: return "Колонтитулы" ;
                case PreviewStringId.TB_TTip_Export: return "Экспорт" ;
                case PreviewStringId.TB_TTip_FirstPage: return "Первая страница" ;
                case PreviewStringId.TB_TTip_HandTool: return "Перемещение" ;
                case PreviewStringId.TB_TTip_LastPage: return "Последняя страница" ;
                case PreviewStringId.TB_TTip_Magnifier: return "Увеличение" ;
                case PreviewStringId.TB_TTip_Map: return "Оглавление" ;
                case PreviewStringId.TB_TTip_MultiplePages: return "Несколько страниц" ;
                case PreviewStringId.TB_TTip_NextPage: return "Следующая страница" ;
                case PreviewStringId.TB_TTip_PageSetup: return "Параметры страницы" ;
                case PreviewStringId.TB_TTip_PreviousPage: return "Предыдущая страница" ;
                case PreviewStringId.TB_TTip_Print: return "Печать..." ;
                case PreviewStringId.TB_TTip_PrintDirect: return "Печать на принтере по умолчанию" ;
                case PreviewStringId.TB_TTip_Search: return "Найти" ;
                case PreviewStringId.TB_TTip_Send: return "Отправить по почте" ;
                case PreviewStringId.TB_TTip_Watermark: return "Подложка" ;
                case PreviewStringId.TB_TTip_Zoom: return "Масштабировать" ;
                case PreviewStringId.TB_TTip_ZoomIn: return "Увеличить" ;
                case PreviewStringId.TB_TTip_ZoomOut: return "Уменьшить" ;
                // The two diagonal directions are named by where the text runs, top to bottom for
                // backward and bottom to top for forward, so swapping the wordings would mislabel
                // the watermark direction choices.
                case PreviewStringId.WMForm_Direction_BackwardDiagonal: return "По диагонали сверху вниз" ;
                case PreviewStringId.WMForm_Direction_ForwardDiagonal: return "По диагонали снизу вверх" ;
                case PreviewStringId.WMForm_Direction_Horizontal: return "По горизонтали" ;
                case PreviewStringId.WMForm_Direction_Vertical: return "По вертикали" ;
                case PreviewStringId.WMForm_HorzAlign_Center: return "По центру" ;
                case PreviewStringId.WMForm_HorzAlign_Left: return "По левому краю" ;
                case PreviewStringId.WMForm_HorzAlign_Right: return "По правому краю" ;
                case PreviewStringId.WMForm_ImageClip: return "Обрезать" ;
                case PreviewStringId.WMForm_ImageStretch: return "Растянуть" ;
                case PreviewStringId.WMForm_ImageZoom: return "Масштабировать" ;
                // The page range options again carry access keys, В and С, which differ so both
                // radio items stay reachable from the keyboard.
                case PreviewStringId.WMForm_PageRangeRgrItem_All: return "&Все" ;
                case PreviewStringId.WMForm_PageRangeRgrItem_Pages: return "&Страницы:" ;
                case PreviewStringId.WMForm_PictureDlg_Title: return "Выбрать картинку" ;
                case PreviewStringId.WMForm_VertAlign_Bottom: return "По нижнему краю" ;
                case PreviewStringId.WMForm_VertAlign_Middle: return "По середине" ;
                case PreviewStringId.WMForm_VertAlign_Top: return "По верхнему краю" ;
                // The preset watermark texts are given in capitals, matching the style of the
                // other presets in this group; the strings are returned exactly as written.
                case PreviewStringId.WMForm_Watermark_Asap: return "КАК МОЖНО СКОРЕЕ" ;
                case PreviewStringId.WMForm_Watermark_Confidential: return "КОНФИДЕНЦИАЛЬНО" ;
                case PreviewStringId.WMForm_Watermark_Copy: return "КОПИЯ" ;
                case PreviewStringId.WMForm_Watermark_DoNotCopy: return "НЕ КОПИРОВАТЬ" ;
                case PreviewStringId.WMForm_Watermark_Draft: return "ЧЕРНОВИК" ;
                case PreviewStringId.WMForm_Watermark_Evaluation: return "ОЦЕНКА" ;
                case PreviewStringId.WMForm_Watermark_Original: return "ОРИГИНАЛ" ;
                case PreviewStringId.WMForm_Watermark_Personal: return "ЛИЧНО" ;
                case PreviewStringId.WMForm_Watermark_Sample: return "ПРИМЕР" ;
                case PreviewStringId.WMForm_Watermark_TopSecret: return "СОВЕРШЕННО СЕКРЕТНО" ;
                case PreviewStringId.WMForm_Watermark_Urgent: return "НЕОТЛОЖНО" ;
                // The two Z-order options use different access keys, С and П, so each stays
                // reachable from the keyboard.
                case PreviewStringId.WMForm_ZOrderRgrItem_Behind: return "&Снизу" ;
                case PreviewStringId.WMForm_ZOrderRgrItem_InFront: return "&Поверх" ;
            }
            // Reached only for identifiers the switch does not list, so those keep the base class
            // text instead of a Russian one.
            return base.GetLocalizedString(id);
        }
    }
}
