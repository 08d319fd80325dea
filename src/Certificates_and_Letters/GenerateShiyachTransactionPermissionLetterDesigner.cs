/*
 * Defines the sale permission letter on top of the shared asset-transaction layout, passing only
 * its report name, title and granting sentence.
 */
namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>The permission letter of a sale (transaction type 4).</summary>
    public class GenerateShiyachTransactionPermissionLetterDesigner : AssetTransactionPermissionLetter
    {
        /// <summary>
        /// The sentence gives StartingDate alone, with no end date, the same wording as the gift
        /// letter.
        /// </summary>
        public GenerateShiyachTransactionPermissionLetterDesigner()
            : base("GenerateShiyachTransactionPermissionLetterDesigner", "የንብረት ሽያጭ ፈቃድ ደብዳቤ",
                "=\"ከላይ የተገለጸው ንብረት ከ \" + Fields.StartingDate + \" ጀምሮ በ\" + Fields.TransactionType + \" እንዲሰጥዎ ተፈቅዷል።\"")
        {
        }
    }
}
