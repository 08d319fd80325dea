/*
 * Sets up the parish-council family list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Parish-council members' families (SebekaGubaeListReport): rows from SebekaGubaeAbaltFamilyListReport.GetSebekaGubaeAbaltFamilyListReport.</summary>
    public class SebekaGubaeFamilyListReportDesigner : ListReportDesigner
    {
        public SebekaGubaeFamilyListReportDesigner()
        {
            // Three parameters leave the header without a department line, and the loader's two
            // arguments are strings; eight columns make a 9.6-inch table with one body row per
            // returned row.
            InitializeComponent("የሰበካ ጉባኤ አባላት ቤተሰብ ዝርዝር", typeof(ZENNORIA.ReportCode.SebekaGubaeAbaltFamilyListReport), "GetSebekaGubaeAbaltFamilyListReport", "startDate endDate reportDate", "startDate endDate",
                "አባል", "AbalFullName", "የቤተሰብ አባል", "FamilyFullName", "ዝምድና", "Relationship", "የክርስትና ስም", "KirstnaSim", "ዕድሜ", "Age", "ጾታ", "Gender", "መተዳደሪያ", "Metedaderia", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
