/*
 * Runs a two-step confirmation screen for recruitment records. Records awaiting HR confirmation
 * and records still waiting on the boss are each loaded from AgelgayInformationController into
 * their own list box, and picking an entry fills a read-only detail area from the matching data
 * row. The first load hides both panels and every detail control, and the top buttons then show
 * one panel at a time. For an HR-pending record, the boss decision shown decides whether
 * confirming or cancelling is offered. The confirmed record's id stays in txtForId, so a letter
 * report can still be made after the list is reloaded.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Reports;
using ZENNORIA.RegistrationController;

using System.Text.RegularExpressions;
namespace ZENNORIA.Confirmations
{
    public partial class HRRecurimentConfirmation : Administrator.BasePage
    {
        #region Page Load

        /// <summary>
        /// Setup runs only on the first request; postbacks keep control state through view state,
        /// so running it again would hide the details and reset both lists on every click. Session
        /// must hold "UserFullName", because ToString is called on it directly.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderPanelNon();
                RenderHRUnconfirmedComponentsNon();
                RenderWaitingListNon();
                FillHRUnonfirmedListBox();
                FillBossUnonfirmedListBox();

                this.txtHRName.Text = Session["UserFullName"].ToString();
                // The HR confirmation date starts as today's UTC date passed through
                // ChangeToEthiopian, and it is set again whenever an HR record is selected.
                txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        #endregion
        #region Render Panels/Buttons/Components

        /// <summary>
        /// Hides both work panels, so only the top buttons show until one of them is clicked.
        /// </summary>
        private void RenderPanelNon()
        {
            Panel2.Visible = false;
            Panel3.Visible = false;
        }


        /// <summary>
        /// The panel helpers never leave Panel2 and Panel3 visible together.
        /// </summary>
        private void RenderPanel2()
        {
            Panel2.Visible = true;
            Panel3.Visible = false;
        }

        private void RenderPanel3()
        {
            Panel2.Visible = false;
            Panel3.Visible = true;
        }




        /// <summary>
        /// Hides every HR detail control, including the confirm button and image, so nothing shows
        /// before a record is picked or after one is confirmed or cancelled. It mirrors
        /// RenderHRUnconfirmedComponents, so a control added to one belongs in both.
        /// </summary>
        private void RenderHRUnconfirmedComponentsNon()
        {
            this.lblBossConfirmationDate.Visible = false;
            this.lblHRName.Visible = false;
            this.txtHRName.Visible = false;
            this.lblBossConfirmationDate.Visible = false;

            this.lblBossName.Visible = false;
            this.txtBossName.Visible = false;

            this.txtAgelgayName.Visible = false;
            this.lblAgelgayName.Visible = false;
            this.lblGender.Visible = false;
            this.txtGender.Visible = false;
            this.lblAge.Visible = false;
            this.txtAge.Visible = false;
            this.lblSiraZerf.Visible = false;
            this.txtSiraZerf.Visible = false;
            this.lblSalary.Visible = false;
            this.txtSalary.Visible = false;
            this.lblApplicationDate.Visible = false;
            this.txtApplicationDate.Visible = false;
            this.lblHRNote.Visible = false;
            this.txtHRNote.Visible = false;

            this.lblBossComment.Visible = false;
            this.txtBossComment.Visible = false;
            this.lblBossConfirmationTYpe.Visible = false;
            this.txtBossConfirmationType.Visible = false;
            this.lblBossConfirmationDate.Visible = false;
            this.txtBossConfirmationDate.Visible = false;

            this.lblDate.Visible = false;
            this.txtHRConfirmationDate.Visible = false;
            this.btnUnconfirnedConfirm.Visible = false;
            this.image7.Visible = false;

        }

        private void RenderHRUnconfirmedComponents()
        {
            this.lblBossConfirmationDate.Visible = true;
            this.lblHRName.Visible = true;
            this.txtHRName.Visible = true;
            this.lblBossConfirmationDate.Visible = true;

            this.lblBossName.Visible = true;
            this.txtBossName.Visible = true;

            this.txtAgelgayName.Visible = true;
            this.lblAgelgayName.Visible = true;
            this.lblGender.Visible = true;
            this.txtGender.Visible = true;
            this.lblAge.Visible = true;
            this.txtAge.Visible = true;
            this.lblSiraZerf.Visible = true;
            this.txtSiraZerf.Visible = true;
            this.lblSalary.Visible = true;
            this.txtSalary.Visible = true;
            this.lblApplicationDate.Visible = true;
            this.txtApplicationDate.Visible = true;
            this.lblHRNote.Visible = true;
            this.txtHRNote.Visible = true;

            this.lblBossComment.Visible = true;
            this.txtBossComment.Visible = true;
            this.lblBossConfirmationTYpe.Visible = true;
            this.txtBossConfirmationType.Visible = true;
            this.lblBossConfirmationDate.Visible = true;
            this.txtBossConfirmationDate.Visible = true;

            this.lblDate.Visible = true;
            this.txtHRConfirmationDate.Visible = true;
            this.btnUnconfirnedConfirm.Visible = true;
            this.image7.Visible = true;
        }





        /// <summary>
        /// Hides the waiting details and the back button until a boss-pending record is selected.
        /// </summary>
        private void RenderWaitingListNon()
        {

            this.txtAgelgayNameW.Visible = false;
            this.lblAgelgayNameW.Visible = false;
            this.lblGenderW.Visible = false;
            this.txtGenderW.Visible = false;
            this.lblAgeW.Visible = false;
            this.txtAgeW.Visible = false;
            this.lblSiraZerfW.Visible = false;
            this.txtSiraZerfW.Visible = false;
            this.lblSalaryW.Visible = false;
            this.txtSalaryW.Visible = false;
            this.lblApplicationDateW.Visible = false;
            this.txtApplicationDateW.Visible = false;
            this.lblHRNoteW.Visible = false;
            this.txtHRNoteW.Visible = false;
            this.btnBack.Visible = false;
        }

        private void RenderWaitingList()
        {
            this.txtAgelgayNameW.Visible = true;
            this.lblAgelgayNameW.Visible = true;
            this.lblGenderW.Visible = true;
            this.txtGenderW.Visible = true;
            this.lblAgeW.Visible = true;
            this.txtAgeW.Visible = true;
            this.lblSiraZerfW.Visible = true;
            this.txtSiraZerfW.Visible = true;
            this.lblSalaryW.Visible = true;
            this.txtSalaryW.Visible = true;
            this.lblApplicationDateW.Visible = true;
            this.txtApplicationDateW.Visible = true;
            this.lblHRNoteW.Visible = true;
            this.txtHRNoteW.Visible = true;
            this.btnBack.Visible = true;
        }
        #endregion

        #region Drop Down Lists

        /// <summary>
        /// Rebuilds the HR list from LoadHRUnconfirmedRecuriments, with column 0 of each row as the
        /// item value (the record id later parsed with Convert.ToInt32) and column 1 as the shown
        /// text. Items are cleared first, so a refill after confirming or cancelling drops the
        /// handled record instead of duplicating entries. An empty result shows the red
        /// nothing-pending message and disables the boss comment and date boxes.
        /// </summary>
        private void FillHRUnonfirmedListBox()
        {
            AgelgayInformationController r = new AgelgayInformationController();

            DataTable dt = r.LoadHRUnconfirmedRecuriments();

            this.lbxHRUnconfirmedRecurimentList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    ListItem l = new ListItem();

                    l.Value = dt.Rows[i].ItemArray[0].ToString();
                    l.Text = dt.Rows[i].ItemArray[1].ToString();


                    lbxHRUnconfirmedRecurimentList.Items.Add(l);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                this.lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                this.lblNotification.ForeColor = Color.Red;
                this.lblNotification.Visible = true;

                this.txtBossComment.Enabled = false;
                this.txtBossConfirmationDate.Enabled = false;
            }

        }



        /// <summary>
        /// Same pattern as the HR list, for records still waiting on the boss, with its status
        /// written to lblWaitning.
        /// </summary>
        private void FillBossUnonfirmedListBox()
        {
            AgelgayInformationController r = new AgelgayInformationController();

            DataTable dt = r.LoadBossUnconfirmedRecuriments();

            this.lbxBossUnconfirmedList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    ListItem l = new ListItem();

                    l.Value = dt.Rows[i].ItemArray[0].ToString();
                    l.Text = dt.Rows[i].ItemArray[1].ToString();


                    lbxBossUnconfirmedList.Items.Add(l);
                }
                lblWaitning.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblWaitning.ForeColor = Color.Green;
                lblWaitning.Visible = true;
            }
            else
            {
                this.lblWaitning.Text = "ለጊዜው ያልተረጋገጠ የለም";
                this.lblWaitning.ForeColor = Color.Red;
                this.lblWaitning.Visible = true;
                this.lblWaitning.Enabled = false;
                this.lblWaitning.Enabled = false;
            }

        }
        #endregion

        #region Date settings
        /// <summary>
        /// Returns "" for null or empty input. Otherwise it parses the text with Convert.ToDateTime
        /// under the current culture, rewrites it month first with a four-digit year, and passes it
        /// to DateConverter.ConvertToEthiopian2. The "/" in the format is the culture's date
        /// separator. Text that cannot be parsed throws FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dc = new DateConverter();

                string d = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

                return dc.ConvertToEthiopian2(d);
            }
        }
        private void GateCurrentDate()
        {
            this.txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }
        #endregion

        #region Panel 2 Tasks

        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {

            RenderPanel2();
        }
        #endregion

        #region Panel 3 Tasks

        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        #endregion

        #region Panel1 Tasks

        #region Basic Tasks

        /// <summary>
        /// Switches back to Panel2; the waiting details stay filled but hidden.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            RenderPanel2();
        }
        #endregion

        #region Advanced Task

        /// <summary>
        /// Confirms the selected HR record in the name of Session["UserID"], using the date shown
        /// in txtHRConfirmationDate. A record must be selected, because an empty SelectedValue
        /// cannot be parsed by Convert.ToInt32. On success the list reload removes the entry and
        /// its selection and the details are hidden. The letter button then depends on txtForId
        /// still holding the id.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            AgelgayInformationController rc = new AgelgayInformationController();

            if (rc.AssureRecurement(Session["UserID"].ToString(), Convert.ToInt32(this.lbxHRUnconfirmedRecurimentList.SelectedValue), this.txtHRConfirmationDate.Text))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillHRUnonfirmedListBox();
                RenderHRUnconfirmedComponentsNon();
                this.btnGenerateConfirmationLetter.Visible = true;

            }
            else
            {
                // On failure the list, the selection and the details are left unchanged.
                RadNotification1.Text = "ይቅርታ ኂደቱ አልተረጋገጠም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Cancels the selected record's request, using the same arguments as a confirmation.
        /// Success reloads the list and hides the details and the cancel button; a false result
        /// shows no message.
        /// </summary>
        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {
            AgelgayInformationController rc = new AgelgayInformationController();

            if (rc.CancelRecurementRequest(Session["UserID"].ToString(), Convert.ToInt32(this.lbxHRUnconfirmedRecurimentList.SelectedValue), this.txtHRConfirmationDate.Text))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ ተቋርጧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillHRUnonfirmedListBox();
                RenderHRUnconfirmedComponentsNon();
                this.btnCancelRequest.Visible = false;
            }
        }

        /// <summary>
        /// True only when the decision box, with all whitespace removed from both sides, equals the
        /// literal the selection handler writes for flag "1"; the refusal literal or any other text
        /// gives false. The decision is therefore read from the displayed text, not from the data
        /// row.
        /// </summary>
        private bool BossAllowed()
        {
            return String.Equals(Regex.Replace(this.txtBossConfirmationType.Text, @"\s", ""), Regex.Replace("ተፈቅዷል", @"\s", "")
                        , StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Makes confirming and cancelling exclusive: a refused record can only be cancelled and an
        /// approved one only confirmed. It must run after txtBossConfirmationType is set for the
        /// current record.
        /// </summary>
        private void RenderCanceRequest()
        {
            if (!BossAllowed())
            {
                this.btnCancelRequest.Visible = true;
                this.btnUnconfirnedConfirm.Enabled = false;
            }
            else
            {
                this.btnCancelRequest.Visible = false;
                this.btnUnconfirnedConfirm.Enabled = true;
            }
        }
        #endregion

        #region Selected Index Changed fo drop dawn lists

        /// <summary>
        /// Fills the waiting details for the selected boss-pending record. Columns 3 to 5 are name
        /// parts, 7 is the gender code, 8 the birth date, 10 the application date, 11 a key for
        /// GetSiraZerfByValue, 12 the salary and 24 the HR note.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgelgayInformationController rc = new AgelgayInformationController();


            DataTable dt = rc.LoaBossUnConfirmedAgelgayInformation(Convert.ToInt32(lbxBossUnconfirmedList.SelectedValue));

            this.txtAgelgayNameW.Text = "Id= " + dt.Rows[0].ItemArray[0].ToString() + "Full Name= " + dt.Rows[0].ItemArray[3].ToString() + " " + dt.Rows[0].ItemArray[4] + " " + dt.Rows[0].ItemArray[5];
            if (dt.Rows.Count > 0)
            {
                this.txtAgelgayNameW.Text = dt.Rows[0].ItemArray[3].ToString() + " " + dt.Rows[0].ItemArray[4] + " " + dt.Rows[0].ItemArray[5];

                // Codes "0" and "1" map to the two gender literals; anything else, including an
                // empty database value, gets the placeholder used for every missing field here.
                if (dt.Rows[0].ItemArray[7].ToString() == "0")
                    txtGenderW.Text = "ወንድ";
                else
                    if (dt.Rows[0].ItemArray[7].ToString() == "1")
                        txtGenderW.Text = "ሴት";
                    else
                        txtGenderW.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[8].ToString()))
                {
                    DateTime d = DateTime.UtcNow;

                    // d becomes today's UTC date at midnight, by formatting it as a short date and
                    // parsing it back. Since ts is d minus the birth date, d.Subtract(ts) gives
                    // back the birth date, so CompletedYears receives the birth date and today.
                    d = Convert.ToDateTime(d.ToString("d"));
                    TimeSpan ts = d.Subtract(Convert.ToDateTime(dt.Rows[0].ItemArray[8].ToString()));

                    // Completed calendar years between the birth date and today.
                    this.txtAgeW.Text = DateConverter.CompletedYears(d.Subtract(ts), d).ToString();
                }
                else
                    this.txtAgeW.Text = "አልተገለጸም";

                // Column 11 is parsed as an integer and looked up through AgelglotZerfController;
                // a non-numeric value throws.
                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[11].ToString()))
                {
                    AgelglotZerfController AgelglotZerfController = new AgelglotZerfController();
                    txtSiraZerfW.Text = AgelglotZerfController.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[0].ItemArray[11].ToString()));
                }
                else
                    this.txtSiraZerfW.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[12].ToString()))
                    txtSalaryW.Text = dt.Rows[0].ItemArray[12].ToString();
                else
                    this.txtSalaryW.Text = "አልተገለጸም";

                // An empty application date gets the placeholder rather than the "" that
                // ChangeToEthiopian would return.
                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[10].ToString()))
                    this.txtApplicationDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else
                    this.txtApplicationDateW.Text = "አልተገለጸም";
                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[24].ToString()))
                    this.txtHRNoteW.Text = dt.Rows[0].ItemArray[24].ToString();
                else
                    this.txtHRNoteW.Text = "አልተገለጸም";

                RenderWaitingList();
            }
        }
        /// <summary>
        /// Fills the HR details for the selected record, adding column 26 (boss comment), 27
        /// (decision date) and 25 (decision flag) to the shared columns. The id goes into txtForId
        /// first, because later list reloads drop the selection the letter needs. If no row is
        /// returned, nothing changes.
        /// </summary>
        protected void lbxHRUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgelgayInformationController rc = new AgelgayInformationController();

            DataTable dt = rc.LoaHRUnconfirmedAgelgayInformation(Convert.ToInt32(lbxHRUnconfirmedRecurimentList.SelectedValue));

            if (dt.Rows.Count > 0)
            {
                txtForId.Text = lbxHRUnconfirmedRecurimentList.SelectedValue;
                this.txtAgelgayName.Text = dt.Rows[0].ItemArray[3].ToString() + " " + dt.Rows[0].ItemArray[4] + " " + dt.Rows[0].ItemArray[5];

                if (dt.Rows[0].ItemArray[7].ToString() == "0")
                    txtGender.Text = "ወንድ";
                else
                    if (dt.Rows[0].ItemArray[7].ToString() == "1")
                        txtGender.Text = "ሴት";
                    else
                        txtGender.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[8].ToString()))
                {
                    DateTime d = DateTime.UtcNow;

                    d = Convert.ToDateTime(d.ToString("d"));
                    TimeSpan ts = d.Subtract(Convert.ToDateTime(dt.Rows[0].ItemArray[8].ToString()));

                    // Completed calendar years between the birth date and today.
                    this.txtAge.Text = DateConverter.CompletedYears(d.Subtract(ts), d).ToString();
                }
                else
                    this.txtAge.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[11].ToString()))
                {
                    AgelglotZerfController AgelglotZerfController = new AgelglotZerfController();
                    txtSiraZerf.Text = AgelglotZerfController.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[0].ItemArray[11].ToString()));
                }
                else
                    this.txtSiraZerf.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[12].ToString()))
                    txtSalary.Text = dt.Rows[0].ItemArray[12].ToString();
                else
                    this.txtSalary.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[10].ToString()))
                    this.txtApplicationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else
                    this.txtApplicationDate.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[24].ToString()))
                    this.txtHRNote.Text = dt.Rows[0].ItemArray[24].ToString();
                else
                    this.txtHRNote.Text = "አልተገለጸም";

                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[26].ToString()))
                    this.txtBossComment.Text = dt.Rows[0].ItemArray[26].ToString();
                else
                    this.txtBossComment.Text = "አልተገለጸም";


                // An empty decision date shows as "" from ChangeToEthiopian, not as the
                // placeholder.
                this.txtBossConfirmationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[27].ToString());

                // Only flag "1" counts as approval; any other value, including empty, shows as
                // refused and so leaves only cancelling available.
                if (dt.Rows[0].ItemArray[25].ToString() == "1")
                {
                    this.txtBossConfirmationType.Text = "ተፈቅዷል";
                }
                else
                {
                    this.txtBossConfirmationType.Text = "አልተፈቀደም";
                }
                // Order matters: the decision text written above is read by RenderCanceRequest,
                // then the details are shown and the HR date is reset to today.
                RenderCanceRequest();
                RenderHRUnconfirmedComponents();
                GateCurrentDate();
            }


        }

        #endregion
        #endregion

        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the report the id in txtForId and today's local date, then shows the viewer
        /// tooltip. txtForId must hold a number, and it is set only when an HR record is selected.
        /// The button hides itself afterwards and reappears only after another successful
        /// confirmation.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            GenerateRecurimentLetterDesigner report = new GenerateRecurimentLetterDesigner();

            report.ReportParameters["employeeId"].Value = Convert.ToInt32(this.txtForId.Text);
            report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvRecurementLetter.Report = report;

            rvRecurementLetter.Visible = true;
            this.ttForReport.Show();
            this.btnGenerateConfirmationLetter.Visible = false;


        }
    }
}
