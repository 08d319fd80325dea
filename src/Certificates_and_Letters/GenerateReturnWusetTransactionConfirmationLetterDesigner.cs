using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The letter confirming that a lent (ውሰት) item came back; its row comes from AssetReturning.GetAssetReturning with
    /// the transactionId report parameter. The rent's letter gives its own title and sentence of what came back.
    /// </summary>
    public class GenerateReturnWusetTransactionConfirmationLetterDesigner : LetterDesigner
    {
        public GenerateReturnWusetTransactionConfirmationLetterDesigner()
            : this("GenerateReturnWusetTransactionConfirmationLetterDesigner", "የውሰት ንብረት መመለሻ ማረጋገጫ",
                "=Fields.CustomerFullName + \" በ\" + Fields.TakenDate + \" በውሰት የወሰዱትን \" + Fields.TookQuantity + \" \" + Fields.QuseName + \" (\" + Fields.QuseType + \"፣ \" + Fields.QuseCode + \") ውስጥ \" + Fields.ReturnedQuantity + \" በ\" + Fields.ReturnedDate + \" መልሰዋል።\"")
        {
        }

        protected GenerateReturnWusetTransactionConfirmationLetterDesigner(string name, string title, string returned)
            : base(name, title, typeof(AssetReturning), "GetAssetReturning", new[] { "transactionId", "reportDate" },
                new[] { returned, "=\"የእንቅስቃሴው አይነት፦ \" + Fields.TransactionType" },
                new[] { "= Fields.ReturnerSKeeper" }, "ንብረት ክፍል")
        {
        }
    }
}
