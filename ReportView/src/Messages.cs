/*
 * Gives typed, static access to localized UI texts stored in the embedded "ReportView.Messages"
 * resources, grouped into nested classes by key prefix. Every property fetches its text through
 * the one shared ResourceManager each time it is read, so nothing is cached and a replaced manager
 * or a changed UI culture shows up on the next read. Each text has a matching public key constant,
 * so callers can also look keys up themselves. No state is kept besides the shared manager, and no
 * call order is required beyond keeping that manager non-null.
 */
namespace ReportView {
    using System.Reflection;
    using System.Resources;
    
    /// <summary>
    /// All useful members are static; the public constructor here and in each nested class builds
    /// an instance that carries no data.
    /// </summary>
    public class Messages {

        /// <summary>
        /// The base name must match the embedded resource's full name in the executing assembly; if
        /// it does not, lookups throw MissingManifestResourceException rather than returning null.
        /// The field is public, so assigning it directly has the same effect as the property
        /// setter.
        /// </summary>
        public static ResourceManager _resourceManager = new ResourceManager("ReportView.Messages", Assembly.GetExecutingAssembly());
        
        /// <summary>
        /// Every getter in this file and in its nested classes reads this property, so setting it
        /// swaps the source for all texts at once. Assigning null makes any later text read throw
        /// NullReferenceException.
        /// </summary>
        public static ResourceManager ResourceManager {
            get { return _resourceManager; }
            set { _resourceManager = value; }
        }

        /// <summary>
        /// Each key constant must match a key in the resource file exactly. For keys that are
        /// absent, GetString returns null instead of throwing.
        /// </summary>
        public const string AttentionResourceName = "Attention";

        /// <summary>
        /// GetString(string) resolves against the current thread's UI culture and falls back to the
        /// neutral resources when a culture-specific entry is missing.
        /// </summary>
        public static string Attention {
            get { return ResourceManager.GetString(AttentionResourceName); }
        }

        public Messages() {
        }

        /// <summary>
        /// Each nested class holds keys with its own name as prefix plus a dot, such as "Btn.Print"
        /// for Print; a new entry here needs that prefix in the resource file as well.
        /// </summary>
        public class Btn {
            public const string AllResourceName = "Btn.All";
            public const string ArchiveResourceName = "Btn.Archive";
            public const string NotTolerableResourceName = "Btn.NotTolerable";
            public const string NotTolerableRfResourceName = "Btn.NotTolerableRf";
            public const string NotTolerableTvsResourceName = "Btn.NotTolerableTvs";
            public const string PrintResourceName = "Btn.Print";
            public const string TolerableResourceName = "Btn.Tolerable";

            /// <summary>
            /// Filter.All below reads a different key, "Filter.All", so the two texts can differ
            /// even though the property names match.
            /// </summary>
            public static string All {
                get { return Messages.ResourceManager.GetString(AllResourceName); }
            }

            public static string Archive {
                get { return Messages.ResourceManager.GetString(ArchiveResourceName); }
            }

            public static string NotTolerable {
                get { return Messages.ResourceManager.GetString(NotTolerableResourceName); }
            }

            public static string NotTolerableRf {
                get { return Messages.ResourceManager.GetString(NotTolerableRfResourceName); }
            }

            public static string NotTolerableTvs {
                get { return Messages.ResourceManager.GetString(NotTolerableTvsResourceName); }
            }

            public static string Print {
                get { return Messages.ResourceManager.GetString(PrintResourceName); }
            }

            public static string Tolerable {
                get { return Messages.ResourceManager.GetString(TolerableResourceName); }
            }

            public Btn() {
            }
        }

        /// <summary>
        /// The text and title here are separate keys, so a caller shows them together only by
        /// reading both.
        /// </summary>
        public class Dlg {
            public const string ReloadTextResourceName = "Dlg.ReloadText";
            public const string ReloadTitleResourceName = "Dlg.ReloadTitle";

            public static string ReloadText {
                get { return Messages.ResourceManager.GetString(ReloadTextResourceName); }
            }

