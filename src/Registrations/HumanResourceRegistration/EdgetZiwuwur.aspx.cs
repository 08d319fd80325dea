/*
 * Records and edits change entries for a person chosen in cbxAgelgaySim: change type, current and
 * next Sira Zerf, reason, current and new salary, note and date. The first load fills the person
 * and next Sira Zerf combos and the list of stored entries, and pre-fills the date with today's
 * date passed through ChangeToEthiopian. Picking a person fills the current Sira Zerf and salary
 * from that person's record. Picking a list entry loads it into the form and switches to update
 * mode, which also enables the letter button. Save and update send the dictionary from
 * EdgetZiwuwurData to EdgetZiwuwurController, and the letter button shows a report in a tooltip
 * only for entries whose flags allow it.
 */
using ZENNORIA.Administrator;
using ZENNORIA.Certificates_and_Letters;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class EdgetZiwuwur : BasePage
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Runs once because cbxAgelgaySim is appended to without clearing, so repeating it
            // would duplicate items.
            if (!IsPostBack)
            {
                RenderSave();
                LoadAgelgayInformation();
                FillEdgetZiwuwrListBox();
                LoadYesiraZerfoch();
                // The report viewer stays hidden until a letter is generated.
                rvEdgetZiwuwurForLetter.Visible = false;
                // ToString("d") formats with the current culture and ChangeToEthiopian parses it
                // back with that same culture, so both steps depend on it.
                txtDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            // The letter needs a stored entry, so the button stays off until one is picked from
            // the list.
            btnGenerateConfirmationLetter.Enabled = false;
        }
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnGenerateConfirmationLetter.Enabled = true;
        }
        private void LoadAgelgayInformation()
        {
            //Load Agelgay Information
            AgelgayInformationController agelgayInformation = new AgelgayInformationController();
            // Column 1 is shown and column 0 is the value sent as Aglegay_Id.
            DataTable dtAgelgayInformation = agelgayInformation.LoadAgelgayInformationForAddresssAndPhoto();

            if (dtAgelgayInformation.Rows.Count > 0)
            {
                for (int x = 0; x < dtAgelgayInformation.Rows.Count; x++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dtAgelgayInformation.Rows[x].ItemArray[1].ToString();
                    item.Value = dtAgelgayInformation.Rows[x].ItemArray[0].ToString();
                    cbxAgelgaySim.Items.Add(item);
                }
            }
        }

        private void FillEdgetZiwuwrListBox()
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            DataTable dtEdgetZiwuwurInformation = edgetZiwuwurController.LoadEdgetZiwuwurInformation();

            // The list is cleared unconditionally, so an empty table leaves an empty list.
            lbxEdgetZewuwurInformation.Items.Clear();
            for (int x = 0; x < dtEdgetZiwuwurInformation.Rows.Count; x++)
            {
                ListItem listItem = new ListItem();
                listItem.Value = dtEdgetZiwuwurInformation.Rows[x].ItemArray[0].ToString();
                listItem.Text = dtEdgetZiwuwurInformation.Rows[x].ItemArray[1].ToString();
                lbxEdgetZewuwurInformation.Items.Add(listItem);
            }
        }

        private void ClearComponents()
        {
            cbxAgelgaySim.ClearSelection();
            cbxTypeOfChange.ClearSelection();
            txtCurrentSiraZerf.Text = String.Empty;
            cbxNextSiraZerf.ClearSelection();
            txtReasonForChange.Text = String.Empty;
            txtCurrentSalary.Text = String.Empty;
            txtNewSalary.Text = String.Empty;
            txtNote.Text = String.Empty;
            // The date is cleared too, and save requires a date, so the user must type one again
            // before the next save. The list selection is not cleared.
            txtDate.Text = String.Empty;
            RenderSave();
        }
        private void LoadYesiraZerfoch()
        {
            AgelglotZerfController zerfController = new AgelglotZerfController();
            DataTable dtZerf = zerfController.LoadAgelglotZerfData();
            // The combo is cleared before the row check, so an empty table leaves it empty. Its
            // values are the column 0 ids sent as Next_Sira_Zerf.
            cbxNextSiraZerf.Items.Clear();

            if (dtZerf.Rows.Count > 0)
            {
                for (int x = 0; x < dtZerf.Rows.Count; x++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dtZerf.Rows[x].ItemArray[1].ToString();
                    item.Value = dtZerf.Rows[x].ItemArray[0].ToString();
                    cbxNextSiraZerf.Items.Add(item);
                }
            }
        }
        private Dictionary<String, String> EdgetZiwuwurData()
        {
            Dictionary<String, String> dicData = new Dictionary<String, String>();
            // Every key is always added, with null for empty input, so the controller receives the
            // same ten keys whatever was filled in, and blanks arrive as null rather than empty
            // strings.
            if (!String.IsNullOrEmpty(cbxAgelgaySim.SelectedValue))
            {
                dicData.Add("Aglegay_Id", cbxAgelgaySim.SelectedValue);
            }
            else
            {
                dicData.Add("Aglegay_Id", null);
            }
            if (!String.IsNullOrEmpty(cbxTypeOfChange.SelectedValue))
                dicData.Add("Change_Type", cbxTypeOfChange.SelectedValue);
            else
                dicData.Add("Change_Type", null);

            AgelglotZerfController azController = new AgelglotZerfController(); 
            // The text box holds the display text set by cbxAgelgaySim_SelectedIndexChanged, so it
            // is turned back into an id with GetIdByName. Appending "" gives the result in string
            // form.
            if (!String.IsNullOrEmpty(txtCurrentSiraZerf.Text))
                dicData.Add("Current_Sira_Zerf", azController.GetIdByName(txtCurrentSiraZerf.Text) + "");
            else
                dicData.Add("Current_Sira_Zerf", null);

            if (!String.IsNullOrEmpty(cbxNextSiraZerf.SelectedValue))
                dicData.Add("Next_Sira_Zerf", cbxNextSiraZerf.SelectedValue);
            else
                dicData.Add("Next_Sira_Zerf", null);

            if (!String.IsNullOrEmpty(txtReasonForChange.Text))
                dicData.Add("Changing_Reason", txtReasonForChange.Text);
            else
                dicData.Add("Changing_Reason", null);

            if (!String.IsNullOrEmpty(txtCurrentSalary.Text))
                dicData.Add("Current_Salary", txtCurrentSalary.Text);
            else
                dicData.Add("Current_Salary", null);

            if (!String.IsNullOrEmpty(txtNewSalary.Text))
                dicData.Add("New_Salary", txtNewSalary.Text);
            else
                dicData.Add("New_Salary", null);
            if (!String.IsNullOrEmpty(txtNote.Text))
                dicData.Add("Description", txtNote.Text);
            else
                dicData.Add("Description", null);

            if (!String.IsNullOrEmpty(txtDate.Text))
                dicData.Add("Date", txtDate.Text);
            else
                dicData.Add("Date", null);
            // Id is not mapped to null: it is the list selection, which is empty for a new entry.
            dicData.Add("Id", lbxEdgetZewuwurInformation.SelectedValue);
            return dicData;
        }



        protected string ChangeToEthiopian(string date)
        {
            try
            {
                // Null or empty input gives an empty string, while any parse or conversion failure
                // is caught and gives null, so callers can receive either.
                if (date == null || date.Equals(""))
                    return "";
                DateConverter covnert = new DateConverter();
                // The parsed date is rewritten as month/day/year before conversion. Each slash in
                // that custom format becomes the current culture's date separator.
                string sDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return covnert.ConvertToEthiopian2(sDate);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        #region Calculate Leave Days
        private Int32 CalculateEnterdDates(String startDate, String endDate)
        {
            try
            {
                //Date Calculation Part
                DateConverter toGre = new DateConverter();
                IFormatProvider theCultureInfo = new System.Globalization.CultureInfo("en-US", true);
                TimeSpan ts;
                ts = Convert.ToDateTime(DateTime.Parse((toGre.ConvertToGregorian(endDate)), theCultureInfo)).Subtract(Convert.ToDateTime(DateTime.Parse(toGre.ConvertToGregorian(startDate), theCultureInfo)));
                return Convert.ToInt32(ts.TotalDays);
            }
            catch (Exception e)
            {
                return -1;
            }
        }

        private Int32 EvaluateRemaining(String startDate, String EndDate)
        {
            return -1;
        }
        #endregion


        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Save needs a person, non-empty text in the next Sira Zerf combo and a date. The
            // combo's Text is checked here, not its SelectedValue.
            if (cbxAgelgaySim.SelectedValue != "" & cbxNextSiraZerf.Text != "" & txtDate.Text != "")
            {
                EdgetZiwuwurController EdgetZiwuwurController = new EdgetZiwuwurController();
                if (EdgetZiwuwurController.SaveEdgetZiwuwurData(EdgetZiwuwurData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // The list is refreshed before clearing so the new entry appears, and the form
                    // returns to save mode.
                    FillEdgetZiwuwrListBox();
                    ClearComponents();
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
                RadNotification1.Text = "አልተመዘገበም! ያስገቡት መረጃ የተሟላ አይደለም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        protected void lbxAnnualLeaveInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Load Edget ziwuwur information by ID
            EdgetZiwuwurController ewController = new EdgetZiwuwurController();
            // A list entry must be selected, otherwise Convert.ToInt32 on an empty value throws.
            DataTable dtEdgetZiwuwurInformation = ewController.LoadEdgetZiwuwurInformation(Convert.ToInt32(lbxEdgetZewuwurInformation.SelectedValue));
            // Columns 1 to 9 map in order to person, change type, current Sira Zerf, next Sira
            // Zerf, reason, current salary, new salary, description and date. An empty column
            // clears its control, and the date column goes through ChangeToEthiopian before
            // display.
            if (dtEdgetZiwuwurInformation.Rows.Count > 0)
            {
                //Fill to Comboboxes
                //Fill to Textboxes
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[1].ToString() != "")
                    cbxAgelgaySim.SelectedValue = dtEdgetZiwuwurInformation.Rows[0].ItemArray[1].ToString();
                else
                    cbxAgelgaySim.ClearSelection();
                //Type Of Change
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[2].ToString() != "")
                    cbxTypeOfChange.SelectedValue = dtEdgetZiwuwurInformation.Rows[0].ItemArray[2].ToString();
                else
                    cbxTypeOfChange.ClearSelection();
                //Current Sira zerf
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[3].ToString() != "")
                    txtCurrentSiraZerf.Text = dtEdgetZiwuwurInformation.Rows[0].ItemArray[3].ToString();
                else
                    txtCurrentSiraZerf.Text = String.Empty;

                txtCurrentSiraZerf.Text = dtEdgetZiwuwurInformation.Rows[0].ItemArray[3].ToString();
                //Next Sira zerf
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[4].ToString() != "")
                    cbxNextSiraZerf.SelectedValue = dtEdgetZiwuwurInformation.Rows[0].ItemArray[4].ToString();
                else
                    cbxNextSiraZerf.ClearSelection();

                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[5].ToString() != "")
                    txtReasonForChange.Text = dtEdgetZiwuwurInformation.Rows[0].ItemArray[5].ToString();
                else
                    txtReasonForChange.Text = String.Empty;
                //Current Salary
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[6].ToString() != "")
                    txtCurrentSalary.Text = dtEdgetZiwuwurInformation.Rows[0].ItemArray[6].ToString();
                else
                    txtCurrentSalary.Text = String.Empty;
                //new Salary
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[7].ToString() != "")
                    txtNewSalary.Text = dtEdgetZiwuwurInformation.Rows[0].ItemArray[7].ToString();
                else
                    txtNewSalary.Text = String.Empty;
                //Description
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[8].ToString() != "")
                    txtNote.Text = dtEdgetZiwuwurInformation.Rows[0].ItemArray[8].ToString();
                else
                    txtNote.Text = String.Empty;
                //date
                if (dtEdgetZiwuwurInformation.Rows[0].ItemArray[9].ToString() != "")
                    txtDate.Text = ChangeToEthiopian(dtEdgetZiwuwurInformation.Rows[0].ItemArray[9].ToString());
                else
                    txtDate.Text = String.Empty;
                // Update mode also enables the letter button for the loaded entry.
                RenderUpdate();
            }
        }

        /// <summary>
        /// Maps a stored Sira Zerf value to its display text through AgelglotZerfController.
        /// </summary>
        private String GetSiraZerfByValue(Int32 value)
        {
            AgelglotZerfController zerfController = new AgelglotZerfController();
            return zerfController.GetSiraZerfByValue(value);
        }

        protected void cbxAgelgaySim_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            AgelgayInformationController agelgayController = new AgelgayInformationController();
            // The handler assumes a person is selected and that the lookup returns at least one
            // row.
            DataTable dtAgelgayInformation = agelgayController.LoaAgelgayInformation(Convert.ToInt32(cbxAgelgaySim.SelectedValue));
            // Column 11 of the person's record holds a Sira Zerf value, which is turned into
            // display text. Column 12 holds the current salary.
            txtCurrentSiraZerf.Text = GetSiraZerfByValue(Convert.ToInt32(dtAgelgayInformation.Rows[0].ItemArray[11].ToString()));
            txtCurrentSalary.Text = dtAgelgayInformation.Rows[0].ItemArray[12].ToString()?? "" ;
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Unlike save, update requires no date. On success the form stays in update mode and
            // the list is not refreshed.
            if (cbxAgelgaySim.SelectedValue != "" & cbxNextSiraZerf.Text != "")
            {
                EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
                if (edgetZiwuwurController.UpdateEdgetZiwuwurData(EdgetZiwuwurData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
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
                RadNotification1.Text = "አልተሻሻለም! ያስገቡት መረጃ የተሟላ አይደለም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            try
            {
                EdgetZiwuwurController azController = new EdgetZiwuwurController();
                // Any exception in this block, including one from no list selection or an empty
                // result, is caught and leaves the page unchanged without a notification.
                DataTable dtEdgetInformation = azController.LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(Convert.ToInt32(lbxEdgetZewuwurInformation.SelectedValue));
                //Check confirmed=true and Resulted =true
                if (dtEdgetInformation.Rows[0].ItemArray[12].ToString() == "1" & dtEdgetInformation.Rows[0].ItemArray[14].ToString() == "1")
                {
                    // The letter is built only when columns 12 and 14 are both "1". Column 13
                    // supplies the employeeId parameter and column 1 the employeeName.
                    GeneratEdgetZiwuwurLetterDesigner confirmationReport = new GeneratEdgetZiwuwurLetterDesigner();
                    confirmationReport.ReportParameters["employeeId"].Value = Convert.ToInt32(dtEdgetInformation.Rows[0].ItemArray[13].ToString());
                    confirmationReport.ReportParameters["employeeName"].Value = dtEdgetInformation.Rows[0].ItemArray[1].ToString();
                    // The report date is today's local date passed through ChangeToEthiopian, so
                    // it can be empty or null if conversion fails.
                    confirmationReport.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                    rvEdgetZiwuwurForLetter.Report = confirmationReport;
                    // The viewer, hidden since the first load, is shown inside the ttForReport
                    // tooltip.
                    rvEdgetZiwuwurForLetter.Visible = true;
                    ttForReport.Show();
                }
                else
                {
                    RadNotification1.Text = "ይቅርታ መርጃ አልተሟላም ";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            catch (Exception ex)
            {

            }
        }


        protected void btnRelationship_Click(object sender, EventArgs e)
        {
            // The redirect leaves this page, so any unsaved form input is lost.
            Response.Redirect("~/LookUp/AgelglotZerf.aspx");
        }
    }
}
