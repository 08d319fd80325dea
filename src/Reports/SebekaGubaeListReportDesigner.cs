/*
 * Sets up the parish-council member list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Parish-council members (SebekaGubaeListReport): rows from SebekaGubaeAbalatListReport.GetSebekaGubaeAbalatListReport.</summary>
    public class SebekaGubaeListReportDesigner : ListReportDesigner
    {
        public SebekaGubaeListReportDesigner()
        {
            // Three parameters give only the title, the date range and the report date; startDate
            // and endDate go to the loader as strings; eight columns make 9.6 inches.
            InitializeComponent("የሰበካ ጉባኤ አባላት ዝርዝር", typeof(ZENNORIA.ReportCode.SebekaGubaeAbalatListReport), "GetSebekaGubaeAbalatListReport", "startDate endDate reportDate", "startDate endDate",
                "ስም", "FullName", "የክርስትና ስም", "KirstnaSim", "ዕድሜ", "Age", "ጾታ", "Gender", "ስልክ", "Phone", "አድራሻ", "Adress", "መተዳደሪያ", "Metedaderia", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
