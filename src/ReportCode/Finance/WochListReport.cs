/*
 * Loads rows for a date-ranged withdrawal list report and returns them as WochListReport objects,
 * the class acting as both loader and row type. GetWochListReport converts the input dates, calls
 * one of two FinanceReportController.LoadWochiListReport overloads depending on whether reasonId
 * is zero, and maps each row by column position. The reason code becomes a fixed Ethiopic-script
 * label or, for code 5, the free text stored in the next column.
 */
namespace ZENNORIA.ReportCode.Finance
{
    using ZENNORIA.Report;
    using ZENNORIA.Supporting_Tools;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    public class WochListReport
    {
        /// <summary>
        /// Amount is the only non-string field; it is parsed from the query text while the other
        /// values are stored as text.
        /// </summary>
        private string withdrawalReason;
        private decimal amount;
        private string requesterFinanceName;
        private string confirmerBossName;
        private string confirmerFinanceName;
        private string confirmationDate;

        /// <summary>
        /// Null or empty input, which includes a DBNull cell after ToString, yields an empty
        /// string; other text is parsed with the current culture, reformatted as MM/dd/yyyy and
        /// passed to DateConverter.ConvertToEthiopian2, and unparseable text throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (!((date != null) && !date.Equals("")))
            {
                return "";
            }
            DateConverter converter = new DateConverter();
            return converter.ConvertToEthiopian2(string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date)));
        }

        public List<WochListReport> GetWochListReport(int reasonId, string startDate, string endDate)
        {
            List<WochListReport> list = new List<WochListReport>();
            DateConverter converter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            // As in the asset list report, the converter result is parsed under en-US rules and
            // then re-parsed under the current culture; invalid text throws out of this method.
            DateTime startDateTime = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(startDate), provider).ToString());
            DateTime endDateTime = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(endDate), provider).ToString());
            // A reasonId of zero means all reasons; any other value, negatives included, goes to
            // the filtering overload.
            if (reasonId == 0)
            {
                DataTable table = new FinanceReportController().LoadWochiListReport(startDateTime, endDateTime);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    WochListReport item = new WochListReport();
                    // These are separate if statements, not an else-if chain, so a code outside
                    // "1" to "5" matches none of them and leaves WithdrawalReason null on the
                    // item. Code "5" is the only case that reads column 1, taking its text
                    // verbatim.
                    if (table.Rows[i].ItemArray[0].ToString() == "1")
                    {
                        item.WithdrawalReason = "ግዢ";
                    }
                    if (table.Rows[i].ItemArray[0].ToString() == "2")
                    {
                        item.WithdrawalReason = "ደሞዝ";
                    }
                    if (table.Rows[i].ItemArray[0].ToString() == "3")
                    {
                        item.WithdrawalReason = "ጥቅማጥቅም";
                    }
                    if (table.Rows[i].ItemArray[0].ToString() == "4")
                    {
                        item.WithdrawalReason = "ሥጦታ/ዕርዳታ";
                    }
                    if (table.Rows[i].ItemArray[0].ToString() == "5")
                    {
                        item.WithdrawalReason = table.Rows[i].ItemArray[1].ToString();
                    }
                    // Column 2 is converted through its text with the current culture, so a DBNull
                    // amount becomes an empty string and Convert.ToDecimal throws FormatException;
                    // for example "1500.50" gives 1500.50m under en-US.
                    item.Amount = Convert.ToDecimal(table.Rows[i].ItemArray[2].ToString());
                    item.RequesterFinanceName = table.Rows[i].ItemArray[3].ToString();
                    item.ConfirmerBossName = table.Rows[i].ItemArray[4].ToString();
                    item.ConfirmerFinanceName = table.Rows[i].ItemArray[5].ToString();
                    item.ConfirmationDate = this.ChangeToEthiopian(table.Rows[i].ItemArray[6].ToString());
                    list.Add(item);
                }
                return list;
            }
            // Non-zero reasonId: same column layout (0 reason code, 1 free-text reason, 2 amount,
            // 3 requester, 4 boss confirmer, 5 finance confirmer, 6 confirmation date), mapped
            // identically.
            DataTable table2 = new FinanceReportController().LoadWochiListReport(reasonId, startDateTime, endDateTime);
            for (int j = 0; j < table2.Rows.Count; j++)
            {
                WochListReport item = new WochListReport();
                if (table2.Rows[j].ItemArray[0].ToString() == "1")
                {
                    item.WithdrawalReason = "ግዢ";
                }
                if (table2.Rows[j].ItemArray[0].ToString() == "2")
                {
                    item.WithdrawalReason = "ደሞዝ";
                }
                if (table2.Rows[j].ItemArray[0].ToString() == "3")
                {
                    item.WithdrawalReason = "ጥቅማጥቅም";
                }
                if (table2.Rows[j].ItemArray[0].ToString() == "4")
                {
                    item.WithdrawalReason = "ሥጦታ/ዕርዳታ";
                }
                if (table2.Rows[j].ItemArray[0].ToString() == "5")
                {
                    item.WithdrawalReason = table2.Rows[j].ItemArray[1].ToString();
                }
                item.Amount = Convert.ToDecimal(table2.Rows[j].ItemArray[2].ToString());
                item.RequesterFinanceName = table2.Rows[j].ItemArray[3].ToString();
                item.ConfirmerBossName = table2.Rows[j].ItemArray[4].ToString();
                item.ConfirmerFinanceName = table2.Rows[j].ItemArray[5].ToString();
                item.ConfirmationDate = this.ChangeToEthiopian(table2.Rows[j].ItemArray[6].ToString());
                list.Add(item);
            }
            return list;
        }

        public string WithdrawalReason
        {
            get
            {
                return this.withdrawalReason;
            }
            set
            {
                this.withdrawalReason = value;
            }
        }

        public decimal Amount
        {
            get
            {
                return this.amount;
            }
            set
            {
                this.amount = value;
            }
        }

        public string RequesterFinanceName
        {
            get
            {
                return this.requesterFinanceName;
            }
            set
            {
                this.requesterFinanceName = value;
            }
        }

        public string ConfirmerBossName
        {
            get
            {
                return this.confirmerBossName;
            }
            set
            {
                this.confirmerBossName = value;
            }
        }

        public string ConfirmerFinanceName
        {
            get
            {
                return this.confirmerFinanceName;
            }
            set
            {
                this.confirmerFinanceName = value;
            }
        }

        public string ConfirmationDate
        {
            get
            {
                return this.confirmationDate;
            }
            set
            {
                this.confirmationDate = value;
            }
        }
    }
}
