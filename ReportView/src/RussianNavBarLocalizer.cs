/*
 * Gives the nav bar's own hints Russian texts once Localize has made this class the active
 * localizer; LocalizeDefault sets the standard localizer back.
 */
namespace ReportView
{
    /// <summary>Russian texts for the captions the nav bar shows of its own.</summary>
    public class RussianNavBarLocalizer : DevExpress.XtraNavBar.NavBarLocalizer
    {
        public override string Language
        {
            get { return "Russian"; }
        }

        public static void Localize() { Active = new RussianNavBarLocalizer(); }

        public static void LocalizeDefault() { Active = new DevExpress.XtraNavBar.NavBarLocalizer(); }

        public override string GetLocalizedString(DevExpress.XtraNavBar.NavBarStringId id)
        {
            switch (id)
            {
                case DevExpress.XtraNavBar.NavBarStringId.ExpandGroupHint: return "Развернуть группу";
                case DevExpress.XtraNavBar.NavBarStringId.CollapseGroupHint: return "Свернуть группу";
            }
            // Every other id gets an empty string, not the default English text.
            return "";
        }
    }
}
