/*
 * Sets up the income list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports.FInance
{
    /// <summary>Special payments received, by payment type (GebiListReport; typeId 0: all): rows from GebiListReport.GetGebiListReport.</summary>
    public class GebiListReportDesigner : ListReportDesigner
    {
        public GebiListReportDesigner()
        {
            // With five parameters the second header line shows TypeName; typeId, ending in "Id",
            // goes to the loader as an integer; eight columns make 9.6 inches.
            InitializeComponent("የገቢዎች ዝርዝር", typeof(ZENNORIA.ReportCode.Finance.GebiListReport), "GetGebiListReport", "typeId TypeName startDate endDate reportDate", "typeId startDate endDate",
                "የክፍያ አይነት", "payementType", "ከፋይ", "PayerFullName", "የክርስትና ስም", "KirstnaSim", "ስልክ", "PayerPhoneNumber", "መጠን", "Amount", "የተከፈለበት ቀን", "payementDate", "መግለጫ", "Description", "ፋይናንስ", "FinanaceName");
        }
    }
}