            public static string ReloadTitle {
                get { return Messages.ResourceManager.GetString(ReloadTitleResourceName); }
            }

            public Dlg() {
            }
        }

        public class Err {
            public const string DataReadingResourceName = "Err.DataReading";
            /// <summary>
            /// A trailing underscore in the name marks a text that is followed by further content,
            /// here the file name; the key keeps the underscore, so it must be kept in
            /// the resource file too.
            /// </summary>
            public const string FileNotFound_ResourceName = "Err.FileNotFound_";
            public const string IncompatibleFileFormat_ResourceName = "Err.IncompatibleFileFormat_";

            /// <summary>
            /// Returns the stored text as is; no file name or other detail is added here.
            /// </summary>
            public static string DataReading {
                get { return Messages.ResourceManager.GetString(DataReadingResourceName); }
            }

            /// <summary>
            /// The caller appends the file name itself, since this getter returns only the fixed
            /// leading text.
            /// </summary>
            public static string FileNotFound_ {
                get { return Messages.ResourceManager.GetString(FileNotFound_ResourceName); }
            }

            public static string IncompatibleFileFormat_ {
                get { return Messages.ResourceManager.GetString(IncompatibleFileFormat_ResourceName); }
            }

            public Err() {
            }
        }

        /// <summary>
        /// Several entries here are raw texts that carry format patterns or leading text for the
        /// caller to complete, rather than finished strings.
        /// </summary>
        public class Filter {
            public const string AllResourceName = "Filter.All";
            /// <summary>
            /// The trailing underscore follows the same rule as the Err keys: the stored text is
            /// followed by further content supplied by the caller.
            /// </summary>
            public const string Date_ResourceName = "Filter.Date_";
            public const string DateRangeFormatResourceName = "Filter.DateRangeFormat";
            public const string GroupRecordsResourceName = "Filter.GroupRecords";
            public const string InRangeResourceName = "Filter.InRange";
            public const string LastHourResourceName = "Filter.LastHour";
            public const string RecordsResourceName = "Filter.Records";
            public const string TimeRangeFormatResourceName = "Filter.TimeRangeFormat";
            public const string TodayResourceName = "Filter.Today";

            public static string All {
                get { return Messages.ResourceManager.GetString(AllResourceName); }
            }

            public static string Date_ {
                get { return Messages.ResourceManager.GetString(Date_ResourceName); }
            }

            /// <summary>
            /// Any placeholders in this text are left unfilled; the caller applies its own values.
            /// </summary>
            public static string DateRangeFormat {
                get { return Messages.ResourceManager.GetString(DateRangeFormatResourceName); }
            }

            public static string GroupRecords {
                get { return Messages.ResourceManager.GetString(GroupRecordsResourceName); }
            }

            public static string InRange {
                get { return Messages.ResourceManager.GetString(InRangeResourceName); }
            }

            public static string LastHour {
                get { return Messages.ResourceManager.GetString(LastHourResourceName); }
            }

            public static string Records {
                get { return Messages.ResourceManager.GetString(RecordsResourceName); }
            }

            /// <summary>
            /// Like DateRangeFormat, the returned text is the unfilled pattern.
            /// </summary>
            public static string TimeRangeFormat {
                get { return Messages.ResourceManager.GetString(TimeRangeFormatResourceName); }
            }

            public static string Today {
                get { return Messages.ResourceManager.GetString(TodayResourceName); }
            }

            public Filter() {
            }
        }

        /// <summary>
        /// These texts are read through the same shared manager as the rest, so they depend on it
        /// being set up before they are first read.
        /// </summary>
        public class Init {
            public const string ComponentsResourceName = "Init.Components";
            public const string MomentResourceName = "Init.Moment";
            public const string ReadingResourceName = "Init.Reading";

            public static string Components {
                get { return Messages.ResourceManager.GetString(ComponentsResourceName); }
            }

            public static string Moment {
                get { return Messages.ResourceManager.GetString(MomentResourceName); }
            }

            public static string Reading {
                get { return Messages.ResourceManager.GetString(ReadingResourceName); }
            }

