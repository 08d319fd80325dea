/*
 * Shows a list box of records loaded through Sinbet_Egeda_Mot_Tureta_Controller and, once one is
 * picked, displays its name, phone and two dates converted with DateConverter. Picking an item
 * stores the record's two ids in Session and makes the detail controls visible. btnConfirm_Click
 * hands those ids and Session["UserID"] to AgelgayInformationController.UpdateEgedaInfo, so it
 * relies on a selection made earlier in the same session. It reports success or failure through
 * RadNotification1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Administrator;
namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class Egeda_ReturnForBoss : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The first request alone hides the details and loads the list, so later postbacks
            // leave both as the user last saw them.
            if (!IsPostBack)
            {
                RenderBossUnConfirmedComponentsNon();
                FillBossConfirmedAnnualLeaveConfirmationListBox();
            }
        }
        /// <summary>
        /// Returns "" when given null or "". Any other text is read by Convert.ToDateTime using the
        /// current culture and reformatted as MM/dd/yyyy for ConvertToEthiopian2. For example, 5
        /// March 2019 becomes 03/05/2019 when the culture's date separator is "/". Input that is
        /// not a date throws FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if(date!=null && !date.Equals(""))
            {
            DateConverter drt = new DateConverter();
            string GCDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return drt.ConvertToEthiopian2(GCDate);
            }
            return "";
        }
        /// <summary>
        /// Detail controls start hidden; only the list box and notification label are untouched
        /// here.
        /// </summary>
        private void RenderBossUnConfirmedComponentsNon()
        {
            
            txtAgelgayNameW.Visible = false;
            lblAgelgayNameW.Visible = false;
            lblLReturningDateW.Visible = false;
            txtReturnigDateW.Visible = false;
            lblLeavingDateW.Visible = false;
            txtLeavingDateW.Visible = false;
            lblPhoneNumber.Visible = false;
            txtPhoneNumber.Visible = false;
            btnUnconfirnedConfirm.Visible = false;
        }
        /// <summary>
        /// Makes the same nine controls visible again after a record has been loaded.
        /// </summary>
        private void RenderBossUnConfirmedComponents()
        {

            txtAgelgayNameW.Visible = true;
            lblAgelgayNameW.Visible = true;
            lblLReturningDateW.Visible = true;
            txtReturnigDateW.Visible = true;
            lblLeavingDateW.Visible = true;
            txtLeavingDateW.Visible = true;
            lblPhoneNumber.Visible = true;
            txtPhoneNumber.Visible = true;
            btnUnconfirnedConfirm.Visible = true;
        }
        /// <summary>
        /// Parses the selected value as Int32, loads the matching record and uses only row 0. Its
        /// positional columns are 1 name, 2 phone, 3 leaving date and 4 returning date. An empty
        /// table leaves the detail controls unchanged.
        /// </summary>
        protected void lbxTemporarlySuspentiomMembersList_SelectedIndexChanged(object sender, EventArgs e)
        {

            Sinbet_Egeda_Mot_Tureta_Controller stc = new Sinbet_Egeda_Mot_Tureta_Controller();
            System.Data.DataTable dt = stc.LoadSuspentionMemebersDeadLineOn(Convert.ToInt32(lbxTemporarlySuspentiomMembersList.SelectedValue));
            if (dt.Rows.Count > 0)
            {

                AgelgayInformationController aic = new AgelgayInformationController();
                // A DBNull cell yields "" from ToString, which empties the text box rather than
                // leaving the prior record's value.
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
                // Both ids are stored as strings because btnConfirm_Click runs on a separate
                // postback and converts them with Convert.ToInt32.
                Session["AgelayId"] = dt.Rows[0].ItemArray[5].ToString();
                Session["SMETId"] = dt.Rows[0].ItemArray[0].ToString(); 
               
                RenderBossUnConfirmedComponents();
            }
        }
        private void FillBossConfirmedAnnualLeaveConfirmationListBox()
        {
            Sinbet_Egeda_Mot_Tureta_Controller stc = new Sinbet_Egeda_Mot_Tureta_Controller();
            System.Data.DataTable dt = stc.LoadSuspentionMemebersDeadLineOn();
            // Emptying the list before adding prevents duplicate items on a second call. Column 0
            // becomes each item's value, later parsed as Int32, and column 1 becomes its text.
            lbxTemporarlySuspentiomMembersList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxTemporarlySuspentiomMembersList.Items.Add(li);
                }
                // At least one row gives a green prompt; no rows gives a red notice. The label is
                // made visible in both cases.
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = System.Drawing.Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblNotification.ForeColor = System.Drawing.Color.Red;
                lblNotification.Visible = true;

            }
        }

        /// <summary>
        /// UpdateEgedaInfo returning true shows the "Ok" icon, and false shows "Deny". A missing
        /// Session value converts to 0, while non-numeric text throws FormatException.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
AgelgayInformationController aic = new AgelgayInformationController();
if(aic.UpdateEgedaInfo(Convert.ToInt32(Session["AgelayId"]),Convert.ToInt32( Session["SMETId"]),Convert.ToInt32( Session["UserID"])))
{
RadNotification1.Text = "እገዳው ተነስቷል";
RadNotification1.ContentIcon="Ok";
RadNotification1.Show();
}
else
{
 RadNotification1.Text = " ይቅርታ እገዳውን ማንሳት አልተቻለም!";
  RadNotification1.ContentIcon="Deny";
RadNotification1.Show();
}
        }
    }
}
