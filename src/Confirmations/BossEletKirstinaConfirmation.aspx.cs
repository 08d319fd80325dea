/*
 * Lets a logged-in boss review pending entries and send a confirmation for one of them. On the
 * first request the list box is filled from EletKirstinaInformationController, and the detail
 * fields are hidden. The boss name comes from the session, and the date is today's UTC date
 * converted by ChangeToEthiopian. Selecting a list entry loads its details and shows the fields,
 * and choosing a radio option enables the confirm button. Confirming sends the selected entry's
 * id, the session UserID, the chosen type and the date text to the controller, then reloads the
 * list and hides the fields again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;
using ZENNORIA.Supporting_Tools;



namespace ZENNORIA.Confirmations
{
    public partial class BossEletKirstinaConfirmation : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks keep the list, the selection and the
            // field values that earlier events set.
            if (!IsPostBack)
            {

                LoadKirstinaInformationForBoss();
                RenderComponentsNon();
                txtBossName.Text = Session["UserFullName"].ToString();
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));

                // The confirm button stays disabled until rbxConfirmationType_SelectedIndexChanged
                // enables it.
                btnConfirm.Enabled = false;
                

            }
        }
        /// <summary>
        /// Hides the detail fields, the radio list and both buttons; it is called on first load and
        /// after a successful confirmation, so nothing can be acted on until an entry is selected
        /// again.
        /// </summary>
        private void RenderComponentsNon()
        {
            lblRequestDate.Visible = false;
            txtRequestDate.Visible = false;
            lblBabyName.Visible = false;
            lblHRName.Visible = false;
            txtHRName.Visible = false;
            image4.Visible = false;

            txtBabyName.Visible = false;
            lblBabyKirstinaSim.Visible = false;
            txtBabyKirstinaSim.Visible = false;
           
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            rbxConfirmationType.Visible = false;
            btnClear.Visible = false;
            btnConfirm.Visible = false;
        }

        /// <summary>
        /// Reverses RenderComponentsNon and is called only once the selected entry's details have
        /// been loaded.
        /// </summary>
        private void RenderComponents()
        {
            lblRequestDate.Visible = true;
            txtRequestDate.Visible = true;
            lblHRName.Visible = true;
            txtHRName.Visible = true;
            image4.Visible = true;

            lblBabyName.Visible = true;
            txtBabyName.Visible = true;
            lblBabyKirstinaSim.Visible = true;
            txtBabyKirstinaSim.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            rbxConfirmationType.Visible = true;
            btnClear.Visible = true;
            btnConfirm.Visible = true;
        }

        /// <summary>
        /// Null or empty input returns an empty string without calling the converter. Any other
        /// input is parsed with Convert.ToDateTime, which follows the current culture, then
        /// re-formatted as MM/dd/yyyy and handed to DateConverter.ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {

            if ((date == null) || (date.Equals(""))) return "";

            DateConverter dateConverter = new DateConverter();
            string dataNo = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dateConverter.ConvertToEthiopian2(dataNo);

        }


        private void LoadKirstinaInformationForBoss()
        {
            EletKirstinaInformationController eletKirstinaInformationController = new EletKirstinaInformationController();
            DataTable dt = eletKirstinaInformationController.LoadKirstnaInformationFForBoss();

            // Clearing first lets this method be called again after a confirmation without
            // duplicating items.
            lbxEletKirstinaInformation.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem L = new ListItem();
                    // Column 1 is the visible text, and column 0 is the value that later handlers
                    // parse with Convert.ToInt32 as the entry's id.
                    L.Text = dt.Rows[i].ItemArray[1].ToString();
                    L.Value = dt.Rows[i].ItemArray[0].ToString();
                    lbxEletKirstinaInformation.Items.Add(L);
                }

            }
        }


        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            // An empty SelectedValue means no confirmation type was chosen, so nothing is sent and
            // a notification with the Deny icon is shown instead.
            if (rbxConfirmationType.SelectedValue != "")
            {
                EletKirstinaInformationController eletKirstinaInformationController = new EletKirstinaInformationController();
                if (eletKirstinaInformationController.SendBossConfirmationData(Convert.ToInt32(lbxEletKirstinaInformation.SelectedValue), Session["UserID"].ToString(), rbxConfirmationType.SelectedValue, txtBossConfirmationDate.Text))
                {
                    RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                    RadNotification1.ContentIcon = "Ok";

                    RadNotification1.Show();

                    // After a successful send the list is rebuilt from the controller, the fields
                    // are hidden and the radio choice is cleared, which prepares the page for the
                    // next entry.
                    LoadKirstinaInformationForBoss();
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

        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the list value set in LoadKirstinaInformationForBoss as the id used to fetch
            // that entry's detail row.
            int transactionID = Convert.ToInt32(lbxEletKirstinaInformation.SelectedValue);
            EletKirstinaInformationController eletKirstinaInformationController = new EletKirstinaInformationController();
            DataTable dt = eletKirstinaInformationController.LoadKirstinaInfomation(transactionID);

            DateConverter dateConverter = new DateConverter();

            if (dt.Rows.Count > 0)
            {

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtBabyName.Text = dt.Rows[0].ItemArray[3].ToString();
                else
                    txtBabyName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtBabyKirstinaSim.Text = dt.Rows[0].ItemArray[4].ToString();
                else
                    txtBabyKirstinaSim.Text = string.Empty;

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtRequestDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[11].ToString());
                else
                    txtRequestDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtHRName.Text = dt.Rows[0].ItemArray[12].ToString();
                else
                    txtHRName.Text = string.Empty;

                RenderComponents();
            }
            else
            {
                // When no detail row is returned, the fields stay hidden and a red notification
                // label is shown instead.
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblNotification.ForeColor = System.Drawing.Color.Red;
                lblNotification.Visible = true;

            
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
        }

        protected void rbxConfirmationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnConfirm.Enabled = true;
        }

    }
}
