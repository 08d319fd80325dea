/*
 * Defines the rent-out permission letter. It reuses the shared asset-transaction layout and
 * supplies only its report name, its title and the sentence that grants the transaction.
 */
namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>The permission letter of a rent-out (transaction type 3).</summary>
    public class GenerateKirayTransactionPermissionLetterDesigner : AssetTransactionPermissionLetter
    {
        /// <summary>
        /// The granting sentence names both StartingDate and EndingDate, because a rent has an end;
        /// the sale and gift sentences give only a start.
        /// </summary>
        public GenerateKirayTransactionPermissionLetterDesigner()
            : base("GenerateKirayTransactionPermissionLetterDesigner", "የንብረት ኪራይ ፈቃድ ደብዳቤ",
                "=\"ከላይ የተገለጸው ንብረት ከ \" + Fields.StartingDate + \" እስከ \" + Fields.EndingDate + \" በ\" + Fields.TransactionType + \" እንዲሰጥዎ ተፈቅዷል።\"")
        {
        }
    }
}