            public Init() {
            }
        }

        /// <summary>
        /// Underscores inside names such as ITU_T are part of both the property name and the key
        /// "Spec.ITU_T"; they do not mark trailing content.
        /// </summary>
        public class Spec {
            public const string CCIRResourceName = "Spec.CCIR";
            public const string Gost20532ResourceName = "Spec.Gost20532";
            public const string Gost50890ResourceName = "Spec.Gost50890";
            public const string ITU_TResourceName = "Spec.ITU_T";
            public const string Pta1ResourceName = "Spec.Pta1";
            public const string Pta2ResourceName = "Spec.Pta2";
            public const string Pta3ResourceName = "Spec.Pta3";
            public const string Rules2006ResourceName = "Spec.Rules2006";

            public static string CCIR {
                get { return Messages.ResourceManager.GetString(CCIRResourceName); }
            }

            public static string Gost20532 {
                get { return Messages.ResourceManager.GetString(Gost20532ResourceName); }
            }

            public static string Gost50890 {
                get { return Messages.ResourceManager.GetString(Gost50890ResourceName); }
            }

            public static string ITU_T {
                get { return Messages.ResourceManager.GetString(ITU_TResourceName); }
            }

            public static string Pta1 {
                get { return Messages.ResourceManager.GetString(Pta1ResourceName); }
            }

            public static string Pta2 {
                get { return Messages.ResourceManager.GetString(Pta2ResourceName); }
            }

            public static string Pta3 {
                get { return Messages.ResourceManager.GetString(Pta3ResourceName); }
            }

            public static string Rules2006 {
                get { return Messages.ResourceManager.GetString(Rules2006ResourceName); }
            }

            public Spec() {
            }
        }

        /// <summary>
        /// Each property here reads its own key under the "Title." prefix; nothing is composed or
        /// formatted.
        /// </summary>
        public class Title {
            public const string ExcelDocResourceName = "Title.ExcelDoc";
            public const string HtmlDocResourceName = "Title.HtmlDoc";
            public const string PreviewResourceName = "Title.Preview";
            public const string TextDocResourceName = "Title.TextDoc";
            public const string XmlDocResourceName = "Title.XmlDoc";

            public static string ExcelDoc {
                get { return Messages.ResourceManager.GetString(ExcelDocResourceName); }
            }

            public static string HtmlDoc {
                get { return Messages.ResourceManager.GetString(HtmlDocResourceName); }
            }

            public static string Preview {
                get { return Messages.ResourceManager.GetString(PreviewResourceName); }
            }

            public static string TextDoc {
                get { return Messages.ResourceManager.GetString(TextDocResourceName); }
            }

            public static string XmlDoc {
                get { return Messages.ResourceManager.GetString(XmlDocResourceName); }
            }

            public Title() {
            }
        }

        /// <summary>
        /// The five keys are independent entries; choosing which one applies to a record is left to
        /// callers.
        /// </summary>
        public class Tolerance {
            public const string NoAnyResourceName = "Tolerance.NoAny";
            public const string NoRfResourceName = "Tolerance.NoRf";
            public const string NoTvsResourceName = "Tolerance.NoTvs";
            public const string RfResourceName = "Tolerance.Rf";
            public const string TvsResourceName = "Tolerance.Tvs";

            /// <summary>
            /// Like every getter here, this returns null if "Tolerance.NoAny" is missing from both
            /// the culture-specific and the neutral resources.
            /// </summary>
            public static string NoAny {
                get { return Messages.ResourceManager.GetString(NoAnyResourceName); }
            }

            public static string NoRf {
                get { return Messages.ResourceManager.GetString(NoRfResourceName); }
            }

            public static string NoTvs {
                get { return Messages.ResourceManager.GetString(NoTvsResourceName); }
            }

            public static string Rf {
                get { return Messages.ResourceManager.GetString(RfResourceName); }
            }

            public static string Tvs {
                get { return Messages.ResourceManager.GetString(TvsResourceName); }
            }

            public Tolerance() {
            }
        }
    }
}
