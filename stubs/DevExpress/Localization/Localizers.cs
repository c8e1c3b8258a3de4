// Stand-in for the DevExpress localizers (preview, bars, nav bar): each keeps a process-wide
// active instance whose texts the stand-in windows and bars show for their own captions.
using System.Text.RegularExpressions;

namespace DevExpress.Utils.Localization
{
    /// <summary>Base of the localizers: the default text of an id is its name in words.</summary>
    public abstract partial class XtraLocalizer<T> where T : struct
    {
        public virtual string Language { get { return "English"; } }
        /// <summary>
        /// Texts come from the id's name here, not from DevExpress's table of written texts. The
        /// text is the part after the last underscore, split before each capital that follows a
        /// lowercase letter. So MenuItem_PageSetup gives "Page Setup", TB_TTip_ZoomIn gives "Zoom
        /// In", Button_Ok gives "Ok", and None gives "None".
        /// </summary>
        public virtual string GetLocalizedString(T id)
        {
            string name = id.ToString();
            name = name.Substring(name.LastIndexOf('_') + 1);
            return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { Button_Apply, Button_Cancel, Button_Help, Button_Ok, EMail_From, MPForm_Lbl_Pages, Margin_BottomMargin, Margin_Inch, Margin_LeftMargin, Margin_Millimeter, Margin_RightMargin, Margin_TopMargin, MenuItem_BackgrFill, MenuItem_Background, MenuItem_CsvDocument, MenuItem_Exit, MenuItem_Export, MenuItem_File, MenuItem_GraphicDocument, MenuItem_HtmDocument, MenuItem_MhtDocument, MenuItem_PageSetup, MenuItem_PdfDocument, MenuItem_Print, MenuItem_PrintDirect, MenuItem_RtfDocument, MenuItem_Send, MenuItem_TxtDocument, MenuItem_View, MenuItem_ViewContinuous, MenuItem_ViewFacing, MenuItem_ViewStatusBar, MenuItem_ViewToolbar, MenuItem_Watermark, MenuItem_XlsDocument, MenuItem_ZoomPageWidth, MenuItem_ZoomTextWidth, Msg_CreatingDocument, Msg_CustomDrawWarning, Msg_EmptyDocument, Msg_FontInvalidNumber, Msg_IncorrectPageRange, Msg_NeedPrinter, Msg_NotSupportedFont, Msg_PageMarginsWarning, Msg_WrongPageSettings, Msg_WrongPrinter, PageInfo_PageDate, PageInfo_PageNumber, PageInfo_PageNumberOfTotal, PageInfo_PageTime, PageInfo_PageUserName, PreviewForm_Caption, SB_CurrentPageNo, SB_PageOfPages, SB_TotalPageNo, SB_ZoomFactor, SaveDlg_FilterBmp, SaveDlg_FilterCsv, SaveDlg_FilterEmf, SaveDlg_FilterGif, SaveDlg_FilterHtm, SaveDlg_FilterJpeg, SaveDlg_FilterMht, SaveDlg_FilterPdf, SaveDlg_FilterPng, SaveDlg_FilterRtf, SaveDlg_FilterTiff, SaveDlg_FilterTxt, SaveDlg_FilterWmf, SaveDlg_FilterXls, SaveDlg_Title, ScrollingInfo_Page, TB_TTip_Backgr, TB_TTip_Close, TB_TTip_Customize, TB_TTip_EditPageHF, TB_TTip_Export, TB_TTip_FirstPage, TB_TTip_HandTool, TB_TTip_LastPage, TB_TTip_Magnifier, TB_TTip_Map, TB_TTip_MultiplePages, TB_TTip_NextPage, TB_TTip_PageSetup, TB_TTip_PreviousPage, TB_TTip_Print, TB_TTip_PrintDirect, TB_TTip_Search, TB_TTip_Send, TB_TTip_Watermark, TB_TTip_Zoom, TB_TTip_ZoomIn, TB_TTip_ZoomOut, WMForm_Direction_BackwardDiagonal, WMForm_Direction_ForwardDiagonal, WMForm_Direction_Horizontal, WMForm_Direction_Vertical, WMForm_HorzAlign_Center, WMForm_HorzAlign_Left, WMForm_HorzAlign_Right, WMForm_ImageClip, WMForm_ImageStretch, WMForm_ImageZoom, WMForm_PageRangeRgrItem_All, WMForm_PageRangeRgrItem_Pages, WMForm_PictureDlg_Title, WMForm_VertAlign_Bottom, WMForm_VertAlign_Middle, WMForm_VertAlign_Top, WMForm_Watermark_Asap, WMForm_Watermark_Confidential, WMForm_Watermark_Copy, WMForm_Watermark_DoNotCopy, WMForm_Watermark_Draft, WMForm_Watermark_Evaluation, WMForm_Watermark_Original, WMForm_Watermark_Personal, WMForm_Watermark_Sample, WMForm_Watermark_TopSecret, WMForm_Watermark_Urgent, WMForm_ZOrderRgrItem_Behind, WMForm_ZOrderRgrItem_InFront }

    public partial class PreviewLocalizer : DevExpress.Utils.Localization.XtraLocalizer<PreviewStringId>
    {
        public static PreviewLocalizer Active { get; set; } = new PreviewLocalizer();
        public static string GetString(PreviewStringId id) { return Active.GetLocalizedString(id); }
    }
}

namespace DevExpress.XtraBars.Localization
{
    /// <summary>The texts a bar shows of its own (its customization and "more items" captions).</summary>
    public enum BarString { None, AddOrRemove, CustomizeButton, ResetBar, MoreItems }

    public partial class BarLocalizer : DevExpress.Utils.Localization.XtraLocalizer<BarString>
    {
        public static BarLocalizer Active { get; set; } = new BarLocalizer();
        public static string GetString(BarString id) { return Active.GetLocalizedString(id); }
    }
}

namespace DevExpress.XtraNavBar
{
    /// <summary>The texts a nav bar shows of its own (its group expand/collapse hints).</summary>
    public enum NavBarStringId { None, ExpandGroupHint, CollapseGroupHint }

    public partial class NavBarLocalizer : DevExpress.Utils.Localization.XtraLocalizer<NavBarStringId>
    {
        public static NavBarLocalizer Active { get; set; } = new NavBarLocalizer();
        public static string GetString(NavBarStringId id) { return Active.GetLocalizedString(id); }
    }
}
