/*
 * Generates yearly leave entitlements for every record the controller returns. On first load it
 * fills a year list starting at the current Ethiopian year and shows the signed-in user's name
 * read-only. The calculate handler refuses a chosen year later than the current Ethiopian year and
 * skips records that already have leave generated for today's date. It grants days by rounded
 * years of service since each record's date and reports how many records were updated.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;
using System.Data.SqlClient;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Administrator;

namespace ZENNORIA.AoutoSystems
{
    public partial class AssetTransactions : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                LoadYears();
                txtName.Text = Session["UserFullName"].ToString();
                txtName.Enabled = false;
                
            }
        }

        /// <summary>
        /// Fills ten consecutive years with the current Ethiopian year first, so a current year Y
        /// gives Y through Y+9.
        /// </summary>
        private void LoadYears()
        {
           
            cbxYears.Items.Clear();
            // The converted date is split on commas and its second part is read as the year;
            // output without a comma throws on yr[1].
            string dt = ChangeToEthiopian(DateTime.UtcNow.ToString(("d")));
            string[] yr = dt.Split(new char[] {','});
            int year = Convert.ToInt32(yr[1]);
            for (int i = 0; i <10; i++)
            {
                Telerik.Web.UI.RadComboBoxItem cb = new Telerik.Web.UI.RadComboBoxItem();
                cb.Value = year.ToString();
                cb.Text = year.ToString();
                this.cbxYears.Items.Add(cb);
                year++;    
            }
            
        }

        /// <summary>
        /// Returns an empty string for null or empty input; otherwise it normalizes the date to
        /// MM/dd/yyyy before handing it to the converter.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dateConvert = new DateConverter();
                string dateToBeCoverted = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConvert.ConvertToEthiopian2(dateToBeCoverted);
            }

        }
        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            string dt = ChangeToEthiopian(DateTime.UtcNow.ToString(("d")));
            string[] yr = dt.Split(new char[] { ',' });
            int year = Convert.ToInt32(yr[1]);
            int currentYear = Convert.ToInt32(cbxYears.SelectedValue);
            // Years beyond the current Ethiopian year are refused with a notification.
            if (currentYear <= year)
            {
                AgelgayInformationController agelgayC = new AgelgayInformationController();
                int j = 0;
                DataTable Dt = agelgayC.LoadAgelgayInformationForAnnualLeaveGeneration();
                if (Dt.Rows.Count > 0)
                {
                    for (int i = 0; i < Dt.Rows.Count; i++)
                    {
                        // Column 0 holds the record id and column 1 holds the date that service
                        // length is measured from.
                        int agelgayId = Convert.ToInt32(Dt.Rows[i].ItemArray[0].ToString());
                        // Records already marked as generated for today's date are skipped, so
                        // repeated clicks leave them unchanged and uncounted.
                        if (!IsAnnualLeaveGenerated(agelgayId, Convert.ToDateTime(DateTime.UtcNow.ToString(("d")))))
                        {
                            DateTime endDate = Convert.ToDateTime(DateTime.UtcNow.ToString(("d")));
                            TimeSpan ts = endDate.Subtract(Convert.ToDateTime(Dt.Rows[i].ItemArray[1].ToString()));
                            // Service years are TotalDays / 365.25 rounded by Convert.ToInt32,
                            // which rounds half to even. Ten or more gives 30 days, 7 to 9 gives
                            // 25, 4 to 6 gives 20, and 0 to 3 or a negative value gives 15. For
                            // example, 3650 days is 9.99 years, which rounds to 10 and earns 30.
                            if (Convert.ToInt32(ts.TotalDays / 365.25) >= 10)
                                agelgayC.UpdateAnnualLeaveDays(Convert.ToInt32(Dt.Rows[i].ItemArray[0].ToString()), 30, Convert.ToInt32(Session["UserID"].ToString()), txtNote.Text);
                            else if (Convert.ToInt32(ts.TotalDays / 365.25) <= 9 && Convert.ToInt32(ts.TotalDays / 365.25) > 6)
                                agelgayC.UpdateAnnualLeaveDays(Convert.ToInt32(Dt.Rows[i].ItemArray[0].ToString()), 25, Convert.ToInt32(Session["UserID"].ToString()), txtNote.Text);
                            else if (Convert.ToInt32(ts.TotalDays / 365.25) <= 6 && Convert.ToInt32(ts.TotalDays / 365.25) > 3)
                                agelgayC.UpdateAnnualLeaveDays(Convert.ToInt32(Dt.Rows[i].ItemArray[0].ToString()), 20, Convert.ToInt32(Session["UserID"].ToString()), txtNote.Text);
                            else
                                agelgayC.UpdateAnnualLeaveDays(Convert.ToInt32(Dt.Rows[i].ItemArray[0].ToString()), 15, Convert.ToInt32(Session["UserID"].ToString()), txtNote.Text);
                            // j counts the updated records for the message.
                            j++;
                        }
                    }
                }
                DateTime dt1 = Convert.ToDateTime(DateTime.UtcNow.ToString(("d")));
                // Zero updates means every record had already been processed or none were
                // returned.
                if (j == 0)
                {
                    // The displayed year is the current Ethiopian year, independent of the year
                    // chosen in the list.
                    int currentYearNumberInEthiopian = year;
                    RadNotification1.Text = "የ " + currentYearNumberInEthiopian.ToString() + " ዓ.ም  እገልጋዮች ዓመት እረፍት ከዚህ በፊት ተሰልቷል! ";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
                else
                {
                    int currentYearNumberInEthiopian = year;
                    RadNotification1.Text = "የ " + currentYearNumberInEthiopian.ToString() + " ዓ.ም " + j.ToString() + " እገልጋዮች ዓመት እረፍት ተሰልቷል! ";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "ይቅርታ የመረጡት  ዓ.ም ላይ ገና አልተደረሰም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Wraps the controller check, creating a fresh controller instance on each call.
        /// </summary>
        private bool IsAnnualLeaveGenerated(int agelgayId, DateTime year)
        {
            AgelgayInformationController agelgayC=new AgelgayInformationController();
            bool isGenerated = agelgayC.IsAnnualLeaveGenerated(agelgayId,year);
            return isGenerated;
        }
    }
}
