using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The letter of one withdrawal the boss approved and finance carried out; its row comes from
    /// WithdrawalReport.GeWithdrawalReport with the withdrawalId report parameter.
    /// </summary>
    public class GenerateWithdrawalLetter : LetterDesigner
    {
        public GenerateWithdrawalLetter()
            : base("GenerateWithdrawalLetter", "የወጪ ደብዳቤ", typeof(WithdrawalReport), "GeWithdrawalReport",
                new[] { "withdrawalId", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.Reason + \" የሚውል \" + Fields.Amount + \" ብር ወጪ እንዲደረግ ተፈቅዷል።\"",
                    "=\"የፈቀዱበት ቀን፦ \" + Fields.BossDecisionDate" },
                new[] { "= Fields.FinanceName", "= Fields.BossName" }, "ፋይናንስ                    አስተዳደር ሃላፊ")
        {
        }
    }
}
