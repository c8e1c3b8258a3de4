/*
 * Supplies localized text from one embedded resource set through nested static classes of
 * read-only string properties. Each getter asks the shared ResourceManager for a key of the form
 * Group.Name at the moment it is read. Nothing is cached in this class, so a string follows the
 * current UI culture at the time of access. Callers need no setup: the manager is created by the
 * outer class's static initializer the first time any getter reaches it.
 */
using System.Reflection;
using System.Resources;

namespace ReglamentReportView
{
    internal static class Mess
    {
        /// <summary>
        /// The base name must equal the manifest name of the embedded resource in the executing
        /// assembly. If no usable resource set is found, GetString throws
        /// MissingManifestResourceException. A key missing from a resource set that is found yields
        /// null, so a misspelled key returns null to the caller instead of failing.
        /// </summary>
        private static ResourceManager _manager = new ResourceManager("ReglamentReportView.Mess", Assembly.GetExecutingAssembly());

        #region resultEditor
        /// <summary>
        /// Result editor strings. Its nested Titles is a separate class from the top-level Titles,
        /// and its keys carry the ResultEditor. prefix so entries of the two never collide.
        /// </summary>
        internal static class ResultEditor
        {
            internal static class Menu
            {
                /// <summary>
                /// Keys in this class are inline literals rather than constants. Lookup is
                /// case-sensitive by default, so each literal must match the resource entry
                /// exactly.
                /// </summary>
                public static string AddParameter { get { return _manager.GetString("ResultEditor.Menu.AddParameter"); } }
                public static string AddPicture { get { return _manager.GetString("ResultEditor.Menu.AddPicture"); } }
                public static string ParameterMono { get { return _manager.GetString("ResultEditor.Menu.ParameterMono"); } }
                public static string ParameterStereo { get { return _manager.GetString("ResultEditor.Menu.ParameterStereo"); } }
                public static string CompositeParameterMono { get { return _manager.GetString("ResultEditor.Menu.CompositeParameterMono"); } }
                public static string CompositeParameterStereo { get { return _manager.GetString("ResultEditor.Menu.CompositeParameterStereo"); } }
                public static string DeleteParameter { get { return _manager.GetString("ResultEditor.Menu.DeleteParameter"); } }
                public static string ParameterWithPicture { get { return _manager.GetString("ResultEditor.Menu.ParameterWithPicture"); } }
            }
            internal static class Titles
            {
                /// <summary>
                /// Constants keep one spelling for each key. Renaming a property leaves its key
                /// unchanged, and the resource entry still has to match the constant.
                /// </summary>
                private const string ConfirmationResourceName = "ResultEditor.Titles.Confirmation";
                private const string DeleteParameterResourceName = "ResultEditor.Titles.DeleteParameter";

                public static string Confirmation { get { return _manager.GetString(ConfirmationResourceName); } }
                public static string DeleteParameter { get { return _manager.GetString(DeleteParameterResourceName); } }
            }
        }
        #endregion
        #region titles
        /// <summary>
        /// Top-level titles. Most keys come from the constants below, but ProtocolCreation,
        /// LoadSettings, Reload and ReloadTitle use literals; both kinds resolve the same way.
        /// </summary>
        internal static class Titles
        {
            #region resource names
            /// <summary>
            /// Titles.ErrorOpeningFile is a different entry from Errors.ErrorOpeningFile in the
            /// Errors class, so the two properties can return different text.
            /// </summary>
            private const string ErrorOpeningFileResourceName = "Titles.ErrorOpeningFile";
            private const string ExportFileResourceName = "Titles.ExportFile";
            private const string ReportNameResourceName = "Titles.ReportName";
            private const string ReportTitleResourceName = "Titles.ReportTitle";
            private const string OpenFileCaptResourceName = "Titles.OpenFileCapt";
            private const string TemplateNotSavedResourceName = "Titles.TemplateNotSaved";
            private const string TemplateNotSavedCaptResourceName = "Titles.TemplateNotSavedCapt";
            private const string CouldNotOverwriteResourceName = "Titles.CouldNotOverwrite";
            private const string StylePropertiesResourceName = "Titles.StyleProperties";
            private const string TemplateFileNotSelectedResourceName = "Titles.TemplateFileNotSelected";
            private const string AttentionResourceName = "Titles.Attention";
            private const string WaitResourceName = "Titles.Wait";
            private const string InitResourceName = "Titles.Init";
            #endregion

