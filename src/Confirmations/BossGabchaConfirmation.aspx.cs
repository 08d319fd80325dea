/*
 * Lets a signed-in boss review pending Gabcha registrations and record a decision on one. The
 * first request fills the boss name and today's converted date, hides the detail controls, fills
 * the list box and disables confirm. Selecting an entry loads its row into the text boxes and
 * reveals them; picking a radio option enables confirm. Confirm sends the selected id,
 * Session["UserID"], the chosen option and the date to GabchaRegistrationController, then reloads
 * the list and hides the details.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Confirmations
{
    public class BossGabchaConfirmation : Administrator.BasePage
    {
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel1;
        protected Label lblNotification;
        protected ListBox lbxGabchaRegistration;
        protected Label lblMushirochSim;
        protected TextBox txtMushirochSim;
        protected Label lblGabchaDate;
        protected TextBox txtGabchaDate;
        protected Label lblHRName;
        protected TextBox txtHRName;
        protected Label lblBossName;
        protected TextBox txtBossName;
        protected Label lblBossConfirmationDate;
        protected TextBox txtBossConfirmationDate;
        protected Image image4;
        protected RadioButtonList rbxConfirmationType;
        protected Button btnClear;
        protected Button btnConfirm;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks from the list, radio list and buttons
            // keep the filled fields and current selection instead of being reset.
            if (!IsPostBack)
            {
                
                // Uses the UTC date, which can differ from the local day near midnight; the "d"
                // text is parsed back by ChangeToEthiopian in the same culture.
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                // Session["UserFullName"] must be set before this page loads; a missing key makes
                // ToString throw.
                txtBossName.Text = Session["UserFullName"].ToString();
                RenderComponentsNon();
                LoadGabchaInformationForBoss();
                btnConfirm.Enabled = false;
            }
        }


        private void RenderComponentsNon()
        {
            lblMushirochSim.Visible = false;
            txtMushirochSim.Visible = false;

            lblHRName.Visible = false;
            txtHRName.Visible = false;

            image4.Visible = false;

            lblGabchaDate.Visible = false;
            txtGabchaDate.Visible = false;
            lblBossName.Visible = false;
            txtBossName.Visible = false;


            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;

            rbxConfirmationType.Visible = false;

            btnClear.Visible = false;
            btnConfirm.Visible = false;

        }
        private void RenderComponents()
        {
            lblHRName.Visible = true;
            txtHRName.Visible = true;

            image4.Visible = true;

            lblMushirochSim.Visible = true;
            txtMushirochSim.Visible = true;
            lblGabchaDate.Visible = true;
            txtGabchaDate.Visible = true;
            lblBossName.Visible = true;
            txtBossName.Visible = true;


            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            rbxConfirmationType.Visible = true;

            btnClear.Visible = true;
            btnConfirm.Visible = true;

        }
        /// <summary>
        /// Returns "" for null or empty input; otherwise Convert.ToDateTime parses in the current
        /// culture (FormatException on bad text), and the result is rewritten month/day/year for
        /// DateConverter.ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string dt = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            string converted = dc.ConvertToEthiopian2(dt);
            return converted;
        }
        private void LoadGabchaInformationForBoss()
        {
            GabchaRegistrationController gc = new GabchaRegistrationController();
            DataTable dt = gc.LoadGabchaInformationFForBoss();
            // Cleared first so the reload after confirming doesn't append duplicates; an empty
            // table leaves the list empty with no message.
            lbxGabchaRegistration.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    lbxGabchaRegistration.Items.Add(li);
                }
                
            }
        }

        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            int gabchaID = Convert.ToInt32(lbxGabchaRegistration.SelectedValue);
            GabchaRegistrationController gRegController = new GabchaRegistrationController();
            DataTable dt = gRegController.LoadGabchaInformation(gabchaID);

            DateConverter dc = new DateConverter();

            if (dt.Rows.Count > 0)
            {
                // The summary is built only when both columns 2 and 5 hold text: columns 1, 2 and
                // 3 joined by spaces, then a fixed joining word, then columns 5 and 6 with no
                // space between them; otherwise the box is cleared.
                if (dt.Rows[0].ItemArray[2].ToString() != "" && dt.Rows[0].ItemArray[5].ToString() != "")
                {
                    txtMushirochSim.Text = dt.Rows[0].ItemArray[1].ToString() + " " + dt.Rows[0].ItemArray[2].ToString()
                        + " " + dt.Rows[0].ItemArray[3].ToString() + " እና " + dt.Rows[0].ItemArray[5].ToString() + dt.Rows[0].ItemArray[6].ToString();
                }
                else
                    txtMushirochSim.Text = string.Empty;
               

                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    txtGabchaDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[8].ToString());
                else
                    txtGabchaDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[26].ToString() != "")
                    txtHRName.Text = dt.Rows[0].ItemArray[26].ToString();
                else
                    txtHRName.Text = string.Empty;
                RenderComponents();
            }
            else
            {
                // No row for this id: a red notice is shown and the detail controls keep whatever
                // text and visibility they had.
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblNotification.ForeColor = System.Drawing.Color.Red;
                lblNotification.Visible = true; 
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {

        }

        protected void btnConfirm_Click(object sender, EventArgs e)
        {

            // SelectedValue is "" when no option is chosen, which gets a warning instead of a
            // controller call.
            if (rbxConfirmationType.SelectedValue != "")
            {
                GabchaRegistrationController gregController = new GabchaRegistrationController();
                // The bool result picks the notification; Session["UserID"] must be set and a list
                // entry selected, or building the arguments throws.
                if (gregController.SendBossConfirmationData(Convert.ToInt32(lbxGabchaRegistration.SelectedValue), Session["UserID"].ToString(), rbxConfirmationType.SelectedValue, txtBossConfirmationDate.Text))
                {
                    RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();

                    // On success the list is reloaded, the details hidden and the radio choice
                    // cleared, so the next registration starts from a blank decision.
                    LoadGabchaInformationForBoss();
                    RenderComponentsNon();
                    rbxConfirmationType.ClearSelection();
                }
                else
                {
                    RadNotification1.Text = "ይቅርታ አልተላከም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();  
                }
            }
            else
            {
                RadNotification1.Text = " እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show(); 
            }
        }

        protected void rbxConfirmationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Confirm is disabled only on the first load, so once any option is picked it stays
            // enabled across later selections.
            btnConfirm.Enabled = true;
        }
    }
}
