using System.Drawing;
using DevExpress.Utils;

namespace ReportView
{
    /// <summary>
    /// The look of a measurement cell by its tolerance state. Each mode has its own look: the
    /// screen and the exported files colour the cell, print marks it by font only (no fills).
    /// </summary>
    public static class CellAppearance
    {
        public enum Modes { View, Export, Print }

        public static Modes Mode = Modes.View;

        private static readonly Font PrintTolerable = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Italic);
        private static readonly Font PrintFault = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold);

        public static void Tolerable(AppearanceObject appearance)
        {
            if (Mode == Modes.Print)
                appearance.Font = PrintTolerable;
            else
                appearance.BackColor = Mode == Modes.View ? Color.FromArgb(255, 255, 170) : Color.Yellow;
        }

        public static void Fault(AppearanceObject appearance)
        {
            if (Mode == Modes.Print)
                appearance.Font = PrintFault;
            else
            {
                appearance.BackColor = Mode == Modes.View ? Color.FromArgb(255, 180, 180) : Color.Red;
                appearance.ForeColor = Mode == Modes.View ? Color.DarkRed : Color.White;
            }
        }

        public static void NotMeasured(AppearanceObject appearance)
        {
            appearance.ForeColor = Color.Gray;
        }
    }
}
