/*
 * Fills the fields of a single transaction permission letter. GetAssetTransactionPermission asks
 * Asset_Wuset_Kiray_Sitota_Shiyach_Controller for the transaction's rows, reads only the first row
 * and copies its ten columns into a new instance. On the way, the transaction type code becomes a
 * fixed label, the dates pass through ChangeToEthiopian, and blank optional columns become a dash
 * placeholder. When the query returns no rows, the new instance comes back with every property
 * still null.
 */
using System;
using System.Data;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class AssetTransactionPermission
    {
        #region Properties

        private string _customerFullName;
        private string _transactionType;
        private string _quseType;
        private string _quseName;
        private string _quseCode;
        private string _quseQuantity;
        private string _startingDate;
        private string _endingDate;
        private string _confirmedSKFullName;
        private string _confirmedBossFullName;

        public string CustomerFullName
        {
            get { return _customerFullName; }
            set { _customerFullName = value; }
        }

        public string TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        public string QuseType
        {
            get { return _quseType; }
            set { _quseType = value; }
        }

        public string QuseName
        {
            get { return _quseName; }
            set { _quseName = value; }
        }

        public string QuseCode
        {
            get { return _quseCode; }
            set { _quseCode = value; }
        }

        public string QuseQuantity
        {
            get { return _quseQuantity; }
            set { _quseQuantity = value; }
        }

        public string StartingDate
        {
            get { return _startingDate; }
            set { _startingDate = value; }
        }

        public string EndingDate
        {
            get { return _endingDate; }
            set { _endingDate = value; }
        }

        public string ConfirmedSKFullName
        {
            get { return _confirmedSKFullName; }
            set { _confirmedSKFullName = value; }
        }

        public string ConfirmedBossFullName
        {
            get { return _confirmedBossFullName; }
            set { _confirmedBossFullName = value; }
        }

        #endregion

        /// <summary>
        /// Null or empty input yields "". Other text is parsed by Convert.ToDateTime in the current
        /// culture, written as MM/dd/yyyy and handed to ConvertToEthiopian2. There is no try/catch,
        /// so text that is not a date throws to the caller.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                ZENNORIA.Supporting_Tools.DateConverter dc = new ZENNORIA.Supporting_Tools.DateConverter();

                string strEngDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(strEngDate);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Creates and returns a new instance rather than filling the one it is called on, so
        /// callers must use the return value.
        /// </summary>
        public AssetTransactionPermission GetAssetTransactionPermission(int transactionId)
        {
            AssetTransactionPermission _report = new AssetTransactionPermission();
            ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller _controller = new ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();

            DataTable dtResult = _controller.LoadTransactionInformationForPermissionLetter(transactionId);
            
            
            // Rows after the first are ignored, and an empty table skips every assignment below.
            if(dtResult.Rows.Count > 0)
            {
                // Column 0 is copied as it is, with no placeholder, so an empty name stays empty.
                _report.CustomerFullName = dtResult.Rows[0].ItemArray[0].ToString();
                
                // Type codes "1", "2" and "3" each pick their own label. Any other value,
                // including an empty cell, gets the fourth label; for example, a cell holding 3
                // gives the third label.
                if(dtResult.Rows[0].ItemArray[1].ToString() == "1")
                    _report.TransactionType = "ውሰት";
                else if (dtResult.Rows[0].ItemArray[1].ToString() == "2")
                    _report.TransactionType = "ስጦታ";
                else if (dtResult.Rows[0].ItemArray[1].ToString() == "3")
                    _report.TransactionType = "ኪራይ";
                else
                    _report.TransactionType = "ሽያጭ";

                // Columns 2 through 9 all follow one rule: ToString of DBNull is "", so a missing
                // value shows as the dash placeholder instead of a blank field.
                if (dtResult.Rows[0].ItemArray[2].ToString() != "")
                    _report.QuseType = dtResult.Rows[0].ItemArray[2].ToString();
                else
                    _report.QuseType = "-----------------";

                if (dtResult.Rows[0].ItemArray[3].ToString() != "")
                    _report.QuseCode = dtResult.Rows[0].ItemArray[3].ToString();
                else
                    _report.QuseCode = "-----------------";

                if (dtResult.Rows[0].ItemArray[4].ToString() != "")
                    _report.QuseName = dtResult.Rows[0].ItemArray[4].ToString();
                else
                    _report.QuseName = "-----------------";

                if (dtResult.Rows[0].ItemArray[5].ToString() != "")
                    _report.QuseQuantity = dtResult.Rows[0].ItemArray[5].ToString();
                else
                    _report.QuseQuantity = "-----------------";

                // The emptiness check runs before conversion, so ChangeToEthiopian only receives
                // non-empty text here and never takes its "" branch. A non-date value still
                // throws.
                if (dtResult.Rows[0].ItemArray[6].ToString() != "")
                    _report.StartingDate = ChangeToEthiopian(dtResult.Rows[0].ItemArray[6].ToString());
                else
                    _report.StartingDate = "-----------------";

                if (dtResult.Rows[0].ItemArray[7].ToString() != "")
                    _report.EndingDate = ChangeToEthiopian(dtResult.Rows[0].ItemArray[7].ToString());
                else
                    _report.EndingDate = "-----------------";

                if (dtResult.Rows[0].ItemArray[8].ToString() != "")
                    _report.ConfirmedSKFullName = dtResult.Rows[0].ItemArray[8].ToString();
                else
                    _report.ConfirmedSKFullName = "-----------------";

                if (dtResult.Rows[0].ItemArray[9].ToString() != "")
                    _report.ConfirmedBossFullName = dtResult.Rows[0].ItemArray[9].ToString();
                else
                    _report.ConfirmedBossFullName = "-----------------";
            }
            
            return _report;
            
        }
    }

}
