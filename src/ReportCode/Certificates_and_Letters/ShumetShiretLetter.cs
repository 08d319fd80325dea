/*
 * Holds the fields of one letter record (a type, two names, and start and end dates).
 * GetShumetShiretLetter fills them from the first row returned by
 * ShumetShiretController.LoadAgelgayShumetLetter and converts the two dates to the Ethiopian
 * calendar through DateConverter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Global.DatabaseController;
using System.Data.SqlClient;
using ZENNORIA.AllocationControllers;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class ShumetShiretLetter
    {
        private string shumetType;
        private string agelgayName;
        private string bossName;
        private string startDate;
        private string endDate;

        public string ShumetType
        {
            get { return shumetType; }
            set { shumetType = value; }
        }

        public string AgelgayName
        {
            get { return agelgayName; }
            set { agelgayName = value; }
        }

        public string BossName
        {
            get { return bossName; }
            set { bossName = value; }
        }

        public string StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public string EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// Null or empty input yields an empty string. Other text is parsed with the current
        /// culture, reformatted as MM/dd/yyyy (for example, 9 March 2015 becomes 03/09/2015) and
        /// passed to ConvertToEthiopian2. Unparseable text makes Convert.ToDateTime throw.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter dateConverter = new DateConverter();
                string gregorianDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(gregorianDate);
            }
            return "";
        }

        /// <summary>
        /// Returns a new instance rather than filling this one, so the method can be called on any
        /// instance. With no rows, every property stays null, and any rows after the first are
        /// ignored.
        /// </summary>
        public ShumetShiretLetter GetShumetShiretLetter(int shumetId)
        {
            ShumetShiretLetter shumetShiretLetter = new ShumetShiretLetter();

            
            ShumetShiretController shumetShiretCont = new ShumetShiretController();
            DataTable dtbl = shumetShiretCont.LoadAgelgayShumetLetter(shumetId);
            if (dtbl.Rows.Count > 0)
            {
                shumetShiretLetter.ShumetType = dtbl.Rows[0].ItemArray[0].ToString();
                shumetShiretLetter.AgelgayName = dtbl.Rows[0].ItemArray[1].ToString();
                shumetShiretLetter.BossName = dtbl.Rows[0].ItemArray[2].ToString();
                // An empty date column leaves StartDate or EndDate null rather than an empty
                // string.
                if (dtbl.Rows[0].ItemArray[3].ToString() != "")
                    shumetShiretLetter.StartDate = ChangeToEthiopian(dtbl.Rows[0].ItemArray[3].ToString());
                if (dtbl.Rows[0].ItemArray[4].ToString() != "")
                    shumetShiretLetter.EndDate = ChangeToEthiopian(dtbl.Rows[0].ItemArray[4].ToString());
            }

            return shumetShiretLetter;

        }

         
    }
}