            #region properties
            /// <summary>
            /// Every read does a fresh lookup. A string fetched before a UI culture change keeps
            /// its old text, while later reads return the new one.
            /// </summary>
            public static string Init { get { return _manager.GetString(InitResourceName); } }
            public static string Wait { get { return _manager.GetString(WaitResourceName); } }
            public static string ErrorOpeningFile { get { return _manager.GetString(ErrorOpeningFileResourceName); } }
            public static string ExportFile { get { return _manager.GetString(ExportFileResourceName); } }
            public static string ReportName { get { return _manager.GetString(ReportNameResourceName); } }
            public static string ReportTitle { get { return _manager.GetString(ReportTitleResourceName); } }
            /// <summary>
            /// OpenFileDlgCaption and OpenFileCapt both read the Titles.OpenFileCapt key, so they
            /// always return the same text and editing that one entry changes both.
            /// </summary>
            public static string OpenFileDlgCaption { get { return _manager.GetString(OpenFileCaptResourceName); } }
            public static string StyleProperties { get { return _manager.GetString(StylePropertiesResourceName); } }
            public static string TemplateNotSaved { get { return _manager.GetString(TemplateNotSavedResourceName); } }
            public static string TemplateNotSavedCapt { get { return _manager.GetString(TemplateNotSavedCaptResourceName); } }
            public static string CouldNotOverwrite { get { return _manager.GetString(CouldNotOverwriteResourceName); } }
            public static string TemplateFileNotSelected { get { return _manager.GetString(TemplateFileNotSelectedResourceName); } }
            public static string Attention { get { return _manager.GetString(AttentionResourceName); } }
            public static string ProtocolCreation { get { return _manager.GetString("Titles.ProtocolCreation"); } }
            public static string LoadSettings { get { return _manager.GetString("Titles.LoadSettings"); } }
            public static string OpenFileCapt { get { return _manager.GetString(OpenFileCaptResourceName); } }
            public static string Reload { get { return _manager.GetString("Titles.Reload"); } }
            public static string ReloadTitle { get { return _manager.GetString("Titles.ReloadTitle"); } }
            #endregion
        }
        #endregion
        #region filter
        /// <summary>
        /// The getters return each entry unaltered. Any combining of several entries, or formatting
        /// of their text, is up to the caller.
        /// </summary>
        internal static class Filter
        {
            #region resource names
            private const string ExcelFilesResourceName = "Filter.ExcelFiles";
            private const string HtmlFilesResourceName = "Filter.HtmlFiles";
            private const string OpenFileFilterResourceName = "Filter.OpenFileFilter";
            private const string PdfFilesResourceName = "Filter.PdfFiles";
            private const string ReportFilesResourceName = "Filter.ReportFiles";
            private const string RtfFilesResourceName = "Filter.RtfFiles";
            private const string TemplateFilesResourceName = "Filter.TemplateFiles";
            private const string ImageFilesResourceName = "Filter.ImageFiles";
            private const string AllFilesResourceName = "Filter.AllFiles"; 
            #endregion

            #region properties
            public static string ImageFiles { get { return _manager.GetString(ImageFilesResourceName); } }
            public static string AllFiles { get { return _manager.GetString(AllFilesResourceName); } }
            public static string ExcelFiles { get { return _manager.GetString(ExcelFilesResourceName); } }
            public static string HtmlFiles { get { return _manager.GetString(HtmlFilesResourceName); } }
            public static string OpenFileFilter { get { return _manager.GetString(OpenFileFilterResourceName); } }
            public static string PdfFiles { get { return _manager.GetString(PdfFilesResourceName); } }
            public static string ReportFiles { get { return _manager.GetString(ReportFilesResourceName); } }
            public static string RtfFiles { get { return _manager.GetString(RtfFilesResourceName); } }
            public static string TemplateFiles { get { return _manager.GetString(TemplateFilesResourceName); } }
            #endregion
        } 
        #endregion

