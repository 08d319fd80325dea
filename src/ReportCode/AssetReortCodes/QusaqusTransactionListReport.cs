/*
 * Loads a transaction list for a report over a date range and maps each DataTable row into a
 * QusaqusTransactionListReport object with string fields. The two date strings become DateTime
 * bounds through DateConverter. transactionId and typeId then decide which of four
 * QusaquseListReportController queries runs: zero for both calls the range-only query, and each
 * non-zero id is added as an argument. Every branch maps the column 0 codes "1" to "4" to fixed
 * Amharic labels and copies columns 1 to 9. Only the branch where both ids are zero also fills the
 * prices and returning date from columns 10 to 13.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.ReportCode.AssetReortCodes
{
    public class QusaqusTransactionListReport
    {
        #region ==Get QusaqusTransactionList Report==

        /// <summary>
        /// Backing fields for one report row, all strings, so quantities and prices keep whatever
        /// text the DataTable cell produced, and DBNull cells become empty strings.
        /// </summary>
        private string transactionType;
        private string qusetype;
        private string quseCode;
        private string quseName;
        private string customerName;
        private string customerPhone;
        private string qantity;
        private string confirmationDate;
        private string storeKeeperName;
        private string bossName;
        private string salingPrice;
        private string rentingPricePerDay;
        private string rentingPricePerMonth;
        private string returningDate;

        public string TransactionType
        {
            get { return transactionType; }
            set { transactionType = value; }
        }
        public string QuseType
        {
            get { return qusetype; }
            set { qusetype = value; }
        }
        public string QuseCode
        {
            get { return quseCode; }
            set { quseCode = value; }
        }
        public string QuseName
        {
            get { return quseName; }
            set { quseName = value; }
        }
        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }
        public string CustomerPhone
        {
            get { return customerPhone; }
            set { customerPhone = value; }
        }
        public string Qantity
        {
            get { return qantity; }
            set { qantity = value; }
        }
        public string ConfirmationDate
        {
            get { return confirmationDate; }
            set { confirmationDate = value; }
        }
        public string StoreKeeperName
        {
            get { return storeKeeperName; }
            set { storeKeeperName = value; }
        }
        public string BossName
        {
            get { return bossName; }
            set { bossName = value; }
        }

        public string SalingPrice
        {
            get { return salingPrice; }
            set { salingPrice = value; }
        }
        public string RentingPricePerDay
        {
            get { return rentingPricePerDay; }
            set { rentingPricePerDay = value; }
        }
        public string RentingPricePerMonth
        {
            get { return rentingPricePerMonth; }
            set { rentingPricePerMonth = value; }
        }

        public string ReturningDate
        {
            get { return returningDate; }
            set { returningDate = value; }
        }
        /// <summary>
        /// Null or "" returns "" at once. Any other value is parsed under the current culture and
        /// passed on as MM/dd/yyyy, so "2015-03-07 00:00:00" reaches ConvertToEthiopian2 as
        /// "03/07/2015"; unparsable text makes Convert.ToDateTime throw.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string change = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(change);
        }
        /// <summary>
        /// Each call builds a fresh list, so the result holds rows from the one selected query
        /// only. An empty table gives an empty list rather than null.
        /// </summary>
        public List<QusaqusTransactionListReport> GetQusaqusTransactionListReport(int typeId, string typeName, int transactionId, string startDate, string endDate)
        {
            List<QusaqusTransactionListReport> information = new List<QusaqusTransactionListReport>();
            QusaqusTransactionListReport q;
            DataTable qTable;
            DateConverter gd = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // The start and end strings are converted to Gregorian text, parsed with en-US rules
            // and round-tripped through ToString under the current culture. A string either step
            // cannot handle throws before any query runs.
            DateTime startMonth = Convert.ToDateTime((DateTime.Parse(gd.ConvertToGregorian(startDate), culture)).ToString());
            DateTime endMonth = Convert.ToDateTime((DateTime.Parse(gd.ConvertToGregorian(endDate), culture)).ToString());
            ZENNORIA.Report.QusaquseListReportController q_Controller = new ZENNORIA.Report.QusaquseListReportController();
            // Which query runs: transactionId 0 with typeId 0 calls
            // LoadQusaquseTransactionListInformationListReport. transactionId 0 with typeId 5
            // calls the WithQUSEType query with 5. transactionId 2 with typeId 0 calls the
            // WithTRANSACTIONType query with 2. When both ids are non-zero, both are passed to the
            // combined query.
            if (transactionId == 0)
            {
                if (typeId == 0)
                {
                    qTable = q_Controller.LoadQusaquseTransactionListInformationListReport(startMonth,endMonth);
                    for (int i = 0; i < qTable.Rows.Count; i++)
                    {
                        q = new QusaqusTransactionListReport();
                        // The four checks are separate ifs and compare against distinct codes, so
                        // at most one matches. A code outside "1" to "4" leaves TransactionType
                        // null, and each label keeps its leading space.
                        if (qTable.Rows[i].ItemArray[0].ToString() == "1")
                            q.TransactionType = " ውሰት";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "2")
                            q.TransactionType = " ስጦታ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "3")
                            q.TransactionType = " ኪራይ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "4")
                            q.TransactionType = " ሽያጭ";
                        // Columns 1 to 9 map in order to type, code, name, customer name, customer
                        // phone, quantity, confirmation date, store keeper and boss; a table with
                        // fewer columns throws IndexOutOfRangeException.
                        q.QuseType = qTable.Rows[i].ItemArray[1].ToString();
                        q.QuseCode = qTable.Rows[i].ItemArray[2].ToString();
                        q.QuseName = qTable.Rows[i].ItemArray[3].ToString();
                        q.CustomerName = qTable.Rows[i].ItemArray[4].ToString();
                        q.CustomerPhone = qTable.Rows[i].ItemArray[5].ToString();
                        q.Qantity = qTable.Rows[i].ItemArray[6].ToString();
                        // ConfirmationDate needs no empty check of its own, because a DBNull
                        // cell's ToString is empty and ChangeToEthiopian returns "" for it.
                        q.ConfirmationDate = ChangeToEthiopian(qTable.Rows[i].ItemArray[7].ToString());
                        q.StoreKeeperName = qTable.Rows[i].ItemArray[8].ToString();
                        q.BossName = qTable.Rows[i].ItemArray[9].ToString();
                        // Only this branch reads columns 10 to 13, so the query it calls must
                        // return at least fourteen columns.
                        q.SalingPrice = qTable.Rows[i].ItemArray[10].ToString();
                        q.RentingPricePerDay = qTable.Rows[i].ItemArray[11].ToString();
                        q.RentingPricePerMonth = qTable.Rows[i].ItemArray[12].ToString();
                        // A DBNull returning date ends up as "" through ChangeToEthiopian rather
                        // than as a null property.
                        if (qTable.Rows[i].ItemArray[13].ToString() != null)
                            q.ReturningDate = ChangeToEthiopian(qTable.Rows[i].ItemArray[13].ToString());
                        information.Add(q);
                    }
                }
                else
                {
                    // From here on, rows fill only TransactionType through BossName, so
                    // SalingPrice, both renting prices and ReturningDate stay null in the returned
                    // objects.
                    qTable = q_Controller.LoadQusaquseListInformationListReportWithQUSEType(typeId, startMonth,endMonth);
                    for (int i = 0; i < qTable.Rows.Count; i++)
                    {
                        q = new QusaqusTransactionListReport();
                        if (qTable.Rows[i].ItemArray[0].ToString() == "1")
                            q.TransactionType = " ውሰት";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "2")
                            q.TransactionType = " ስጦታ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "3")
                            q.TransactionType = " ኪራይ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "4")
                            q.TransactionType = " ሽያጭ";
                        q.QuseType = qTable.Rows[i].ItemArray[1].ToString();
                        q.QuseCode = qTable.Rows[i].ItemArray[2].ToString();
                        q.QuseName = qTable.Rows[i].ItemArray[3].ToString();
                        q.CustomerName = qTable.Rows[i].ItemArray[4].ToString();
                        q.CustomerPhone = qTable.Rows[i].ItemArray[5].ToString();
                        q.Qantity = qTable.Rows[i].ItemArray[6].ToString();
                        q.ConfirmationDate = ChangeToEthiopian(qTable.Rows[i].ItemArray[7].ToString());
                        q.StoreKeeperName = qTable.Rows[i].ItemArray[8].ToString();
                        q.BossName = qTable.Rows[i].ItemArray[9].ToString();
                        information.Add(q);
                    }
                }
            }
            else
            {
                if (typeId == 0)
                {
                    // Filters by transaction id alone; the mapping below matches the typed branch
                    // column for column.
                    qTable = q_Controller.LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(transactionId,startMonth,endMonth);
                    for (int i = 0; i < qTable.Rows.Count; i++)
                    {
                        q = new QusaqusTransactionListReport();
                        if (qTable.Rows[i].ItemArray[0].ToString() == "1")
                            q.TransactionType = " ውሰት";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "2")
                            q.TransactionType = " ስጦታ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "3")
                            q.TransactionType = " ኪራይ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "4")
                            q.TransactionType = " ሽያጭ";
                        q.QuseType = qTable.Rows[i].ItemArray[1].ToString();
                        q.QuseCode = qTable.Rows[i].ItemArray[2].ToString();
                        q.QuseName = qTable.Rows[i].ItemArray[3].ToString();
                        q.CustomerName = qTable.Rows[i].ItemArray[4].ToString();
                        q.CustomerPhone = qTable.Rows[i].ItemArray[5].ToString();
                        q.Qantity = qTable.Rows[i].ItemArray[6].ToString();
                        q.ConfirmationDate = ChangeToEthiopian(qTable.Rows[i].ItemArray[7].ToString());
                        q.StoreKeeperName = qTable.Rows[i].ItemArray[8].ToString();
                        q.BossName = qTable.Rows[i].ItemArray[9].ToString();
                        information.Add(q);
                    }
                }
                else
                {
                    // Both filters are set, with typeId as the first argument and transactionId as
                    // the second.
                    qTable = q_Controller.LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(typeId, transactionId,startMonth,endMonth);
                    for (int i = 0; i < qTable.Rows.Count; i++)
                    {
                        q = new QusaqusTransactionListReport();
                        if (qTable.Rows[i].ItemArray[0].ToString() == "1")
                            q.TransactionType = " ውሰት";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "2")
                            q.TransactionType = " ስጦታ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "3")
                            q.TransactionType = " ኪራይ";
                        if (qTable.Rows[i].ItemArray[0].ToString() == "4")
                            q.TransactionType = " ሽያጭ";
                        q.QuseType = qTable.Rows[i].ItemArray[1].ToString();
                        q.QuseCode = qTable.Rows[i].ItemArray[2].ToString();
                        q.QuseName = qTable.Rows[i].ItemArray[3].ToString();
                        q.CustomerName = qTable.Rows[i].ItemArray[4].ToString();
                        q.CustomerPhone = qTable.Rows[i].ItemArray[5].ToString();
                        q.Qantity = qTable.Rows[i].ItemArray[6].ToString();
                        q.ConfirmationDate = ChangeToEthiopian(qTable.Rows[i].ItemArray[7].ToString());
                        q.StoreKeeperName = qTable.Rows[i].ItemArray[8].ToString();
                        q.BossName = qTable.Rows[i].ItemArray[9].ToString();
                        information.Add(q);
                    }
                }
            }
            return information;
        }
        #endregion
    }
}
