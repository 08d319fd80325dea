/*
 * Fills one AssetReturning object with the details printed on an asset returning letter for a
 * single transaction. GetAssetReturning loads a DataTable through the asset transaction controller
 * and reads only its first row by column position. It maps the transaction type code to a fixed
 * label, converts the two stored dates to Ethiopian text with ChangeToEthiopian, and puts a dashed
 * placeholder wherever a cell is empty.
 */
using System;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System.Data;
using ZENNORIA.Supporting_Tools;
namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class AssetReturning
    {
        public string CustomerFullName { get; set; }
        public string TransactionType { get; set; }
        public string QuseType { get; set; }
        public string QuseCode { get; set; }
        public string QuseName { get; set; }
        public string TookQuantity { get; set; }
        public string ReturnedQuantity { get; set; }
        public string TakenDate { get; set; }
        public string ReturnedDate { get; set; }
        public string ReturnerSKeeper { get; set; }
        /// <summary>
        /// Empty or null input gives "". Other text is parsed with the current culture and passed
        /// on as MM/dd/yyyy, so a stored "2015-03-04" reaches ConvertToEthiopian2 as "03/04/2015".
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter objDateConverter = new DateConverter();
            string dfg = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return objDateConverter.ConvertToEthiopian2(dfg);
        }
        public AssetReturning GetAssetReturning(int transactionId)
        {
            AssetReturning asr = new AssetReturning();
            RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller objAsr = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable dt = objAsr.LoadTransactionInformationForReturningInformationLetter(transactionId);
            // With no matching row every property stays null; any rows after the first are
            // ignored.
            if (dt.Rows.Count > 0)
            {
                asr.CustomerFullName = dt.Rows[0].ItemArray[0].ToString();
                // Codes 1 to 4 each pick a fixed label; any other value, including an empty cell,
                // leaves TransactionType null rather than a placeholder.
                if (dt.Rows[0].ItemArray[1].ToString() == "1") asr.TransactionType = "ውሰት";
                else if (dt.Rows[0].ItemArray[1].ToString() == "2") asr.TransactionType = "ስጦታ";
                else if (dt.Rows[0].ItemArray[1].ToString() == "3") asr.TransactionType = "ኪራይ";
                else if (dt.Rows[0].ItemArray[1].ToString() == "4") asr.TransactionType = "ሽያጭ";
                // Each field below takes the dash placeholder when its cell prints as empty, which
                // also covers DBNull.
                if (dt.Rows[0].ItemArray[2].ToString() != "") asr.QuseType = dt.Rows[0].ItemArray[2].ToString();
                else asr.QuseType = "-----------------";
                if (dt.Rows[0].ItemArray[3].ToString() != "") asr.QuseCode = dt.Rows[0].ItemArray[3].ToString();
                else asr.QuseCode = "-----------------";
                if (dt.Rows[0].ItemArray[4].ToString() != "") asr.QuseName = dt.Rows[0].ItemArray[4].ToString();
                else asr.QuseName = "-----------------";
                if (dt.Rows[0].ItemArray[5].ToString() != "") asr.TookQuantity = dt.Rows[0].ItemArray[5].ToString();
                else asr.TookQuantity = "-----------------";
                // Columns are not read in order: returned quantity is column 9, the dates are
                // columns 6 and 10, the returner is column 8, and column 7 is not read.
                if (dt.Rows[0].ItemArray[9].ToString() != "") asr.ReturnedQuantity = dt.Rows[0].ItemArray[9].ToString();
                else asr.ReturnedQuantity = "-----------------";
                // The date is converted only when present, so ChangeToEthiopian's own empty check
                // is not reached from here.
                if (dt.Rows[0].ItemArray[6].ToString() != "") asr.TakenDate = ChangeToEthiopian(dt.Rows[0].ItemArray[6].ToString());
                else asr.TakenDate = "-----------------";
                if (dt.Rows[0].ItemArray[10].ToString() != "") asr.ReturnedDate = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else asr.ReturnedDate = "-----------------";
                if (dt.Rows[0].ItemArray[8].ToString() != "") asr.ReturnerSKeeper = dt.Rows[0].ItemArray[8].ToString();
                else asr.ReturnerSKeeper = "-----------------";
            }
            return asr;
        }
           
    }
}