        #region report
        internal static class Report
        {
            #region resource names
            /// <summary>
            /// The trailing underscore in Equipment_ and MeasuredBy_ is part of both the property
            /// name and the resource key, so the resource entries must be named with it too.
            /// </summary>
            private const string Equipment_ResourceName = "Report.Equipment_";
            private const string FigResourceName = "Report.Fig";
            private const string MeasuredBy_ResourceName = "Report.MeasuredBy_";
            #endregion
            /// <summary>
            /// These two constants sit outside the resource-names region but are used the same way.
            /// ImageFromFileName drops the ResourceName suffix used elsewhere, yet its key still
            /// carries the Report. prefix.
            /// </summary>
            private const string SeeFigResourceName = "Report.SeeFig";
            private const string ImageFromFileName = "Report.ImageFromFile";
           #region properties
            public static string Equipment_ { get { return _manager.GetString(Equipment_ResourceName); } }
            public static string Fig { get { return _manager.GetString(FigResourceName); } }
            public static string MeasuredBy_ { get { return _manager.GetString(MeasuredBy_ResourceName); } }
            public static string SeeFig { get { return _manager.GetString(SeeFigResourceName); } }
            public static string ImageFromFile { get { return _manager.GetString(ImageFromFileName); } }
            #endregion
        }
        #endregion
        #region btn
        /// <summary>
        /// Qualifies the field as Mess._manager. This reaches the same shared manager that the
        /// unqualified uses in the other nested classes read.
        /// </summary>
        internal static class Btn
        {
            public static string Header1 { get { return Mess._manager.GetString("Btn.Header1"); } }
            public static string Header2 { get { return Mess._manager.GetString("Btn.Header2"); } }
            public static string None { get { return Mess._manager.GetString("Btn.None"); } }
        }
        #endregion
        #region Errors
        /// <summary>
        /// In CouldNotOpenFile_ and FileNotFound_, the underscore is kept in the resource key as
        /// well as the property name, so the entries must use that spelling.
        /// </summary>
        internal static class Errors
        {
            #region resource names
            private const string CouldNotOpenFile_ResourceName = "Errors.CouldNotOpenFile_";
            private const string ErrorOpeningFileResourceName = "Errors.ErrorOpeningFile";
            private const string FileFormatUnknownResourceName = "Errors.FileFormatUnknown";
            private const string FileFormatUnsupportedResourceName = "Errors.FileFormatUnsupported";
            private const string FileNotFound_ResourceName = "Errors.FileNotFound_";
            private const string ReadOnlyFileResourceName = "Errors.ReadOnlyFile";
            #endregion
            #region properties
            /// <summary>
            /// The getters take no arguments and return the stored entry unaltered. Any further
            /// text has to be joined by the caller.
            /// </summary>
            public static string CouldNotOpenFile_ { get { return _manager.GetString(CouldNotOpenFile_ResourceName); } }
            public static string ErrorOpeningFile { get { return _manager.GetString(ErrorOpeningFileResourceName); } }
            public static string FileFormatUnknown { get { return _manager.GetString(FileFormatUnknownResourceName); } }
            public static string FileFormatUnsupported { get { return _manager.GetString(FileFormatUnsupportedResourceName); } }
            public static string FileNotFound_ { get { return _manager.GetString(FileNotFound_ResourceName); } }
            public static string ReadOnlyFile { get { return _manager.GetString(ReadOnlyFileResourceName); } }
            #endregion
        }
        #endregion

        #region Transmission
        /// <summary>
        /// Texts for the report transmission steps. As in the other groups, a property returns null
        /// if its key is missing from the resource set that is found.
        /// </summary>
        internal static class Transmission
        {
            #region resource names
            private const string ReportTransmissionResourceName = "Transmission.ReportTransmission";
            private const string CompleteResourceName = "Transmission.Complete";
            private const string FormattingMessageResourceName = "Transmission.FormattingMessage";
            private const string ImagesUploadingResourceName = "Transmission.ImagesUploading";
            private const string PdfUploadingResourceName = "Transmission.PdfUploading";
            private const string SendingMessageResourceName = "Transmission.SendingMessage";
            #endregion
            #region properties
            public static string ReportTransmission { get { return _manager.GetString(ReportTransmissionResourceName); } }
            public static string Complete { get { return _manager.GetString(CompleteResourceName); } }
            public static string FormattingMessage { get { return _manager.GetString(FormattingMessageResourceName); } }
            public static string ImagesUploading { get { return _manager.GetString(ImagesUploadingResourceName); } }
            public static string PdfUploading { get { return _manager.GetString(PdfUploadingResourceName); } }
            public static string SendingMessage { get { return _manager.GetString(SendingMessageResourceName); } }
            #endregion
        }
        #endregion
    }
}
