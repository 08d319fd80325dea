/*
 * Builds the data for a KirstinaCetificate from one record loaded by id through
 * EletKirstinaInformationController. GetKirstinaCetificate takes the first DataTable row and
 * copies the names as text. It maps a coded gender column to one of two Amharic words and turns
 * the three date columns into Ethiopian text with ChangeToEthiopian. Columns are read by position
 * from 1 to 13, with 0 and 10 not read, so a change in the query's column order shifts values into
 * the wrong fields.
 */
using System;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;
using System.Globalization;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class KirstinaCetificate
    {
        #region Properity
        private string _Father_Full_Name;
        public string Father_Full_Name
        {
            get { return _Father_Full_Name; }
            set { _Father_Full_Name = value; }
        }
        private string _Mother_Full_Name;
        public string Mother_Full_Name
        {
            get { return _Mother_Full_Name; }
            set { _Mother_Full_Name = value; }
        }
        private string _Baby_Full_Name;
        public string Baby_Full_Name
        {
            get { return _Baby_Full_Name; }
            set { _Baby_Full_Name = value; }
        }
        private string _Baby_Kirstna_Sim;
        public string Baby_Kirstna_Sim
        {
            get { return _Baby_Kirstna_Sim; }
            set { _Baby_Kirstna_Sim = value; }
        }
        private string _Baby_Gender;
        public string Baby_Gender
        {
            get { return _Baby_Gender; }
            set { _Baby_Gender = value; }
        }
        private string _Baby_Birth_Date;
        public string Baby_Birth_Date
        {
            get { return _Baby_Birth_Date; }
            set { _Baby_Birth_Date = value; }
        }
        private string _Baby_Kirstna_Date;
        public string Baby_Kirstna_Date
        {
            get { return _Baby_Kirstna_Date; }
            set { _Baby_Kirstna_Date = value; }
        }
        private string _Kirstna_Abat_Sim;
        public string Kirstna_Abat_Sim
        {
            get { return _Kirstna_Abat_Sim; }
            set { _Kirstna_Abat_Sim = value; }
        }
        private string _Kirstna_Yanesut_Kahin_Sim;
        public string Kirstna_Yanesut_Kahin_Sim
        {
            get { return _Kirstna_Yanesut_Kahin_Sim; }
            set { _Kirstna_Yanesut_Kahin_Sim = value; }
        }
        private string _Registration_Date;
        public string Registration_Date
        {
            get { return _Registration_Date; }
            set { _Registration_Date = value; }
        }
        private string _HR_NAme;
        public string HR_NAme
        {
            get { return _HR_NAme; }
            set { _HR_NAme = value; }
        }
        private string _Boss_Name;
        public string Boss_Name
        {
            get { return _Boss_Name; }
            set { _Boss_Name = value; }
        }
        /// <summary>
        /// Holds raw image bytes rather than a string; it is the only non-text property of the
        /// class.
        /// </summary>
        private byte[] _photo;
        public byte[] photo
        {
            get { return _photo; }
            set { _photo = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Converts a Gregorian date string to Ethiopian text. Null or empty input gives an empty
        /// string; otherwise the value is parsed with the current culture, formatted as MM/dd/yyyy
        /// and passed to DateConverter.ConvertToEthiopian2. For a cell that renders as "3/5/2020
        /// 12:00:00 AM", the converter receives "03/05/2020".
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter objDate = new DateConverter();
                string greDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return objDate.ConvertToEthiopian2(greDate);
            }
            else
                return "";
        }
        #endregion
        public KirstinaCetificate GetKirstinaCetificate(int kirstinaId)
        {
           
          
            KirstinaCetificate kirstina;
            DateConverter objDate = new DateConverter();
            IFormatProvider theCultureInfo = new CultureInfo("en-US", true);
           
            EletKirstinaInformationController kirstinaServices = new EletKirstinaInformationController();
            DataTable dtkirstina = kirstinaServices.LoadKirstinaInfomation(kirstinaId);
            DateConverter dateConvetor = new DateConverter();

            // Expects the controller to return at least one row for the given id, because row 0
            // supplies every field.
            kirstina = new KirstinaCetificate();
            kirstina.Father_Full_Name = dtkirstina.Rows[0].ItemArray[1].ToString();
            kirstina.Mother_Full_Name = dtkirstina.Rows[0].ItemArray[2].ToString();
            kirstina.Baby_Full_Name = dtkirstina.Rows[0].ItemArray[3].ToString();
            kirstina.Baby_Kirstna_Sim = dtkirstina.Rows[0].ItemArray[4].ToString();
            // Only the text "0" selects the first word. Any other value, including an empty cell
            // from DBNull, gives the second.
            if (dtkirstina.Rows[0].ItemArray[5].ToString() == "0")
                kirstina.Baby_Gender = "ሴት";
            else
                kirstina.Baby_Gender = "ወንድ";
            // An empty date cell reaches ChangeToEthiopian as an empty string and comes back
            // empty, so a missing birth date prints blank.
            if (dtkirstina.Rows[0].ItemArray[6].ToString() != null)
            kirstina.Baby_Birth_Date = ChangeToEthiopian(dtkirstina.Rows[0].ItemArray[6].ToString());
            if (dtkirstina.Rows[0].ItemArray[7].ToString() != null)
                kirstina.Baby_Kirstna_Date = ChangeToEthiopian(dtkirstina.Rows[0].ItemArray[7].ToString());
            kirstina.Kirstna_Abat_Sim = dtkirstina.Rows[0].ItemArray[8].ToString();
            kirstina.Kirstna_Yanesut_Kahin_Sim = dtkirstina.Rows[0].ItemArray[9].ToString();
             // Column 11 holds the registration date, which is converted the same way as the birth
             // and Kirstna dates.
             if (dtkirstina.Rows[0].ItemArray[11].ToString() != null)
                kirstina.Registration_Date = ChangeToEthiopian(dtkirstina.Rows[0].ItemArray[11].ToString());
             // Columns 12 and 13 supply the HR and boss names shown on the certificate.
             kirstina.HR_NAme = dtkirstina.Rows[0].ItemArray[12].ToString();
             kirstina.Boss_Name = dtkirstina.Rows[0].ItemArray[13].ToString();
                  
            return kirstina;
        }
    }
}
