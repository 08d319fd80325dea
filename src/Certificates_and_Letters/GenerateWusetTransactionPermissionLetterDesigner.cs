/*
 * Defines the lend permission letter on top of the shared asset-transaction layout, passing only
 * its report name, title and granting sentence.
 */
namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>The permission letter of a lend (transaction type 1).</summary>
    public class GenerateWusetTransactionPermissionLetterDesigner : AssetTransactionPermissionLetter
    {
        /// <summary>
        /// The sentence runs from StartingDate to EndingDate, the same wording as the rent letter;
        /// only the report name and title differ.
        /// </summary>
        public GenerateWusetTransactionPermissionLetterDesigner()
            : base("GenerateWusetTransactionPermissionLetterDesigner", "የንብረት ውሰት ፈቃድ ደብዳቤ",
                "=\"ከላይ የተገለጸው ንብረት ከ \" + Fields.StartingDate + \" እስከ \" + Fields.EndingDate + \" በ\" + Fields.TransactionType + \" እንዲሰጥዎ ተፈቅዷል።\"")
        {
        }
    }
}
