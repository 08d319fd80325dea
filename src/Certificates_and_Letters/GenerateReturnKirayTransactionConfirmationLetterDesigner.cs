namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The letter confirming that a rented (ኪራይ) item or house came back: the lent item's letter with the rent's title and text.
    /// </summary>
    public class GenerateReturnKirayTransactionConfirmationLetterDesigner : GenerateReturnWusetTransactionConfirmationLetterDesigner
    {
        public GenerateReturnKirayTransactionConfirmationLetterDesigner()
            : base("GenerateReturnKirayTransactionConfirmationLetterDesigner", "የኪራይ ንብረት መመለሻ ማረጋገጫ",
                "=Fields.CustomerFullName + \" በ\" + Fields.TakenDate + \" የተከራዩትን \" + Fields.QuseName + \" (\" + Fields.QuseType + \"፣ \" + Fields.QuseCode + \") በ\" + Fields.ReturnedDate + \" መልሰዋል።\"")
        {
        }
    }
}
