/*
 * Lists records from Sinbet_Egeda_Mot_Tureta_Controller, shows the details of the one chosen and
 * passes it to AgelgayInformationController.UpdateEgedaInfo on confirmation. The selection handler
 * reloads the record by the item's id, fills the text boxes, stores two ids in Session and reveals
 * the detail controls. btnConfirm_Click reads only those Session values, so a selection must come
 * before it in the same session. The result is shown through RadNotification1.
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
    public partial class Egeda_Return : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks from the list or the button do not
            // rebuild the list or hide the details again.
            if (!IsPostBack)
            {
                RenderBossUnConfirmedComponentsNon();
                FillBossConfirmedAnnualLeaveConfirmationListBox();
            }
        }
        /// <summary>
        /// Null or empty input gives "". Otherwise the text is parsed by Convert.ToDateTime under
        /// the current culture and rewritten with the MM/dd/yyyy pattern before
        /// ConvertToEthiopian2. A value read as 5 March 2019 goes on as 03/05/2019 where the date
        /// separator is "/". Text that does not parse throws FormatException.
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
        /// Hides the detail labels, text boxes and confirm button; the list and lblNotification
        /// stay as they are.
        /// </summary>
        private void RenderBossUnConfirmedComponentsNon()
        {
            
            txtAgelgayNameW.Visible = false;
            lblAgelgayNameW.Visible = false;
            lblReturningDateW.Visible = false;
            txtReturnigDateW.Visible = false;
            lblLeavingDateW.Visible = false;
            txtLeavingDateW.Visible = false;
            lblPhoneNumber.Visible = false;
            txtPhoneNumber.Visible = false;
            btnUnconfirnedConfirm.Visible = false;
        }
        private void RenderBossUnConfirmedComponents()
        {

            txtAgelgayNameW.Visible = true;
            lblAgelgayNameW.Visible = true;
            lblReturningDateW.Visible = true;
            txtReturnigDateW.Visible = true;
            lblLeavingDateW.Visible = true;
            txtLeavingDateW.Visible = true;
            lblPhoneNumber.Visible = true;
            txtPhoneNumber.Visible = true;
            btnUnconfirnedConfirm.Visible = true;
        }
        /// <summary>
        /// Reloads one record using the selected item's value parsed as Int32 and reads only the
        /// first row, by column position: 1 name, 2 phone, 3 and 4 the two dates. If no row comes
        /// back, the details keep their earlier text and visibility.
        /// </summary>
        protected void lbxTemporarlySuspentiomMembersList_SelectedIndexChanged(object sender, EventArgs e)
        {

            Sinbet_Egeda_Mot_Tureta_Controller stc = new Sinbet_Egeda_Mot_Tureta_Controller();
            System.Data.DataTable dt = stc.LoadSuspentionMemebersDeadLineOn(Convert.ToInt32(lbxTemporarlySuspentiomMembersList.SelectedValue));
            if (dt.Rows.Count > 0)
            {

                AgelgayInformationController aic = new AgelgayInformationController();
                // ToString turns a DBNull cell into "", so an empty cell clears the box instead of
                // keeping the previous selection's text.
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
                // Columns 5 and 0 are kept in Session as strings for btnConfirm_Click, which
                // converts them back to Int32 on a later postback.
                Session["AgelayId"] = dt.Rows[0].ItemArray[5].ToString();
                Session["SMETId"] = dt.Rows[0].ItemArray[0].ToString(); 
               
                RenderBossUnConfirmedComponents();
            }
        }
        private void FillBossConfirmedAnnualLeaveConfirmationListBox()
        {
            Sinbet_Egeda_Mot_Tureta_Controller stc = new Sinbet_Egeda_Mot_Tureta_Controller();
            System.Data.DataTable dt = stc.LoadSuspentionMemebersDeadLineOn();
            // Cleared first so that a repeated call does not append duplicates. Each item's value
            // comes from column 0 and is what the selection handler parses as Int32.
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
                // A green prompt is shown when records are listed, and a red message when the
                // table is empty.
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
        /// The bool result of UpdateEgedaInfo picks the message and the "Ok" or "Deny" icon.
        /// Convert.ToInt32 turns a missing Session entry into 0 but throws on non-numeric text.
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
