namespace ReglamentReportView
{
    using System;

    /// <summary>
    /// Штамп протокола: город, строки «согласовано» и «утверждаю» и их даты.
    /// DateTime.MinValue означает, что дата не задана.
    /// </summary>
    [Serializable]
    public class StampData : ICloneable
    {
        public string CityName = "";
        public string CommitLabel1 = "";
        public string CommitLabel2 = "";
        public string ApprovedLabel1 = "";
        public string ApprovedLabel2 = "";
        public DateTime CommitDate = DateTime.MinValue;
        public DateTime ApprovedDate = DateTime.MinValue;

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>Очищает все поля штампа.</summary>
        public void Blank()
        {
            CityName = CommitLabel1 = CommitLabel2 = ApprovedLabel1 = ApprovedLabel2 = "";
            CommitDate = ApprovedDate = DateTime.MinValue;
        }
    }
}
