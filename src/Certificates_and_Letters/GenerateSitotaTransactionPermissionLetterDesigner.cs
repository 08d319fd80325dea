/*
 * Defines the gift permission letter on top of the shared asset-transaction layout, passing only
 * its report name, title and granting sentence.
 */
namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>The permission letter of a gift (transaction type 2).</summary>
    public class GenerateSitotaTransactionPermissionLetterDesigner : AssetTransactionPermissionLetter
    {
        /// <summary>
        /// The sentence gives StartingDate alone, with no end date, the same wording as the sale
        /// letter.
        /// </summary>
        public GenerateSitotaTransactionPermissionLetterDesigner()
            : base("GenerateSitotaTransactionPermissionLetterDesigner", "የንብረት ስጦታ ፈቃድ ደብዳቤ",
                "=\"ከላይ የተገለጸው ንብረት ከ \" + Fields.StartingDate + \" ጀምሮ በ\" + Fields.TransactionType + \" እንዲሰጥዎ ተፈቅዷል።\"")
        {
        }
    }
}
