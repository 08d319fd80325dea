/*
 * Shows two lists built from the same controller: members returned by LoadOnSuspensionMembers in
 * Panel2 and members returned by LoadSuspensionDeadlineMembers in Panel3. Only one panel is
 * visible at a time, and two buttons switch between them. Selecting a member in either list loads
 * row 0 from LoadSuspentionMemebersDeadLineOn and fills that panel's name, phone and date boxes. A
 * selection in the deadline list also stores the record id in Session["SMETId"], which
 * btnGenerateLetter_Click later reads to build the return-letter report shown through ttForReport.
 */
using System;
using System.Data;
using System.Web;
using System.Drawing;
using System.Web.UI;
using System.Net.Mail;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Certificates_and_Letters;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public class Egeda_Return_For_HR : System.Web.UI.Page
    {
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel2;
        protected Label lblNotification;
        protected ListBox lbxOnSuspensionList;
        protected Button btnGotDeadLineSuspensions;
        protected Label lblAgelgayName;
        protected TextBox txtAgelgayName;
        protected Label lblPhone;
        protected TextBox txtPhone;
        protected Label lblStartingDate;
        protected TextBox txtStartingDate;
        protected Label lblLReturningDate;
        protected TextBox txtReturningDate;
        protected Panel Panel3;
        protected Label lblWaitingList;
        /// <summary>
        /// Each item holds the record id from column 0 as its Value; its Text is taken straight
        /// from column 1, with no name lookup.
        /// </summary>
        protected ListBox lbxSuspensionDeadlineOnLst;
        protected Label lblAgelgayNameW;
        protected TextBox txtAgelgayNameW;
        protected Label lblPhoneNumber;
        protected TextBox txtPhoneNumber;
        protected Label lblLeavingDateW;
        protected TextBox txtLeavingDateW;
        protected Label lblReturningDateW;
        protected TextBox txtReturnigDateW;
        protected Button btnGenerateLetter;
        protected Button btnBack;
        protected Telerik.Web.UI.RadToolTip ttForReport;
        protected Telerik.ReportViewer.WebForms.ReportViewer rvForReturnLetter;
        protected Telerik.Web.UI.RadNotification RadNotification1;
       
        /// <summary>
        /// On the first request both detail groups are hidden and Panel3 is hidden, so Panel2 is
        /// the panel that shows. Both lists are filled up front, so switching panels needs no
        /// reload.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
    	{
            if(!IsPostBack)
            {
                DeadlinePassedComponentsNon();
                OnSuspensionComponentsNon();
                Panel3.Visible = false;
                LoadSuspensionDeadlinesList();
                LoadOnSuspensionList();
            }
        }

        /// <summary>
        /// Adds one item per row, taking the value from column 0 and the text from column 1. An
        /// empty table leaves the list empty and shows a red message in lblWaitingList.
        /// </summary>
        private void LoadSuspensionDeadlinesList()
        {
            Sinbet_Egeda_Mot_Tureta_Controller _controller = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt = _controller.LoadSuspensionDeadlineMembers();
            lbxSuspensionDeadlineOnLst.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem itm = new ListItem();
                    itm.Value = dt.Rows[i].ItemArray[0].ToString();
                    itm.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxSuspensionDeadlineOnLst.Items.Add(itm);

                }
                lblWaitingList.Text = "ተጨማሪ መረጃ ለማወቅና ቅጣይ ስራ ለመስራት ከዝርዝሩ ይምርጡ ";
                lblWaitingList.ForeColor = Color.Green;
                lblWaitingList.Visible = true;
            }
            else
            {
                lblWaitingList.Text = "ለጊዜው የእገዳ ጊዜያቸው ያለቀ አባል የለም ";
                lblWaitingList.ForeColor = Color.Red;
                lblWaitingList.Visible = true;
            }
        }

        /// <summary>
        /// Follows the same pattern as LoadSuspensionDeadlinesList for LoadOnSuspensionMembers,
        /// reporting through lblNotification instead.
        /// </summary>
        private void LoadOnSuspensionList()
        {
            Sinbet_Egeda_Mot_Tureta_Controller _controller = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt = _controller.LoadOnSuspensionMembers();
            lbxOnSuspensionList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem itm = new ListItem();
                    itm.Value = dt.Rows[i].ItemArray[0].ToString();
                    itm.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxOnSuspensionList.Items.Add(itm);
                }
                lblNotification.Text = "ተጨማሪ መረጃ ለማወቅና ቅጣይ ስራ ለመስራት ከዝርዝሩ ይምርጡ ";
                lblNotification.ForeColor = Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                lblNotification.Text = "ለጊዜው እገዳ ላይ ያለ አባል የለም ";
                lblNotification.ForeColor = Color.Red;
                lblNotification.Visible = true;
            }
        }

        /// <summary>
        /// btnGenerateLetter only becomes visible through DeadlinePassedComponents, which runs
        /// after a deadline record is loaded. The button therefore appears only after a selection
        /// has set Session["SMETId"].
        /// </summary>
        private void DeadlinePassedComponentsNon()
        {
            lblAgelgayNameW.Visible = false;
            txtAgelgayNameW.Visible = false;
            lblPhoneNumber.Visible = false;
            txtPhoneNumber.Visible = false;
            lblLeavingDateW.Visible = false;
            txtLeavingDateW.Visible = false;
            lblReturningDateW.Visible = false;
            txtReturnigDateW.Visible = false;
            btnBack.Visible = false;
            btnGenerateLetter.Visible = false;
        }
        private void DeadlinePassedComponents()
        {
            lblAgelgayNameW.Visible = true;
            txtAgelgayNameW.Visible = true;
            lblPhoneNumber.Visible = true;
            txtPhoneNumber.Visible = true;
            lblLeavingDateW.Visible = true;
            txtLeavingDateW.Visible = true;
            lblReturningDateW.Visible = true;
            btnBack.Visible = true;
            txtReturnigDateW.Visible = true;
            btnGenerateLetter.Visible = true;
        }
        /// <summary>
        /// Hides the detail boxes of the on-suspension panel. btnGotDeadLineSuspensions is left
        /// untouched here and in OnSuspensionComponents.
        /// </summary>
        private void OnSuspensionComponentsNon()
        {
            lblAgelgayName.Visible = false;
            txtAgelgayName.Visible = false;
            lblPhone.Visible = false;
            txtPhone.Visible = false;
            lblStartingDate.Visible = false;
            txtStartingDate.Visible = false;
            lblLReturningDate.Visible = false;
            txtReturningDate.Visible = false;
        }
        private void OnSuspensionComponents()
        {
            lblAgelgayName.Visible = true;
            txtAgelgayName.Visible = true;
            lblPhone.Visible = true;
            txtPhone.Visible = true;
            lblStartingDate.Visible = true;
            txtStartingDate.Visible = true;
            lblLReturningDate.Visible = true;
            txtReturningDate.Visible = true;
        }

        /// <summary>
        /// Neither this handler nor btnBack_Click reloads the lists or resets detail visibility, so
        /// the last record loaded in each panel stays shown.
        /// </summary>
        protected void btnGotDeadLineSuspensions_Click(object sender, EventArgs e)
        {
            Panel3.Visible = true;
            Panel2.Visible = false;
        }

        /// <summary>
        /// Row 0 columns used: 0 record id, 1 name, 2 phone, 3 leaving date, 4 returning date.
        /// Empty cells leave the matching box blank.
        /// </summary>
        protected void lbxSuspensionDeadlineOnLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            Sinbet_Egeda_Mot_Tureta_Controller _controller = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt = _controller.LoadSuspentionMemebersDeadLineOn(Convert.ToInt32(lbxSuspensionDeadlineOnLst.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                AgelgayInformationController agelgayController = new AgelgayInformationController();

                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtAgelgayNameW.Text = dt.Rows[0].ItemArray[1].ToString();
                else
                    txtAgelgayNameW.Text = string.Empty;

                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    txtPhoneNumber.Text = dt.Rows[0].ItemArray[2].ToString();
                else
                    txtPhoneNumber.Text = string.Empty;

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtLeavingDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[3].ToString());
                else
                    txtLeavingDateW.Text = string.Empty;

                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtReturnigDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                else
                    txtReturnigDateW.Text = string.Empty;

                // Stores the raw cell object. btnGenerateLetter_Click converts it with
                // Convert.ToInt32, which returns 0 when the session entry is absent.
                Session["SMETId"] = dt.Rows[0].ItemArray[0];

                DeadlinePassedComponents();

            }
        }

        /// <summary>
        /// Returns "" for null or empty input. Otherwise it re-formats the parsed date as
        /// MM/dd/yyyy and returns DateConverter.ConvertToEthiopian2's result for that text.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dtConverter = new DateConverter();

                string gDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dtConverter.ConvertToEthiopian2(gDate);
            }
        }

        /// <summary>
        /// Runs the same controller query as the deadline handler, but with the id from the
        /// on-suspension list, and fills the Panel2 boxes. Unlike the deadline handler, it stores
        /// nothing in session.
        /// </summary>
        protected void lbxOnSuspensionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Sinbet_Egeda_Mot_Tureta_Controller _controller = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt = _controller.LoadSuspentionMemebersDeadLineOn(Convert.ToInt32(lbxOnSuspensionList.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                AgelgayInformationController agelgayController = new AgelgayInformationController();

                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtAgelgayName.Text = dt.Rows[0].ItemArray[1].ToString();
                else
                    txtAgelgayName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    txtPhone.Text = dt.Rows[0].ItemArray[2].ToString();
                else
                    txtPhone.Text = string.Empty;

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtStartingDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[3].ToString());
                else
                    txtStartingDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtReturningDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                else
                    txtReturningDate.Text = string.Empty;

                OnSuspensionComponents();
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Panel3.Visible = false;
            Panel2.Visible = true;
        }

        protected void btnCloseW_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the stored id in a notification, then builds the letter report. smetID comes from
        /// Session["SMETId"], and reportDate is today's UTC date passed through ChangeToEthiopian.
        /// The report is assigned to rvForReturnLetter and ttForReport is shown. Both parameters
        /// are looked up by string key, so the names must match those the report defines.
        /// </summary>
        protected void btnGenerateLetter_Click(object sender, EventArgs e)
        {
            RadNotification1.Text = Convert.ToInt32(Session["SMETId"]) +"";
            RadNotification1.ContentIcon = "Ok";
            RadNotification1.Show();

            GenerateSuspensionReturingLetterDesigner _sReturnRpt = new GenerateSuspensionReturingLetterDesigner();
            _sReturnRpt.ReportParameters["smetID"].Value = Convert.ToInt32(Session["SMETId"]);
            _sReturnRpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            rvForReturnLetter.Report = _sReturnRpt;
            ttForReport.Show();
        }
        
    }
}
