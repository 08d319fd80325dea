/*
 * Runs a Web Forms page for entering, listing and editing representation records and for printing
 * a letter for one of them. On the first request, Page_Load fills the combo boxes, the training
 * checklist and the record list from controller DataTables. Later postbacks rely on view state for
 * those items. Picking a record in lbxRepresentationInformation copies its row into the form and
 * switches the buttons to update mode, while Clear and a successful save return the page to save
 * mode. Save and update both send the form to SpecialRepresentationsController as a key/value
 * dictionary from WukilinaData, together with a table of ticked checklist items from
 * AgelgayTewokayAbnetTemhrtoch.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using ZENNORIA.Administrator;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationController;
using ZENNORIA.Certificates_and_Letters;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Registrations.Allocation
{
    public partial class SpecialRepresentations : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Lists are filled only on the first request; on postbacks the controls keep their
            // items through view state, and refilling them would drop the user's selections.
            if (!IsPostBack)
            {
                // The page starts in save mode, with the update and letter buttons disabled until
                // a record is picked from the list.
                RenderSave();
                this.LoadAgelgayInformation();
                this.AddMenfesawiAndAlemawiMaergatItems();
                this.FillWukilinaListBox();
                this.LoadAbnetTemhrtDerejawoch();
                this.LoadAskualaYetimhrtDerejawoch();
                // The viewer stays hidden until the letter handler assigns it a report and shows
                // it.
                this.rvRepresentationLetter.Visible = false;

            }

        }
        protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //Render Controll components
        private void RenderSave()
        {
            // In save mode a new record can be saved, but there is no selected record to update or
            // print.
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            btnGenerateConfirmationLetter.Enabled = false;
        }
        private void RenderUpdate()
        {
            // Update mode is entered only from the list selection handler, so update and the
            // letter always act on the record loaded there.
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnGenerateConfirmationLetter.Enabled = true;
        }
        //Teamrtoch
        private void LoadAbnetTemhrtDerejawoch()
        {
            YeabnetTemhrtDerejawochController abnetTemhrtDerejawochController = new YeabnetTemhrtDerejawochController();
            DataTable dt = abnetTemhrtDerejawochController.LoadAbnetTemhrtDerejawochData();
            // Column 0 becomes the item value and column 1 the text. The checklist is cleared only
            // when rows come back, so an empty result leaves any earlier items in place.
            if (dt.Rows.Count > 0)
            {
                cbListYetemarutAbnetTimhrtoch.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbListYetemarutAbnetTimhrtoch.Items.Add(li);
                }
            }
        }
        private void LoadAskualaYetimhrtDerejawoch()
        {
            AkualaTemehrtDerejawochContrroller askualaDerejawochController = new AkualaTemehrtDerejawochContrroller();
            DataTable dt = askualaDerejawochController.LoadAskualaTemhrtDerejawochData();
            // The combo box is cleared before the row check, so an empty result leaves it with no
            // items.
            cbxWekayEducationLevel.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem askuala = new RadComboBoxItem();
                    askuala.Text = dt.Rows[i].ItemArray[1].ToString();
                    askuala.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxWekayEducationLevel.Items.Add(askuala);
                }
            }
        }
        //Representation Information
        public void FillWukilinaListBox()
        {
            SpecialRepresentationsController specialRepresentationsController = new SpecialRepresentationsController();
            DataTable dt = specialRepresentationsController.LoadWukilinaInformation();

            // The list is rebuilt from scratch after each save and update, which also drops the
            // current selection.
            lbxRepresentationInformation.Items.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem li = new ListItem();
                li.Value = dt.Rows[i].ItemArray[0].ToString();
                li.Text = dt.Rows[i].ItemArray[1].ToString();
                lbxRepresentationInformation.Items.Add(li);
            }
        }

        //Agelgay name and Zerf information representation
        private void LoadAgelgayInformation()
        {
            AgelgayInformationController agelgayInformationController = new AgelgayInformationController();
            DataTable dt = agelgayInformationController.LoadAgelgayInformation();
            // Items are appended without clearing; Page_Load calls this only on the first request,
            // so no duplicates arise there.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem agelgay = new RadComboBoxItem();
                    agelgay.Text = dt.Rows[i].ItemArray[1].ToString(); agelgay.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxTewokayFullName.Items.Add(agelgay);
                }
            }
        }


        //Menfesawi and Alemawi mereg
        public void AddMenfesawiAndAlemawiMaergatItems()
        {
            MaeregController maeremawiController = new MaeregController();
            DataTable dt = maeremawiController.LoadMaeregData();
            cbxMenfesawiMaereg.Items.Clear();
            cbxAlemawiMaereg.Items.Clear();
            // Column 1 splits the rows between the two combo boxes: "0" goes to cbxMenfesawiMaereg
            // and any other value, including an empty one, goes to cbxAlemawiMaereg. For example,
            // rows (5, "0", A) and (6, "1", B) put A in the first box and B in the second, each
            // keyed by its column 0 value.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem maerem = new RadComboBoxItem();
                    if (dt.Rows[i].ItemArray[1].ToString() == "0")
                    {
                        maerem.Text = dt.Rows[i].ItemArray[2].ToString(); maerem.Value = dt.Rows[i].ItemArray[0].ToString();

                        cbxMenfesawiMaereg.Items.Add(maerem);
                    }
                    else
                    {
                        maerem.Text = dt.Rows[i].ItemArray[2].ToString(); maerem.Value = dt.Rows[i].ItemArray[0].ToString();
                        cbxAlemawiMaereg.Items.Add(maerem);
                    }
                }
            }
        }

        //Teamrtoch
        private DataTable AgelgayTewokayAbnetTemhrtoch()
        {
            // Builds the two-column table the controller receives on save and update. Only ticked
            // boxes add a row, so with nothing ticked an empty table with both columns is sent.
            DataTable dt = new DataTable();
            dt.Columns.Add("Name_Id");
            dt.Columns.Add("Name");
            for (int i = 0; i < cbListYetemarutAbnetTimhrtoch.Items.Count; i++)
            {
                if (cbListYetemarutAbnetTimhrtoch.Items[i].Selected == true)
                {
                    dt.Rows.Add(cbListYetemarutAbnetTimhrtoch.Items[i].Value, cbListYetemarutAbnetTimhrtoch.Items[i].Value);
                }
            }
            return dt;
        }
        //Tewokay Wukilina
        protected string ChangeToEthiopian(string date)
        {
            // Null or empty input returns an empty string without calling the converter.
            if (date == null || date.Equals(""))
            {
            }
            else
            {
                DateConverter convertDate = new DateConverter();
                // The input is parsed with the current culture and rewritten as MM/dd/yyyy, so the
                // converter always sees that one layout; text that cannot be parsed throws here.
                string txtgregorian = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return convertDate.ConvertToEthiopian2(txtgregorian);
            }
            return "";
        }
        private Dictionary<string, string> WukilinaData()
        {
            // Each key is added exactly once on every call, so the controller always receives the
            // full key set. Combo box fields fall back to an empty string, while text fields fall
            // back to null.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(cbxTewokayFullName.SelectedValue))
            { dict.Add("Tewokay_Id", cbxTewokayFullName.SelectedValue); }
            else
            {
                dict.Add("Tewokay_Id", "");
            }
            if (!string.IsNullOrEmpty(cbxReasonForRepresentation.SelectedValue))
            { dict.Add("Reason", cbxReasonForRepresentation.SelectedValue); }
            else
            {
                dict.Add("Reason", "");
            }
            if (!string.IsNullOrEmpty(cbxMenfesawiMaereg.SelectedValue))
            { dict.Add("Menfesawi_Mareg", cbxMenfesawiMaereg.SelectedValue); }
            else
            {
                dict.Add("Menfesawi_Mareg", "");
            }
            if (!string.IsNullOrEmpty(cbxAlemawiMaereg.SelectedValue))
            { dict.Add("Alemaawi_Mareg", cbxAlemawiMaereg.SelectedValue); }
            else
            {
                dict.Add("Alemaawi_Mareg", "");
            }
            if (!string.IsNullOrEmpty(txtFirstName.Text))
            { dict.Add("First_Name", txtFirstName.Text); }
            else
            {
                dict.Add("First_Name", null);
            }
            if (!string.IsNullOrEmpty(txtMiddleName.Text))
            { dict.Add("Middle_Name", txtMiddleName.Text); }
            else
            {
                dict.Add("Middle_Name", null);
            }
            if (!string.IsNullOrEmpty(txtLastName.Text))
            { dict.Add("last_Name", txtLastName.Text); }
            else
            {
                dict.Add("last_Name", null);
            }
            if (!string.IsNullOrEmpty(cbxWekayEducationLevel.SelectedValue))
            { dict.Add("Askuala_Dereje", cbxWekayEducationLevel.SelectedValue); }
            else
            {
                dict.Add("Askuala_Dereje", "");
            }
            // The textbox only decides whether this entry is filled. The stored value is fetched
            // again for the selected cbxTewokayFullName id, and the part before the first '|' is
            // kept, whereas the selection handler displays the part after it. A reply of "7|X"
            // stores "7" but shows "X".
            if (!string.IsNullOrEmpty(txtAgelglotZerf.Text))
            {
                AgelgayInformationController agelgayInformationController = new AgelgayInformationController();
                string agelgayZerf = agelgayInformationController.GetAgelgaySiraZerf(Convert.ToInt32(cbxTewokayFullName.SelectedValue));
                string[] agelgayZerfarry = agelgayZerf.Split('|'); 
                dict.Add("Agelglot_Zerf", agelgayZerfarry[0]);
            }
            else
            {
                dict.Add("Agelglot_Zerf", "");
            }
            if (!string.IsNullOrEmpty(txtStartDate.Text))
            { dict.Add("Start_Date", txtStartDate.Text); }
            else
            {
                dict.Add("Start_Date", null);
            }
            if (!string.IsNullOrEmpty(txtEndDate.Text))
            { dict.Add("End_Date", txtEndDate.Text); }
            else
            {
                dict.Add("End_Date", null);
            }
            if (!string.IsNullOrEmpty(txtNote.Text))
            { dict.Add("Description", txtNote.Text); }
            else
            {
                dict.Add("Description", null);
            }
            // Comes from the list selection; with no record selected, as on a new save, this is an
            // empty string.
            dict.Add("Id", lbxRepresentationInformation.SelectedValue);

            return dict;
        }
        private void ClearComponents()
        {
            // Resets the entry fields and returns to save mode; the checklist ticks and the list
            // selection are not touched here.
            cbxTewokayFullName.ClearSelection();
            cbxReasonForRepresentation.ClearSelection();
            cbxMenfesawiMaereg.ClearSelection();
            cbxAlemawiMaereg.ClearSelection();
            txtFirstName.Text = String.Empty;
            txtMiddleName.Text = String.Empty;
            txtLastName.Text = String.Empty;
            cbxWekayEducationLevel.ClearSelection();
            txtAgelglotZerf.Text = String.Empty;
            txtStartDate.Text = String.Empty;
            txtEndDate.Text = String.Empty;
            txtNote.Text = String.Empty;
            RenderSave();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only the person, first name and middle name are required. The single & evaluates all
            // three comparisons and gives the same result as &&.
            if ((cbxTewokayFullName.SelectedValue != "" & txtFirstName.Text != "" & txtMiddleName.Text != ""))
            {

                SpecialRepresentationsController specialRepresentationsController = new SpecialRepresentationsController();
                // Both WukilinaData and AgelgayTewokayAbnetTemhrtoch read the form here, before
                // ClearComponents runs on success.
                if (specialRepresentationsController.SavaWukilinaData(WukilinaData(), AgelgayTewokayAbnetTemhrtoch()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    this.ClearComponents();
                    this.RenderSave();
                    this.FillWukilinaListBox();
                }
                else
                {
                    // On failure the form is left as entered, so the user can correct it and save
                    // again.
                    RadNotification1.Text = "መረጃው አልተመዘገበም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                // Nothing is sent to the controller when a required field is empty.
                RadNotification1.Text = "አልተመዘገበም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void lbxRepresentationInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecialRepresentationsController specialRepresentationsController = new SpecialRepresentationsController();
            // The columns of the first row map to the form by position: 18 is the person, 2 to 4
            // are the reason and the two Maereg lists, 5 to 7 are the names, 8 is the education
            // level, 9 is the Zerf text, 10 and 11 are the dates and 12 is the note. An empty
            // column clears its control instead of selecting a value.
            DataTable dtt = specialRepresentationsController.LoadWukilinaInformation(Convert.ToInt32(lbxRepresentationInformation.SelectedValue));
            if (dtt.Rows.Count > 0)
            {

                if (dtt.Rows[0].ItemArray[18].ToString() != "")
                    cbxTewokayFullName.SelectedValue = dtt.Rows[0].ItemArray[18].ToString();
                else cbxTewokayFullName.ClearSelection();
                if (dtt.Rows[0].ItemArray[2].ToString() != "")
                    cbxReasonForRepresentation.SelectedValue = dtt.Rows[0].ItemArray[2].ToString();
                else cbxReasonForRepresentation.ClearSelection();
                if (dtt.Rows[0].ItemArray[3].ToString() != "")
                    cbxMenfesawiMaereg.SelectedValue = dtt.Rows[0].ItemArray[3].ToString();
                else cbxMenfesawiMaereg.ClearSelection();
                if (dtt.Rows[0].ItemArray[4].ToString() != "")
                    cbxAlemawiMaereg.SelectedValue = dtt.Rows[0].ItemArray[4].ToString();
                else cbxAlemawiMaereg.ClearSelection();
                if (dtt.Rows[0].ItemArray[5].ToString() != "")
                    txtFirstName.Text = dtt.Rows[0].ItemArray[5].ToString();
                else txtFirstName.Text = string.Empty;
                if (dtt.Rows[0].ItemArray[6].ToString() != "")
                    txtMiddleName.Text = dtt.Rows[0].ItemArray[6].ToString();
                else txtMiddleName.Text = string.Empty;
                if (dtt.Rows[0].ItemArray[7].ToString() != "")
                    txtLastName.Text = dtt.Rows[0].ItemArray[7].ToString();
                else txtLastName.Text = string.Empty;
                if (dtt.Rows[0].ItemArray[8].ToString() != "")
                    cbxWekayEducationLevel.SelectedValue = dtt.Rows[0].ItemArray[8].ToString();
                else cbxWekayEducationLevel.ClearSelection();
                if (dtt.Rows[0].ItemArray[9].ToString() != "")
                    txtAgelglotZerf.Text = dtt.Rows[0].ItemArray[9].ToString();
                else txtAgelglotZerf.Text = string.Empty;
                // Stored dates are shown after conversion through ChangeToEthiopian, the same
                // calendar that AreDatesCorrect converts back from.
                if (dtt.Rows[0].ItemArray[10].ToString() != "")
                    txtStartDate.Text = ChangeToEthiopian(dtt.Rows[0].ItemArray[10].ToString());
                else txtStartDate.Text = string.Empty;
                if (dtt.Rows[0].ItemArray[11].ToString() != "")
                    txtEndDate.Text = ChangeToEthiopian(dtt.Rows[0].ItemArray[11].ToString());
                else txtEndDate.Text = string.Empty;
                if (dtt.Rows[0].ItemArray[12].ToString() != "")
                    txtNote.Text = dtt.Rows[0].ItemArray[12].ToString();
                else txtNote.Text = string.Empty;


                //List items
                YeabnetTemhrtDerejawochController abnetTemhrtDerejawochController = new YeabnetTemhrtDerejawochController();
                DataTable dtAbnet = specialRepresentationsController.LoadAbnetDataForWUkilina(Convert.ToInt32(lbxRepresentationInformation.SelectedValue));
                // The reset loop walks the checklist using the row count from a fresh load of the
                // list that LoadAbnetTemhrtDerejawoch filled it with, so every box is unticked
                // before the saved ones are ticked again.
                DataTable dt = abnetTemhrtDerejawochController.LoadAbnetTemhrtDerejawochData();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cbListYetemarutAbnetTimhrtoch.Items[i].Selected = false;
                }
                if (dtAbnet.Rows.Count > 0)
                {
                    for (int i = 0; i < dtAbnet.Rows.Count; i++)
                    {
                        // The inner loop matches the saved training id against each box's value,
                        // so an id with no matching box ticks nothing.
                        for (int j = 1; j <= cbListYetemarutAbnetTimhrtoch.Items.Count; j++)
                        {
                            // Column 1 of each saved training row holds the id compared with the
                            // box values; j counts from 1, and j - 1 is the zero-based item index.
                            if (dtAbnet.Rows[i].ItemArray[1].ToString() == cbListYetemarutAbnetTimhrtoch.Items[j - 1].Value)
                            {
                                cbListYetemarutAbnetTimhrtoch.Items[j - 1].Selected = true;
                            }
                        }
                    }
                }
                // Reached only when the record was found; otherwise the buttons keep their current
                // mode.
                RenderUpdate();
            }
        }
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // An empty SelectedValue means no record is chosen, so nothing is sent.
            if (lbxRepresentationInformation.SelectedValue != "")
            {
                if ((cbxTewokayFullName.SelectedValue != "" & txtFirstName.Text != "" & txtMiddleName.Text != ""))
                {

                    SpecialRepresentationsController specialRepresentationsController = new SpecialRepresentationsController();
                    int representationId = Convert.ToInt32(lbxRepresentationInformation.SelectedValue);
                    // Existing training rows for the record are removed before the update, so the
                    // table of currently ticked boxes becomes the whole stored set instead of
                    // being added to the old one.
                    DataTable dt = specialRepresentationsController.LoadAbnetData(representationId);
                    if (dt.Rows.Count > 0)
                    {
                        specialRepresentationsController.RemoveAbnetTemhrtoch(representationId);
                    }
                    if (specialRepresentationsController.UpdateWukilinaData(WukilinaData(), AgelgayTewokayAbnetTemhrtoch()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // The list is refreshed before clearing, and ClearComponents then puts the
                        // page back into save mode.
                        this.FillWukilinaListBox();
                        this.ClearComponents();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተሻሻለም ";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    // As with save, a missing person, first name or middle name stops the update
                    // before any controller call.
                    RadNotification1.Text = " አልተሻሻለም!  መረጃው አልተሟላም፤";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        //Date Validator
        private bool AreDatesCorrect(string startDate, string endDate)
        {
            DateConverter date = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // Both Ethiopian dates are converted to Gregorian and parsed as en-US. The dates pass
            // when the end date is on or after the start date, so the same day gives 0 and passes.
            // An empty date leaves nothing to compare and passes, as neither date is required;
            // an unparseable date throws instead of returning false.
            if (string.IsNullOrEmpty(startDate) || string.IsNullOrEmpty(endDate))
            {
                return true;
            }
            // The converted end date goes into loanStart and the start date into loanEnd, so ts is
            // the end minus the start.
            DateTime loanStart = Convert.ToDateTime(DateTime.Parse(date.ConvertToGregorian(endDate), culture));
            DateTime loanEnd = Convert.ToDateTime(DateTime.Parse(date.ConvertToGregorian(startDate), culture));
            TimeSpan ts = loanStart - loanEnd;
            // Convert.ToInt32 rounds TotalDays to the nearest whole number, so a gap of a few
            // hours counts as zero days; a result of -1, with the end one day before the start,
            // fails.
            int differenceInDays = Convert.ToInt32(ts.TotalDays);
            if (differenceInDays >= 0)
            {
                return true;
            }
            return false;
        }
        protected void txtEndDate_TextChanged(object sender, EventArgs e)
        {
            // Only a failed check shows a notification; valid dates pass silently.
            if (!AreDatesCorrect(txtStartDate.Text, txtEndDate.Text))
            {
                RadNotification1.Text = "ያስገቡት ቀን ትክክል አይደለም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void txtEndDate_TextChanged1(object sender, EventArgs e)
        {
            // Runs the same check and shows the same message as txtEndDate_TextChanged.
            if (!AreDatesCorrect(txtStartDate.Text, txtEndDate.Text))
            {
                RadNotification1.Text = "ያስገቡት ቀን ትክክል አይደለም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void cbxTewokayFullName_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

            AgelgayInformationController agelgayInformationController = new AgelgayInformationController();
            string agelgayZerf = agelgayInformationController.GetAgelgaySiraZerf(Convert.ToInt32(cbxTewokayFullName.SelectedValue));
            string[] agelgayZerfarry = agelgayZerf.Split('|');
            // The reply is split on '|' and its second part is shown, so it must contain at least
            // one '|'; with none, indexing [1] throws.
            txtAgelglotZerf.Text = agelgayZerfarry[1];
        }

        //Tewokay wukilina Report
        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
            SpecialRepresentationsController specialRepresentationsController = new SpecialRepresentationsController();
            DataTable dt = specialRepresentationsController.LoadWukilinaInformation(Convert.ToInt32(lbxRepresentationInformation.SelectedValue));
            // The letter is built only when columns 13 and 16 of the selected record are both "1";
            // the single & evaluates both comparisons.
            if (dt.Rows[0].ItemArray[13].ToString() == "1" & dt.Rows[0].ItemArray[16].ToString() == "1")
            {
                GenerateRepresentationtLetterDesigner generateLetter = new GenerateRepresentationtLetterDesigner();
                // The report gets the selected person's id and display text and today's date.
                // DateTime.Now.ToString("d") uses the current culture's short date layout, which
                // ChangeToEthiopian parses back with the same culture.
                generateLetter.ReportParameters["employeeId"].Value = Convert.ToInt32(cbxTewokayFullName.SelectedValue);
                generateLetter.ReportParameters["employeeName"].Value = cbxTewokayFullName.SelectedItem.Text;
                generateLetter.ReportParameters["reportDate"].Value =  ChangeToEthiopian(DateTime.Now.ToString("d"));
                rvRepresentationLetter.Report = generateLetter;
                this.rvRepresentationLetter.Visible = true;
                // The viewer is made visible before the tooltip holding it is shown.
                ttForReport.Show();

            }
            else
            {
                RadNotification1.Text = "ይቅርታ ይህን ለማድረግ የሚያስችል በቂ መረጃ የለዎትም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void btnMenfesawi_Click(object sender, EventArgs e)
        {
            // Both Maereg buttons open the same lookup page. Response.Redirect with one argument
            // ends the current response, so no code after it runs.
            Response.Redirect("~/LookUp/Maereg.aspx");
        }
        protected void btnAlemawi_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }
    }
}
