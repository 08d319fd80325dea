/*
 * Records assignments that pair a type chosen from the lookup list with a person chosen from a
 * second list, along with a start date, an optional end date and a note. On first load it fills
 * both combo boxes and the list of existing records, and shows the current user's name from the
 * session. Picking a record loads it into the form, converting stored dates to Ethiopian for
 * display, and enables Update and letter generation. Save and Update check the required fields and
 * the date order, write through ShumetShiretController, then clear the form and refresh the list.
 * The letter button passes the selected record's Id and today's date to a Telerik report shown in
 * a tooltip.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.LookUpControllers;
using ZENNORIA.AllocationControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Registrations.Allocation
{
    public partial class ShumetShiret : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                RenderSave();
                LoadAgelgayInformation();
                LoadShumetSimInformation();
                txtAllocator.Text = Session["UserFullName"].ToString();
                FillShumetInformation();
            }
        }

        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            // The letter button stays disabled until a record has been loaded, because the report
            // needs the selected record's Id.
            btnGenerateLetter.Enabled = false;
        }
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnGenerateLetter.Enabled = true;
        }

        /// <summary>
        /// Returns "" for a null or empty input and null if parsing or conversion throws. A valid
        /// input is parsed with the current culture and reformatted as MM/dd/yyyy before
        /// ConvertToEthiopian2 receives it.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dateConverter = new DateConverter();
                    string grandorianDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dateConverter.ConvertToEthiopian2(grandorianDate);
                }
                else
                    return "";
            }
            catch (Exception ex)
            {
                ex = null;
                return null;
            }
        }

        /// <summary>
        /// The items are added without clearing the combo box first, which is safe here only
        /// because Page_Load calls this on the first request alone.
        /// </summary>
        private void LoadAgelgayInformation()
        {
            AgelgayInformationController agelgayInfoCont = new AgelgayInformationController();
            DataTable agelgayInfoTable = agelgayInfoCont.LoadAgelgayInformation();
            if(agelgayInfoTable.Rows.Count > 0)
            {
                for (int i = 0; i < agelgayInfoTable.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = agelgayInfoTable.Rows[i].ItemArray[1].ToString();
                    item.Value = agelgayInfoTable.Rows[i].ItemArray[0].ToString();

                    cbxAgelgaySim.Items.Add(item);
                } 
            }
        }

        /// <summary>
        /// Uses the same controller and data as the lookup page, so types added there appear here
        /// after this page is reloaded.
        /// </summary>
        private void LoadShumetSimInformation()
        {
            AgelglotShumetController shumetCont = new AgelglotShumetController();
            DataTable shumetTable = shumetCont.LoadAgelglotShumetData();
            cbxShumetAyinet.Items.Clear();
            for(int i=0; i < shumetTable.Rows.Count; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Value = shumetTable.Rows[i].ItemArray[0].ToString();
                item.Text = shumetTable.Rows[i].ItemArray[1].ToString();

                cbxShumetAyinet.Items.Add(item);
            }
        }

        /// <summary>
        /// The list is cleared only when rows come back, so an empty result leaves the previous
        /// items in place.
        /// </summary>
        private void FillShumetInformation()
        {
            ShumetShiretController shumetCont = new ShumetShiretController();
            DataTable shumetTable = shumetCont.LoadAgelglotShumetData();

            if(shumetTable.Rows.Count > 0)
            {
                lbxShumetInformation.Items.Clear();
                for (int i = 0; i < shumetTable.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = shumetTable.Rows[i].ItemArray[0].ToString();
                    item.Text = shumetTable.Rows[i].ItemArray[1].ToString();

                    lbxShumetInformation.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// The dates go in as the raw text typed in the boxes. Id is the list selection and is an
        /// empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> ShumetShiretDataData()
        {
            Dictionary<string, string> dataDictionary = new Dictionary<string, string>();

            dataDictionary.Add("Shumet_Ayinet", cbxShumetAyinet.SelectedValue);
            dataDictionary.Add("Agelgay_Sim", cbxAgelgaySim.SelectedValue);
            dataDictionary.Add("Start_Date", txtStartDate.Text);
            dataDictionary.Add("End_Date", txtEndDate.Text);
            dataDictionary.Add("Description", txtNote.Text);
            dataDictionary.Add("UserID", Session["UserID"].ToString());
            dataDictionary.Add("Id", lbxShumetInformation.SelectedValue);

            return dataDictionary;
        }

        private void ClearComponents()
        {
            cbxShumetAyinet.ClearSelection();
            cbxAgelgaySim.ClearSelection();
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            txtNote.Text = string.Empty;

            RenderSave();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        /// <summary>
        /// Both dates are converted to Gregorian strings and parsed with the en-US culture before
        /// they are subtracted.
        /// </summary>
        private bool AreDatesCorrect(string startDate, string endDate)
        {
            DateConverter convertDate = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // An unconvertible date makes parsing throw, and nothing in this method catches it.
            // An empty end date is optional, as the required-field checks allow, and skips the comparison.
            if (string.IsNullOrEmpty(endDate))
                return true;
            TimeSpan difDate = Convert.ToDateTime(DateTime.Parse(convertDate.ConvertToGregorian(endDate), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(convertDate.ConvertToGregorian(startDate), culture)));

            // Equal dates give 0 days and pass. An end date one day before the start gives -1 and
            // fails.
            if (Convert.ToInt32(difDate.TotalDays) < 0 ) //if the end date is before the start date
            {
                return false;
            }
            return true;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The non-short-circuit & evaluates all three tests, which have no side effects, so
            // the result is the same as with &&. The type, the person and the start date are
            // required, while the end date and the note are optional.
            if(cbxShumetAyinet.SelectedValue != "" & cbxAgelgaySim.SelectedValue != "" & txtStartDate.Text != "")
            {
                ShumetShiretController shumetCont = new ShumetShiretController();

                if (AreDatesCorrect(txtStartDate.Text, txtEndDate.Text))
                {
                    if (shumetCont.SaveShumetData(ShumetShiretDataData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();

                        // The list is refreshed after clearing so the saved record appears in it.
                        RenderSave();
                        ClearComponents();
                        FillShumetInformation();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተመዘገበም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "ያስገቡት ቀን ትክክል አይደለም!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "አልተመዘገበም! መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // The same required fields and date check as Save apply here, and the record to update
            // is identified by the Id from the list selection.
            if (cbxShumetAyinet.SelectedValue != "" & cbxAgelgaySim.SelectedValue != "" & txtStartDate.Text != "")
            {
                if (AreDatesCorrect(txtStartDate.Text, txtEndDate.Text))
                {
                   ShumetShiretController shumetCont = new ShumetShiretController();

                    if (shumetCont.UpdateShumetData(ShumetShiretDataData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();

                        RenderSave();
                        ClearComponents();
                        FillShumetInformation();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተሻሻለም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "ያስገቡት ቀን ትክክል አይደለም!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "አልተሻሻለም! መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void lbxShumetInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShumetShiretController shumetCont = new ShumetShiretController();
            // The columns are read by position: 0 is the type Id, 1 is the person Id, 2 and 3 are
            // the start and end dates, and 4 is the note. Ids are assigned as combo box values, so
            // they must match the values loaded by the two Load methods.
            DataTable shumetTable = shumetCont.LoadAgelglotShumetData( Convert.ToInt32(lbxShumetInformation.SelectedValue));

            if(shumetTable.Rows.Count > 0)
            {
                if (shumetTable.Rows[0].ItemArray[0].ToString() != "")
                    cbxShumetAyinet.SelectedValue = shumetTable.Rows[0].ItemArray[0].ToString();
                else
                    cbxShumetAyinet.ClearSelection();

                if (shumetTable.Rows[0].ItemArray[1].ToString() != "")
                    cbxAgelgaySim.SelectedValue = shumetTable.Rows[0].ItemArray[1].ToString();
                else
                    cbxAgelgaySim.ClearSelection();

                if (shumetTable.Rows[0].ItemArray[2].ToString() != "")
                    txtStartDate.Text = ChangeToEthiopian(shumetTable.Rows[0].ItemArray[2].ToString());
                else
                    txtStartDate.Text = string.Empty;

                if (shumetTable.Rows[0].ItemArray[3].ToString() != "")
                    txtEndDate.Text = ChangeToEthiopian(shumetTable.Rows[0].ItemArray[3].ToString());
                else
                    txtEndDate.Text = string.Empty;

                if (shumetTable.Rows[0].ItemArray[4].ToString() != "")
                    txtNote.Text = shumetTable.Rows[0].ItemArray[4].ToString();
                else
                    txtNote.Text = string.Empty;

                // The form switches to update mode only when a row was found, so an empty result
                // leaves the form's mode unchanged.
                RenderUpdate();
            }
        }

        protected void btnGenerateLetter_Click(object sender, EventArgs e)
        {
            Certificates_and_Letters.GenerateShumetLetterDesigner shumetLetter = new Certificates_and_Letters.GenerateShumetLetterDesigner();
            // The selected list value must parse as an int, which holds once a record has been
            // loaded, the only time this button is enabled.
            shumetLetter.ReportParameters["shumetId"].Value = Convert.ToInt32(lbxShumetInformation.SelectedValue);
            // The report date is today in the current culture's short date format, converted to
            // Ethiopian through ChangeToEthiopian.
            shumetLetter.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            rvForLetter.Report = shumetLetter;
            ttForReport.Show();
        }

        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
        {
            // Sends the user to the lookup page that maintains the types, and coming back reloads
            // this page and its type combo box.
            Response.Redirect("~/LookUp/AgelglotShumetSimoch.aspx");
        }
    }
}
