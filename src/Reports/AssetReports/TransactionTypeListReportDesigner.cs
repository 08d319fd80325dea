namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>
    /// What the five lists of item transactions share (QusaquseTransactionListReport; typeId 0: every item type): rows
    /// from QusaqusTransactionListReport.GetQusaqusTransactionListReport for the page's transactionId (0 every kind,
    /// 1 lent, 2 given, 3 rented, 4 sold), and the columns of a transaction.
    /// </summary>
    public abstract class TransactionTypeListReportDesigner : ListReportDesigner
    {
        protected TransactionTypeListReportDesigner(string title, params string[] moreColumns)
        {
            string[] columns = { "እንቅስቃሴ", "TransactionType", "የቁሳቁስ አይነት", "QuseType", "ኮድ", "QuseCode", "ስም", "QuseName", "ተቀባይ", "CustomerName",
                "ስልክ", "CustomerPhone", "ብዛት", "Qantity", "የጸደቀበት ቀን", "ConfirmationDate", "ንብረት ክፍል", "StoreKeeperName", "ያጸደቁት", "BossName" };
            InitializeComponent(title, typeof(ZENNORIA.ReportCode.AssetReortCodes.QusaqusTransactionListReport), "GetQusaqusTransactionListReport",
                "typeId TypeName transactionId startDate endDate reportDate", "typeId typeName=TypeName transactionId startDate endDate",
                System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(columns, moreColumns)));
        }
    }
}
