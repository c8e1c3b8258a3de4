namespace Bratavex.ReportingFramework {
    using System.Reflection;
    
    
    internal static class Mess {
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        private static global::System.Resources.ResourceManager _resourceManager = new global::System.Resources.ResourceManager("Bratavex.ReportingFramework.Mess", Assembly.GetCallingAssembly());

        internal static class Report
        {
            public const string Equipment_ResourceName = "Report.Equipment_";
            public const string FigResourceName = "Report.Fig";
            public static string Fig
            {
                get
                {
                    return ResourceManager.GetString(FigResourceName);
                }
            }
            public const string ImageFromFileResourceName = "Report.ImageFromFile";
            public static string ImageFromFile
            {
                get
                {
                    return ResourceManager.GetString(ImageFromFileResourceName);
                }
            }
            public const string MeasuredBy_ResourceName = "Report.MeasuredBy_";
            public const string SeeFigResourceName = "Report.SeeFig";
            public static string SeeFig
            {
                get
                {
                    return ResourceManager.GetString(SeeFigResourceName);
                }
            }        
        }
        
        internal static class Table
        {
            public const string DefectiveResourceName = "Table.Defective";
            public const string InToleranceResourceName = "Table.InTolerance";
            public const string LegendNormResourceName = "Table.LegendNorm";
            public const string HeaderNormResourceName = "Table.HeaderNorm";
            public const string NotExecutedResourceName = "Table.NotExecuted";
            public const string NotInToleranceResourceName = "Table.NotInTolerance";
            public const string ChannelAResourceName = "Table.ChannelA";
            public const string ChannelBResourceName = "Table.ChannelB";
            public const string ParamResourceName = "Titles.Param";
            public static string InTolerance {
                get {
                    return ResourceManager.GetString(InToleranceResourceName);
                }
            }
            public static string LegendNorm {
                get {
                    return ResourceManager.GetString(LegendNormResourceName);
                }
            }
            public static string HeaderNorm {
                get {
                    return ResourceManager.GetString(HeaderNormResourceName);
                }
            }
            public static string NotInTolerance {
                get {
                    return ResourceManager.GetString(NotInToleranceResourceName);
                }
            }
            public static string ChannelA {
                get {
                    return ResourceManager.GetString(ChannelAResourceName);
                }
            }
            public static string ChannelB {
                get {
                    return ResourceManager.GetString(ChannelBResourceName);
                }
            }
            public static string Param {
                get {
                    return Mess.ResourceManager.GetString(ParamResourceName);
                }
            }
        }
    }
}
