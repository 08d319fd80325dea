/*
 * Fills a data object for a certificate from one record. The class holds plain string and photo
 * properties. GetGebchaCertificate loads the record through GabchaRegistrationController and
 * copies its columns, by position, into a new instance, which it returns; the instance it is
 * called on is left unchanged. Nationality codes in columns 29 and 30 become fixed texts, the date
 * passes through ChangeToEthiopian, and columns 23 and 24 are cast to byte arrays.
 */
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System;
using System.Data;
using System.Globalization;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class GebchaCertificate
    {
        private string mushirawFullName;
        public string MushirawFullName
        {
            get { return mushirawFullName; }
            set { mushirawFullName = value; }
        }
        private string mushirawNationality;
        public string MushirawNationality
        {
            get { return mushirawNationality; }
            set { mushirawNationality = value; }
        }
        private string mushiritFullName;
        public string MushiritFullName
        {
            get { return mushiritFullName; }
            set { mushiritFullName = value; }
        }
        private string mushiritNationality;
        public string MushiritNationality
        {
            get { return mushiritNationality; }
            set { mushiritNationality = value; }
        }
        private string pristName;
        public string PristName
        {
            get { return pristName; }
            set { pristName = value; }
        }
        private string churchName;
        public string ChurchName
        {
            get { return churchName; }
            set { churchName = value; }
        }
        private string gabchaCountry;
        public string GabchaCountry
        {
            get { return gabchaCountry; }
            set { gabchaCountry = value; }
        }
        private string gabchaDate;
        public string GabchaDate
        {
            get { return gabchaDate; }
            set { gabchaDate = value; }
        }
        private string nameMushrawWitness1;
        public string NameMushrawWitness1
        {
            get { return nameMushrawWitness1; }
            set { nameMushrawWitness1 = value; }
        }
        private string nameMushrawWitness2;
        public string NameMushrawWitness2
        {
            get { return nameMushrawWitness2; }
            set { nameMushrawWitness2 = value; }
        }
        private string nameMushritWitness1;
        public string NameMushritWitness1
        {
            get { return nameMushritWitness1; }
            set { nameMushritWitness1 = value; }
        }
   
        private byte[] bridGroomPhoto;
        public byte[] BridGroomPhoto
        {
            get { return bridGroomPhoto; }
            set { bridGroomPhoto = value; }
        }
        private byte[] bridPhoto;
        public byte[] BridPhoto
        {
            get { return bridPhoto; }
            set { bridPhoto = value; }
        }
        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the text is parsed with the current
        /// culture, reformatted as month/day/year, and handed to DateConverter.ConvertToEthiopian2.
        /// Unparseable text throws, because there is no catch here.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter converter = new DateConverter();
            string dateString = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return converter.ConvertToEthiopian2(dateString);
        }

        /// <summary>
        /// Rows[0] is read directly, so an id with no matching record throws
        /// IndexOutOfRangeException. Every column is addressed by position, so the controller's
        /// column order must stay as this method expects.
        /// </summary>
        public GebchaCertificate GetGebchaCertificate(int gabchaId)
        {
            GebchaCertificate gebchaCertificate;
            DateConverter converter = new DateConverter();
            System.IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            GabchaRegistrationController gabchaController = new GabchaRegistrationController();
            DataTable dt = gabchaController.LoadGabchaInformation(gabchaId);
            DateConverter dateConvertj = new DateConverter();
            gebchaCertificate = new GebchaCertificate();
            if (dt.Rows[0].ItemArray[1].ToString() != null && dt.Rows[0].ItemArray[2].ToString() != null)
            {
                // Builds the name from column 1, then column 3, then column 2 in parentheses; for
                // example, "A", "B", "C" in columns 1, 2, 3 give "A C ( B )".
                gebchaCertificate.MushirawFullName = dt.Rows[0].ItemArray[1].ToString() + " " + dt.Rows[0].ItemArray[3] + " ( " + dt.Rows[0].ItemArray[2] + " )";
            }
            else  if (dt.Rows[0].ItemArray[1].ToString() != null &&   dt.Rows[0].ItemArray[2].ToString()== null)
            {
                gebchaCertificate.MushirawFullName = dt.Rows[0].ItemArray[1].ToString() + " " + dt.Rows[0].ItemArray[2].ToString();
            }
            else  if (dt.Rows[0].ItemArray[1].ToString() == null && dt.Rows[0].ItemArray[2].ToString() != null)
            {
                gebchaCertificate.MushirawFullName = dt.Rows[0].ItemArray[2].ToString() + " " + dt.Rows[0].ItemArray[2].ToString();
            }
            else
            {
                gebchaCertificate.MushirawFullName = dt.Rows[0].ItemArray[3].ToString();
            }
            // Joins columns 5 and 6 with one space; for example, "A" and "B" give "A B".
            if (dt.Rows[0].ItemArray[5].ToString() != null)
                gebchaCertificate.MushiritFullName = dt.Rows[0].ItemArray[5].ToString() + " " + dt.Rows[0].ItemArray[6].ToString();
            else
                gebchaCertificate.MushiritFullName = dt.Rows[0].ItemArray[6].ToString();
            // Codes are compared as strings, so only "1", "2" and "3" match. Any other value,
            // including an empty string from a database null, gets the last fallback text.
            if (dt.Rows[0].ItemArray[29].ToString() == "1")
                gebchaCertificate.MushirawNationality = "ኢትዮጵያዊ";
            else
            {
                if (dt.Rows[0].ItemArray[29].ToString() == "2")
                    gebchaCertificate.MushirawNationality = "አሜሪካዊ";
                else
                {
                    if (dt.Rows[0].ItemArray[29].ToString() == "3")
                        gebchaCertificate.MushirawNationality = "እንግሊዛዊ";
                    else
                        gebchaCertificate.MushirawNationality = "ከኢትዮጵያ ውጪ";
                }
            }
            // Same code scheme for column 30, with its own set of texts.
            if (dt.Rows[0].ItemArray[30].ToString() == "1")
                gebchaCertificate.MushiritNationality = "ኢትዮጵያዊት";
            else
            {
                if (dt.Rows[0].ItemArray[30].ToString() == "2")
                    gebchaCertificate.MushiritNationality = "አሜሪካዊት";
                else
                {
                    if (dt.Rows[0].ItemArray[30].ToString() == "3")
                        gebchaCertificate.MushiritNationality = "እንግሊዛዊት";
                    else
                        gebchaCertificate.MushiritNationality = "ከኢትዮጵያ ውጪ";
                }
            }
            gebchaCertificate.PristName = dt.Rows[0].ItemArray[10].ToString();
            gebchaCertificate.ChurchName = dt.Rows[0].ItemArray[9].ToString();
            // This is a fixed text, identical to the code-1 text used for column 29, whatever the
            // record holds.
            gebchaCertificate.GabchaCountry = "ኢትዮጵያዊ";
            // Column 8's ToString uses the current culture, which ChangeToEthiopian parses back
            // before converting.
            gebchaCertificate.GabchaDate = ChangeToEthiopian(dt.Rows[0].ItemArray[8].ToString());
            gebchaCertificate.NameMushrawWitness1 = dt.Rows[0].ItemArray[11].ToString();
            gebchaCertificate.NameMushrawWitness2 = dt.Rows[0].ItemArray[13].ToString();
            gebchaCertificate.NameMushritWitness1 = dt.Rows[0].ItemArray[17].ToString();
            // A direct cast, so a database null in column 23 or 24 throws InvalidCastException;
            // both photo columns must hold data.
            gebchaCertificate.BridGroomPhoto = (byte[])dt.Rows[0].ItemArray[23];
            gebchaCertificate.BridPhoto = (byte[])dt.Rows[0].ItemArray[24];
            return gebchaCertificate;
        }
    }
}
