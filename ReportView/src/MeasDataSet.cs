using System;
using System.Data;

namespace ReportView
{
    /// <summary>
    /// The data set the grid shows: the Measurements table that ReportWriter fills, one row per
    /// measurement, each value beside its tolerance state.
    /// </summary>
    public class MeasDataSet : DataSet
    {
        public MeasDataSet()
        {
            DataSetName = "MeasDataSet";
            DataTable table = Tables.Add("Measurements");
            table.Columns.Add("Time_", typeof(DateTime));
            table.Columns.Add("TransmitterName", typeof(string));
            foreach (string name in new string[] { "CategoryID", "VideoState", "RfState" })
                table.Columns.Add(name, typeof(int));
            string[] values = { "Tvs", "TvsRed", "Sp", "Color", "ColorSync", "Modulation", "DiffGain", "ColorSyncDiff", "RfSp" };
            foreach (string name in values)
                table.Columns.Add(name, typeof(double));
            foreach (string name in values)
                table.Columns.Add(name + "State", typeof(int));
            table.Columns.Add("ResponseState", typeof(int));
        }

        public DataTable Measurements
        {
            get { return Tables["Measurements"]; }
        }
    }
}
