/*
 * Builds a letter-ready withdrawal record from the first row of a table loaded by withdrawal id.
 * It turns a numeric reason code into fixed text, the amount column into a decimal and the
 * decision date into an Ethiopian-calendar string. GeWithdrawalReport fills and returns a separate
 * new instance, so the instance it is called on is left unchanged.
 */
namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    using System;
    using System.Data;
    using ZENNORIA.FinancialControllers;
    using ZENNORIA.Supporting_Tools;

    public class WithdrawalReport
    {
        private string _Reason;
        private decimal _Amount;
        private string _Finance;
        private string _Boss;
        private string _BossDate;
        
        public WithdrawalReport()
        {
        }

        public string Reason
        {
            get { return this._Reason; }
            set { this._Reason = value; }
        }

        public decimal Amount
        {
            get { return this._Amount; }
            set { this._Amount = value; }
        }

        public string FinanceName
        {
            get { return this._Finance; }
            set { this._Finance = value; }
        }

        public string BossName
        {
            get { return this._Boss; }
            set { this._Boss = value; }
        }

        public string BossDecisionDate
        {
            get { return this._BossDate; }
            set { this._BossDate = value; }
        }

        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise it parses the text with
        /// Convert.ToDateTime, reformats it as month/day/year and passes that to
        /// DateConverter.ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter converter = new DateConverter();
            string gdate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return converter.ConvertToEthiopian2(gdate);
        }

        public WithdrawalReport GeWithdrawalReport(int withdrawalId)
        {
            WithdrawalReport wr = new WithdrawalReport();
            LiyuliyuWochiwochController lwc = new LiyuliyuWochiwochController();
            DataTable dt = lwc.LoadWithdrawalInformationForLetter(withdrawalId);
            // With no rows, every property of the returned instance keeps its default: null
            // strings and a zero amount.
            if (dt.Rows.Count > 0)
            {
                // Column 0 holds the reason code. Codes 1 to 4 map to fixed text, code 5 takes
                // free text from column 1, and any other value leaves Reason null.
                if (dt.Rows[0].ItemArray[0].ToString() == "1")
                    wr.Reason = "ግዢ";
                else if (dt.Rows[0].ItemArray[0].ToString() == "2")
                    wr.Reason = "ደሞዝ";
                else if (dt.Rows[0].ItemArray[0].ToString() == "3")
                    wr.Reason = "ጥቅማጥቅም";
                else if (dt.Rows[0].ItemArray[0].ToString() == "4")
                    wr.Reason = "ሥጦታ/ዕርዳታ";
                else if (dt.Rows[0].ItemArray[0].ToString() == "5")
                    wr.Reason = dt.Rows[0].ItemArray[1].ToString();

                // An empty amount column yields 0 rather than a conversion exception.
                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    wr.Amount = Convert.ToDecimal(dt.Rows[0].ItemArray[2].ToString());
                else
                    wr.Amount = 0;
                wr.FinanceName = dt.Rows[0].ItemArray[3].ToString();
                wr.BossName = dt.Rows[0].ItemArray[4].ToString();
                // BossDecisionDate stays null when the date column is empty.
                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    wr.BossDecisionDate = ChangeToEthiopian(dt.Rows[0].ItemArray[5].ToString());
            }
            return wr;
        }
    }
}
