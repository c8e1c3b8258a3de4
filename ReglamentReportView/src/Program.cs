/*
 * Starts the viewer. It registers the skins and sets the UI culture from the stored options. It
 * then opens the main form on a file path, taken from the command line or, with no arguments, from
 * the startup options.
 */
namespace ReglamentReportView
{
    using System;
    using System.Windows.Forms;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using DevExpress.Skins;
    using DevExpress.UserSkins;

    /// <summary>
    /// Точка входа.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Точка входа.
        /// </summary>
        /// <param name="args">Параметры (1шт) - имя файла, который нужно открыть.</param>
        [STAThread]
        private static void Main(string[] args)
        {
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            Application.SetCompatibleTextRenderingDefault(false);
            // The culture is set before any form is built, so localized resources load in that
            // culture.
            Thread.CurrentThread.CurrentUICulture = Options.Instance.Startup.UiCulture();

            if(args.Length > 0)
            {
                // Arguments are rejoined with single spaces, so an unquoted path that was split at
                // spaces comes back whole. For example, "C:\My" and "Report.xml" give "C:\My
                // Report.xml".
                var sb = new StringBuilder(args[0]);
                for(int i = 1, j = args.Length; i < j; i++)
                {
                    sb.Append(' ');
                    sb.Append(args[i]);
                }
                Application.Run(new AppForm(sb.ToString()));
            }
            else
                Application.Run(new AppForm(Options.Instance.Startup.FilePath));
        }
    }
}
