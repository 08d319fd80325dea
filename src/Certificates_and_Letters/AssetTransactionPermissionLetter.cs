using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The permission letter of one asset transaction, shared by the lend, gift, rent and sale letters (which give its title and
    /// the sentence that grants the transaction); its row comes from AssetTransactionPermission.GetAssetTransactionPermission
    /// with the transactionId report parameter.
    /// </summary>
    public abstract class AssetTransactionPermissionLetter : LetterDesigner
    {
        protected AssetTransactionPermissionLetter(string name, string title, string permission)
            : base(name, title, typeof(AssetTransactionPermission), "GetAssetTransactionPermission", new[] { "transactionId", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.CustomerFullName",
                    "=\"የንብረት ዓይነት፦ \" + Fields.QuseType + \"፣ ንብረት፦ \" + Fields.QuseName + \"፣ ኮድ፦ \" + Fields.QuseCode + \"፣ ብዛት፦ \" + Fields.QuseQuantity",
                    permission },
                new[] { "= Fields.ConfirmedSKFullName", "= Fields.ConfirmedBossFullName" }, "ንብረት ክፍል                    አስተዳደር ሃላፊ")
        {
        }
    }
}
