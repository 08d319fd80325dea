/*
 * Sets up the staff-family list report by handing ListReportDesigner its title, data method, two
 * name lists and column pairs.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Staff members' families (AgelgayFamilyistReport): rows from AgelgayFamilyListReport.GetAgelgayFamilyList.</summary>
    public class AgelgayFamilyistReportDesigner : ListReportDesigner
    {
        public AgelgayFamilyistReportDesigner()
        {
            // Seven columns follow, each an Amharic header and then its field name; reportDate
            // appears only in the first name list.
            InitializeComponent("የአገልጋዮች ቤተሰብ ዝርዝር", typeof(ZENNORIA.ReportCode.AgelgayFamilyListReport), "GetAgelgayFamilyList", "startDate endDate reportDate", "startDate endDate",
                "አገልጋይ", "EmployeeName", "የቤተሰብ አባል", "FamilyFullName", "ዝምድና", "FamilyRelationship", "ጾታ", "Gender", "ዕድሜ", "Age", "መተዳደሪያ", "Metedaderia", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
