/*
 * Registers, looks up and updates records that tie a person chosen in cbxAgelgaySim to one of the
 * type codes 3, 4, 5 or 6, and produces a letter for a saved record. On the first load it fills
 * the person combo box and the record list box from the controllers, puts the buttons in new-entry
 * mode and shows today's date converted by DateConverter. smData gathers the form fields into a
 * string dictionary, which goes to Sinbet_Egeda_Mot_Tureta_Controller's SaveData or UpdateData.
 * Picking a list entry loads that record back into the form and switches the buttons to update
 * mode. The Render methods show, hide and relabel the reason and date fields for each type code,
 * and RenderSave and RenderUpdate decide which action buttons can be used.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using ZENNORIA.Administrator;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Certificates_and_Letters;
using Telerik.Reporting.Processing;
namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class SinbetMot : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request. On postbacks the controls keep their items and
            // selection through view state, and refilling them here would clear the selections
            // before the click handlers read them.
            if(!IsPostBack)
            {
                // The report viewer stays hidden until a letter is generated.
                rvSMETForLetter.Visible = false;
                RenderSave();
                LoadAgelgayInformation();
                FillSinbetTuretaListBox();
                // The form opens in the type code 4 layout: start date shown, end date hidden.
                RenderSenbit();
                // The date is formatted and then parsed again inside ChangeToEthiopian under the
                // same current culture. This is the UTC date, while letter generation uses local
                // DateTime.Now.
                txtDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }

        /// <summary>
        /// New-entry mode: only Save is enabled. Update and letter generation wait until a record
        /// is chosen from the list, and RenderUpdate is what enables them.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            btnGenerateConfirmationLetter.Enabled = false;
        }
        /// <summary>
        /// Set after a list record is loaded, so Update acts on the record whose Id smData reads
        /// from the list selection.
        /// </summary>
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnGenerateConfirmationLetter.Enabled = true;
        }
        /// <summary>
        /// Layout for type code 4: reason and start date are shown, and the end date field and
        /// image4 are hidden.
        /// </summary>
        private void RenderSenbit()
        {
            lblReason.Text = " የስንብቱ ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;
            lblStartDate.Text = "ስንበቱ የሚጀምርበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            image4.Visible = false;
        }
        /// <summary>
        /// Layout for type code 3. It is the only layout that shows the end date label, its text
        /// box and image4.
        /// </summary>
        private void RenderEgeda()
        {
            lblReason.Text = " የእገዳው ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;
            lblStartDate.Text = "እገዳው የሚጀምርበት ቀን ";
            lblStartDate.Visible = true;
            txtReason.Visible = true;
            lblReturningDate.Text = "እገዳው  የሚያበቃበት ቀን";
            lblReturningDate.Visible = true;
            txtReturningDate.Visible = true;
            image4.Visible = true;
        }
        /// <summary>
        /// Layout for type code 6: the same visibility as RenderSenbit, with different label texts.
        /// </summary>
        private void RenderMote()
        {
            lblReason.Text = " የሞቱ  ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;
            lblStartDate.Text = "የሞቱበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            image4.Visible = false;
        }
        /// <summary>
        /// Layout for type code 5: only the start date is shown. smData still reads txtReason.Text
        /// and txtReturningDate.Text whether or not they are visible.
        /// </summary>
        private void RenderTureta()
        {
            lblReason.Text = " የሞቱ  ምክንያት";
            lblReason.Visible = false;
            txtReason.Visible = false;
            lblStartDate.Text = "ጡረታ መጀመርያ ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            image4.Visible = false;
        }

        /// <summary>
        /// A new controller is created on every call, and FillSinbetTuretaListBox calls this once
        /// per record row.
        /// </summary>
        private string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController aIC = new AgelgayInformationController();
            return aIC.GetFullNameById(agelgayId);
        }
        /// <summary>
        /// Column 0 of the returned table becomes the item value and column 1 the display text.
        /// With an empty table the existing items are left untouched, whereas
        /// FillSinbetTuretaListBox always clears first.
        /// </summary>
        private void LoadAgelgayInformation()
        {
            AgelgayInformationController aIC = new AgelgayInformationController();
            DataTable dt = aIC.LoadAgelgayInformation();

            if (dt.Rows.Count > 0)
            {
                cbxAgelgaySim.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelgaySim.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Each entry takes the record id (column 0) as its value and, as its text, the full name
        /// looked up from the person id in column 1. Column 1 must hold integer text, because
        /// Convert.ToInt32 throws on empty or non-numeric text.
        /// </summary>
        private void FillSinbetTuretaListBox()
        {
            Sinbet_Egeda_Mot_Tureta_Controller sETM = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt = sETM.LoadSibetMotEgedaTuretaInformation();
            // Clearing before refilling means the list always reflects the latest load, and any
            // selection in it is lost.
            lbxSinbetTuretaMptEgedaList.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = dt.Rows[i].ItemArray[0].ToString();
                item.Text = GetFullNameById(Convert.ToInt32(dt.Rows[i].ItemArray[1].ToString()));
                lbxSinbetTuretaMptEgedaList.Items.Add(item);
            }
        }

        /// <summary>
        /// Resets the inputs and returns the buttons to new-entry mode. The list box selection is
        /// left as it is, and txtDate is emptied rather than set back to today.
        /// </summary>
        private void ClearComponents()
        {
            cbxAgelgaySim.ClearSelection();
            cbxType.ClearSelection();
            txtReason.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            txtReturningDate.Text = string.Empty;
            txtNote.Text = string.Empty;
            txtDate.Text = string.Empty;
            RenderSave();
        }
        /// <summary>
        /// Every key is added on each call, and an empty input maps to null instead of an empty
        /// string. For example, a blank reason box gives "Reason" = null, while "Type" keeps the
        /// selected code, such as "3".
        /// </summary>
        private Dictionary<string, string> smData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(cbxAgelgaySim.SelectedValue))
                data.Add("Aglegay_Id", cbxAgelgaySim.SelectedValue);
            else
                data.Add("Aglegay_Id", null);
            if (!string.IsNullOrEmpty(cbxType.SelectedValue))
                data.Add("Type", cbxType.SelectedValue);
            else
                data.Add("Type", null);
            if (!string.IsNullOrEmpty(txtReason.Text))
                data.Add("Reason", txtReason.Text);
            else
                data.Add("Reason", null);
            if (!string.IsNullOrEmpty(txtStartDate.Text))
                data.Add("Start_Date", txtStartDate.Text);
            else
                data.Add("Start_Date", null);
            if (!string.IsNullOrEmpty(txtReturningDate.Text))
                data.Add("End_Date", txtReturningDate.Text);
            else
                data.Add("End_Date", null);
            if (!string.IsNullOrEmpty(txtNote.Text))
                data.Add("Note", txtNote.Text);
            else
                data.Add("Note", null);
            if (!string.IsNullOrEmpty(txtDate.Text))
                data.Add("Date", txtDate.Text);
            else
                data.Add("Date", null);
            // Id is taken from the list selection, not from the form. It is an empty string, not
            // null, when nothing is selected, and it is also sent on save.
            data.Add("Id", lbxSinbetTuretaMptEgedaList.SelectedValue);
            return data;
        }

        /// <summary>
        /// The input is parsed with Convert.ToDateTime under the current culture and rewritten as
        /// MM/dd/yyyy before ConvertToEthiopian2 gets it. Null or empty input returns an empty
        /// string, and text that cannot be parsed throws, since nothing here catches it.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter dc = new DateConverter();
                string dt = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(dt);
            }
            return "";
        }

        /// <summary>
        /// Returns end minus start in whole days, e.g. a start one week before the end gives 7.
        /// Both inputs are Ethiopian dates converted to Gregorian and parsed as en-US; an empty or
        /// unparsable text gives -1.
        /// </summary>
        private int CheckEnterdDates(string startDate, string endDate)
        {
            DateConverter dc = new DateConverter();
            IFormatProvider iFormat = new System.Globalization.CultureInfo("en-US", true);
            DateTime efutdEndDate;
            DateTime efutdfirstDate;
            try
            {
                efutdEndDate = DateTime.Parse(dc.ConvertToGregorian(endDate), iFormat);
                efutdfirstDate = System.Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), iFormat));
            }
            catch (Exception)
            {
                return -1;
            }

            TimeSpan tSpan = efutdEndDate.Subtract(efutdfirstDate);

            // Convert.ToInt32 rounds TotalDays to the nearest whole number, with halves going to
            // the even number.
            return System.Convert.ToInt32(tSpan.TotalDays);
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only the person and the type are required. Every other field may be blank and is
            // then sent as null.
            if(cbxAgelgaySim.SelectedValue != "" & cbxType.SelectedValue != "")
            {
                Sinbet_Egeda_Mot_Tureta_Controller sETM = new Sinbet_Egeda_Mot_Tureta_Controller();
                // On success the list is rebuilt so the new record appears. The form is not
                // cleared, and the buttons stay in new-entry mode.
                if (sETM.SaveData(smData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    FillSinbetTuretaListBox();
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
        protected void txtReturningDate_TextChanged(object sender, EventArgs e)
        {
            // A negative result covers both the -1 failure value and an end date earlier than the
            // start. Equal dates give 0 and raise no warning. The check only warns and does not
            // clear the field.
            if (CheckEnterdDates(txtStartDate.Text, txtReturningDate.Text) < 0)
            {
                RadNotification1.Text = " መጀመሪያና መጨረሻ ቀኖችን በተክክል ያስገቡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// The layout follows the type code currently selected in cbxType, not the person combo
        /// that raised the event. Any code other than 3 to 6 leaves the layout as it was.
        /// </summary>
        protected void cbxAgelgaySim_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxType.SelectedValue == "4")
                RenderSenbit();
            else if (cbxType.SelectedValue == "3")
                RenderEgeda();
            else if (cbxType.SelectedValue == "5")
                RenderTureta();
            else if (cbxType.SelectedValue == "6")
                RenderMote();
        }
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Same completeness check as save. The record to change is identified by the Id that
            // smData takes from the list selection.
            if (cbxAgelgaySim.SelectedValue != "" & cbxType.SelectedValue != "")
            {
                Sinbet_Egeda_Mot_Tureta_Controller sETM = new Sinbet_Egeda_Mot_Tureta_Controller();
                if (sETM.UpdateData(smData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // The list is rebuilt so that changed values, such as a different person's
                    // name, show up.
                    FillSinbetTuretaListBox();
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

        protected void lbxAnnualLeaveInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Looks up rows by the selected person's id and uses only the first row. An empty result
        /// shows nothing at all. An empty person selection makes Convert.ToInt32 throw before the
        /// lookup.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            Sinbet_Egeda_Mot_Tureta_Controller sETM = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt = sETM.LoadBossUnConfirmedSibetMotEgedaTuretaInformationFromHome(Convert.ToInt32(cbxAgelgaySim.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                // A letter is produced only when columns 8 and 9 of the row are both "1";
                // otherwise the deny notification is shown.
                if (dt.Rows[0].ItemArray[8].ToString() == "1" & dt.Rows[0].ItemArray[9].ToString() == "1")
                {
                    // Column 2 picks the report: codes 3, 4 and 5 each have their own report
                    // class, and any other code falls through to GenerateEmployeeMotDesigner.
                    if (dt.Rows[0].ItemArray[2].ToString() == "3")
                    {
                        GenerateEmployeeGiziawiEgedaDesigner report = new GenerateEmployeeGiziawiEgedaDesigner();
                        // Every report gets the same three parameters: the person id, the combo
                        // box display text, and today's local date converted the same way as
                        // txtDate.
                        report.ReportParameters["employeeId"].Value = Convert.ToInt32(cbxAgelgaySim.SelectedValue);
                        report.ReportParameters["employeeName"].Value = cbxAgelgaySim.SelectedItem.Text;
                        report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        // The report is assigned before the viewer is made visible and the tooltip
                        // that holds it is shown.
                        rvSMETForLetter.Report = report;
                        rvSMETForLetter.Visible = true;
                        ttForReport.Show();
                    }
                    else if (dt.Rows[0].ItemArray[2].ToString() == "4")
                    {
                        GenerateEmployeeSinbitDesigner report = new GenerateEmployeeSinbitDesigner();
                        report.ReportParameters["employeeId"].Value = Convert.ToInt32(cbxAgelgaySim.SelectedValue);
                        report.ReportParameters["employeeName"].Value = cbxAgelgaySim.SelectedItem.Text;
                        report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rvSMETForLetter.Report = report;
                        rvSMETForLetter.Visible = true;
                        ttForReport.Show();
                    }
                    else if (dt.Rows[0].ItemArray[2].ToString() == "5")
                    {
                        GenerateEmployeeTuretaDesigner report = new GenerateEmployeeTuretaDesigner();
                        report.ReportParameters["employeeId"].Value = Convert.ToInt32(cbxAgelgaySim.SelectedValue);
                        report.ReportParameters["employeeName"].Value = cbxAgelgaySim.SelectedItem.Text;
                        report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rvSMETForLetter.Report = report;
                        rvSMETForLetter.Visible = true;
                        ttForReport.Show();
                    }
                    else
                    {
                        GenerateEmployeeMotDesigner report = new GenerateEmployeeMotDesigner();
                        report.ReportParameters["employeeId"].Value = Convert.ToInt32(cbxAgelgaySim.SelectedValue);
                        report.ReportParameters["employeeName"].Value = cbxAgelgaySim.SelectedItem.Text;
                        report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rvSMETForLetter.Report = report;
                        rvSMETForLetter.Visible = true;
                        ttForReport.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "ይቅርታ በቂ መረጃ የለዎትም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
        }
        /// <summary>
        /// Loads one record by the id selected in the list and copies it into the form. As the code
        /// reads it, the row columns are: 1 person id, 2 type code, 3 reason, 4 start date, 5 end
        /// date, 6 note, 7 date. Stored dates are passed through ChangeToEthiopian.
        /// </summary>
        protected void lbxSinbetTuretaMptEgedaList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Sinbet_Egeda_Mot_Tureta_Controller sETM = new Sinbet_Egeda_Mot_Tureta_Controller();
            // Convert.ToInt32 expects the list value to be the numeric record id set by
            // FillSinbetTuretaListBox.
            DataTable dt = sETM.LoadSibetMotEgedaTuretaInformation(Convert.ToInt32(lbxSinbetTuretaMptEgedaList.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    cbxAgelgaySim.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                else
                    cbxAgelgaySim.ClearSelection();

                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    cbxType.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                else
                    cbxType.ClearSelection();

                // The layout is applied before the fields are filled so the labels match the
                // record. Type 3 fills the reason and both dates, types 4 and 6 fill the reason
                // and start date, and type 5 fills only the start date. Fields a type does not
                // fill keep their earlier content.
                if (dt.Rows[0].ItemArray[2].ToString() == "3")
                {
                    RenderEgeda();
                    if (dt.Rows[0].ItemArray[3].ToString() != "")
                        txtReason.Text = dt.Rows[0].ItemArray[3].ToString();
                    else
                        txtReason.Text = string.Empty;

                    if (dt.Rows[0].ItemArray[4].ToString() != "")
                        txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                    else
                        txtStartDate.Text = string.Empty;

                    if (dt.Rows[0].ItemArray[5].ToString() != "")
                        txtReturningDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[5].ToString());
                    else
                        txtReturningDate.Text = string.Empty;
                }
                else if (dt.Rows[0].ItemArray[2].ToString() == "4")
                {
                    RenderSenbit();
                    if (dt.Rows[0].ItemArray[3].ToString() != "")
                        txtReason.Text = dt.Rows[0].ItemArray[3].ToString();
                    else
                        txtReason.Text = string.Empty;

                    if (dt.Rows[0].ItemArray[4].ToString() != "")
                        txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                    else
                        txtStartDate.Text = string.Empty;
                }
                else if (dt.Rows[0].ItemArray[2].ToString() == "5")
                {
                    RenderTureta();
                    if (dt.Rows[0].ItemArray[4].ToString() != "")
                        txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                    else
                        txtStartDate.Text = string.Empty;
                }
                else if (dt.Rows[0].ItemArray[2].ToString() == "6")
                {
                    RenderMote();
                    if (dt.Rows[0].ItemArray[3].ToString() != "")
                        txtReason.Text = dt.Rows[0].ItemArray[3].ToString();
                    else
                        txtReason.Text = string.Empty;

                    if (dt.Rows[0].ItemArray[4].ToString() != "")
                        txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                    else
                        txtStartDate.Text = string.Empty;
                }
                // The note and date are filled for every type code, including codes outside 3 to
                // 6.
                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtNote.Text = dt.Rows[0].ItemArray[6].ToString();
                else
                    txtNote.Text = string.Empty;
                if (dt.Rows[0].ItemArray[7].ToString() != "")
                    txtDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[7].ToString());
                else
                    txtDate.Text = string.Empty;
                // Switches to update mode, which also enables the letter button for the loaded
                // person.
                RenderUpdate();
            }
        }
    }
}
