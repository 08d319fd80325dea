namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Every kind of item transaction, with the prices and return date (filled when the list is of every item type too).</summary>
    public class AllTransactionTypeListReportDesigner : TransactionTypeListReportDesigner
    {
        public AllTransactionTypeListReportDesigner()
            : base("የሁሉም የቁሳቁስ እንቅስቃሴዎች ዝርዝር",
                "የሽያጭ ዋጋ", "SalingPrice", "የቀን ኪራይ", "RentingPricePerDay", "የወር ኪራይ", "RentingPricePerMonth", "የሚመለስበት ቀን", "ReturningDate")
        {
        }
    }
}
