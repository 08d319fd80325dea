/*
 * Builds the rows of a date-ranged list report as a list of QusaquseListReport objects, so the
 * class is both the loader and the row type whose properties the report binds to.
 * GetHouseListReports converts the two input dates to DateTime values. It then picks one of four
 * QusaquseListReportController queries depending on which of typeId and sourceNameId are zero, and
 * maps each DataTable row by column position into a new instance. During that mapping the numeric
 * source code becomes a fixed Ethiopic-script label and the receipt date goes through
 * ChangeToEthiopian. The instance that runs the query keeps its own fields unset; only the
 * returned items carry data.
 */
namespace ZENNORIA.ReportCode.AssetReortCodes
{
    using ZENNORIA.Report;
    using ZENNORIA.Supporting_Tools;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    public class QusaquseListReport
    {
        /// <summary>
        /// Backing fields for the string properties below; every value is kept as text, including
        /// quantity, which is copied from the query result with ToString and never parsed.
        /// </summary>
        private string qusaquseType;
        private string source;
        private string qusaquseCode;
        private string qusauseName;
        private string quantity;
        private string recieptDate;
        private string storeKeeperName;

        /// <summary>
        /// Parses the text with Convert.ToDateTime under the current culture, reformats it as
        /// MM/dd/yyyy and hands it to DateConverter.ConvertToEthiopian2. For example, with an en-US
        /// current culture a cell value of "3/5/2020 12:00:00 AM" is passed on as "03/05/2020".
        /// Text that cannot be parsed throws a FormatException, which is not caught here.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            // A DBNull cell reaches here as an empty string after ToString, so a missing date
            // gives an empty result instead of an exception.
            if (!((date != null) && !date.Equals("")))
            {
                return "";
            }
            DateConverter converter = new DateConverter();
            return converter.ConvertToEthiopian2(string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date)));
        }

        /// <summary>
        /// A zero typeId or sourceNameId means no filter on that field; the two date strings must
        /// be in a form DateConverter.ConvertToGregorian accepts and are passed on as the bounds of
        /// every query.
        /// </summary>
        public List<QusaquseListReport> GetHouseListReports(int typeId, string sourceName, int sourceNameId, string startDate, string endDate)
        {
            List<QusaquseListReport> list = new List<QusaquseListReport>();
            DateConverter converter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            // The converter output is parsed with en-US rules, then turned back into text and
            // re-parsed by Convert.ToDateTime under the current culture; a converter result that
            // is not a valid en-US date makes Parse throw, and the exception leaves this method.
            DateTime startDateTime = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(startDate), provider).ToString());
            DateTime endDateTime = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(endDate), provider).ToString());
            // Both ids zero means only the date range filters the rows; each branch returns, so
            // exactly one query runs per call.
            if ((typeId == 0) && (sourceNameId == 0))
            {
                DataTable table = new QusaquseListReportController().LoadQusaquseListInformationListReport(startDateTime, endDateTime);
                // Column positions are fixed: 0 type, 1 source code, 2 name, 3 code, 4 quantity, 5
                // receipt date, 6 store keeper name; a result with fewer than seven columns throws
                // IndexOutOfRangeException when a row is read.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    QusaquseListReport item = new QusaquseListReport();
                    item.QuseType = table.Rows[i].ItemArray[0].ToString();
                    // The source code is compared as text, so only the exact strings "1" to "4"
                    // get a specific label; any other value, including an empty string from a
                    // DBNull cell, falls to the final else and gets its label.
                    if (table.Rows[i].ItemArray[1].ToString() == "1")
                    {
                        item.Source = "በግዥ የተገኘ";
                    }
                    else if (table.Rows[i].ItemArray[1].ToString() == "2")
                    {
                        item.Source = "በስዕለት የገባ";
                    }
                    else if (table.Rows[i].ItemArray[1].ToString() == "3")
                    {
                        item.Source = "በስጦታ  የመጣ";
                    }
                    else if (table.Rows[i].ItemArray[1].ToString() == "4")
                    {
                        item.Source = "በራስ የተዘገጋጀ";
                    }
                    else
                    {
                        item.Source = "ምንጩ ያልተለየ/ያልታወቀ";
                    }
                    item.QuseName = table.Rows[i].ItemArray[2].ToString();
                    item.QuseCode = table.Rows[i].ItemArray[3].ToString();
                    item.Qantity = table.Rows[i].ItemArray[4].ToString();
                    item.RecieptDate = this.ChangeToEthiopian(table.Rows[i].ItemArray[5].ToString());
                    item.StoreKeeperName = table.Rows[i].ItemArray[6].ToString();
                    list.Add(item);
                }
                return list;
            }
            // Only sourceNameId set: the controller filters by source, and rows use the same
            // column layout and source-code mapping as the first branch.
            if ((sourceNameId != 0) && (typeId == 0))
            {
                DataTable table2 = new QusaquseListReportController().LoadQusaquseListInformationListReportWithSourceType(sourceNameId, startDateTime, endDateTime);
                for (int j = 0; j < table2.Rows.Count; j++)
                {
                    QusaquseListReport item = new QusaquseListReport();
                    item.QuseType = table2.Rows[j].ItemArray[0].ToString();
                    if (table2.Rows[j].ItemArray[1].ToString() == "1")
                    {
                        item.Source = "በግዥ የተገኘ";
                    }
                    else if (table2.Rows[j].ItemArray[1].ToString() == "2")
                    {
                        item.Source = "በስዕለት የገባ";
                    }
                    else if (table2.Rows[j].ItemArray[1].ToString() == "3")
                    {
                        item.Source = "በስጦታ  የመጣ";
                    }
                    else if (table2.Rows[j].ItemArray[1].ToString() == "4")
                    {
                        item.Source = "በራስ የተዘገጋጀ";
                    }
                    else
                    {
                        item.Source = "ምንጩ ያልተለየ/ያልታወቀ";
                    }
                    item.QuseName = table2.Rows[j].ItemArray[2].ToString();
                    item.QuseCode = table2.Rows[j].ItemArray[3].ToString();
                    item.Qantity = table2.Rows[j].ItemArray[4].ToString();
                    item.RecieptDate = this.ChangeToEthiopian(table2.Rows[j].ItemArray[5].ToString());
                    item.StoreKeeperName = table2.Rows[j].ItemArray[6].ToString();
                    list.Add(item);
                }
                return list;
            }
            // Only typeId set: the query filters by type and rows are mapped exactly as above.
            if ((sourceNameId == 0) && (typeId != 0))
            {
                DataTable table3 = new QusaquseListReportController().LoadQusaquseListInformationListReportWithType(typeId, startDateTime, endDateTime);
                for (int k = 0; k < table3.Rows.Count; k++)
                {
                    QusaquseListReport item = new QusaquseListReport();
                    item.QuseType = table3.Rows[k].ItemArray[0].ToString();
                    if (table3.Rows[k].ItemArray[1].ToString() == "1")
                    {
                        item.Source = "በግዥ የተገኘ";
                    }
                    else if (table3.Rows[k].ItemArray[1].ToString() == "2")
                    {
                        item.Source = "በስዕለት የገባ";
                    }
                    else if (table3.Rows[k].ItemArray[1].ToString() == "3")
                    {
                        item.Source = "በስጦታ  የመጣ";
                    }
                    else if (table3.Rows[k].ItemArray[1].ToString() == "4")
                    {
                        item.Source = "በራስ የተዘገጋጀ";
                    }
                    else
                    {
                        item.Source = "ምንጩ ያልተለየ/ያልታወቀ";
                    }
                    item.QuseName = table3.Rows[k].ItemArray[2].ToString();
                    item.QuseCode = table3.Rows[k].ItemArray[3].ToString();
                    item.Qantity = table3.Rows[k].ItemArray[4].ToString();
                    item.RecieptDate = this.ChangeToEthiopian(table3.Rows[k].ItemArray[5].ToString());
                    item.StoreKeeperName = table3.Rows[k].ItemArray[6].ToString();
                    list.Add(item);
                }
                return list;
            }
            // Reached only when both ids are non-zero, since every earlier branch returns; the
            // query filters by type and source together.
            DataTable table4 = new QusaquseListReportController().LoadQusaquseListInformationListReportWithSourceANdType(typeId, sourceNameId, startDateTime, endDateTime);
            for (int i = 0; i < table4.Rows.Count; i++)
            {
                QusaquseListReport item = new QusaquseListReport();
                item.QuseType = table4.Rows[i].ItemArray[0].ToString();
                if (table4.Rows[i].ItemArray[1].ToString() == "1")
                {
                    item.Source = "በግዥ የተገኘ";
                }
                else if (table4.Rows[i].ItemArray[1].ToString() == "2")
                {
                    item.Source = "በስዕለት የገባ";
                }
                else if (table4.Rows[i].ItemArray[1].ToString() == "3")
                {
                    item.Source = "በስጦታ  የመጣ";
                }
                else if (table4.Rows[i].ItemArray[1].ToString() == "4")
                {
                    item.Source = "በራስ የተዘገጋጀ";
                }
                else
                {
                    item.Source = "ምንጩ ያልተለየ/ያልታወቀ";
                }
                item.QuseName = table4.Rows[i].ItemArray[2].ToString();
                item.QuseCode = table4.Rows[i].ItemArray[3].ToString();
                item.Qantity = table4.Rows[i].ItemArray[4].ToString();
                item.RecieptDate = this.ChangeToEthiopian(table4.Rows[i].ItemArray[5].ToString());
                item.StoreKeeperName = table4.Rows[i].ItemArray[6].ToString();
                list.Add(item);
            }
            return list;
        }

        public string QuseType
        {
            get
            {
                return this.qusaquseType;
            }
            set
            {
                this.qusaquseType = value;
            }
        }

        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        public string QuseCode
        {
            get
            {
                return this.qusaquseCode;
            }
            set
            {
                this.qusaquseCode = value;
            }
        }

        public string QuseName
        {
            get
            {
                return this.qusauseName;
            }
            set
            {
                this.qusauseName = value;
            }
        }

        public string Qantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        public string RecieptDate
        {
            get
            {
                return this.recieptDate;
            }
            set
            {
                this.recieptDate = value;
            }
        }

        public string StoreKeeperName
        {
            get
            {
                return this.storeKeeperName;
            }
            set
            {
                this.storeKeeperName = value;
            }
        }
    }
}
