/*
 * Runs a web page where a reviewer works through pending records that a controller reports as not
 * yet confirmed. On first load every detail control is hidden, the list box is filled with the
 * pending records, and today's date and the session user's full name are prefilled. Picking a list
 * entry loads that record's single detail row, fills the read-only text boxes and reveals the
 * decision controls. Confirm checks the chosen decision and comment, then sends a dictionary of
 * id, user, comment, date and decision to the controller. On success it reloads the list and hides
 * the details again.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Administrator;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;
using System.Drawing;
using ZENNORIA.Supporting_Tools;


namespace ZENNORIA.Confirmations
{
    public partial class EdgetZiwuwur : BasePage
    {
        /// <summary>
        /// Runs the setup only on the first request, so postbacks keep their state. The details are
        /// hidden before the list is filled, because the fill may disable the comment and date
        /// boxes when nothing is pending. Session must hold UserFullName, since ToString is called
        /// on it directly.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderBossUnconfirmedComponentsNon();
                GateCurrentDate();
                FillEdgetZiwuwuwrConfirmationListBox();
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                txtBossName.Text = Session["UserFullName"].ToString();
            }
        }
        private void GateCurrentDate()
        {
            txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }
        /// <summary>
        /// Hides every detail and decision control and is the counterpart of
        /// RenderBossUnconfirmedComponents. A control added to one of the two methods needs adding
        /// to the other, or it stays shown or hidden after a confirm.
        /// </summary>
        private void RenderBossUnconfirmedComponentsNon()
        {
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            txtAgelgayFullName.Visible = false;
            lblAgelgaySim.Visible = false;
            txtChangeType.Visible =false;
            lblChangeType.Visible = false;
            txtCurrentSalary.Visible = false;
            lblCurrentSalary.Visible = false;
            txtCurrentSiraZerf.Visible = false;
            lblCurrentSiraZerf.Visible = false;
            txtNewSalary.Visible = false;
            lblNewSalary.Visible = false;
            txtReasonForChange.Visible = false;
            lblReasonForChange.Visible = false;
            txtNextSiraZerf.Visible = false;
            lblNewSiraZerf.Visible = false;
            txtNote.Visible = false;
            lblNote.Visible = false;
            txtStartingDate.Visible = false;
            lblStartingDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            lblBoosConfirmationDate.Visible = false;
            txtBossComment.Visible = false;
            lblBossCOmment.Visible = false;
            rbxConfirmationType.Visible = false;
            btnClear.Visible = false;
            btnConfirm.Visible = false;
            imgBossConfirmationDate.Visible = false;
        }
        /// <summary>
        /// Reveals exactly the set that RenderBossUnconfirmedComponentsNon hides. It is called only
        /// after a selected record's row has been loaded and the fields filled.
        /// </summary>
        private void RenderBossUnconfirmedComponents()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            txtAgelgayFullName.Visible= true;
            lblAgelgaySim.Visible = true;
            txtChangeType.Visible = true;
            lblChangeType.Visible = true;
            txtCurrentSalary.Visible = true;
            lblCurrentSalary.Visible = true;
            txtNextSiraZerf.Visible = true;
            lblNewSiraZerf.Visible = true;
            txtNewSalary.Visible = true;
            lblNewSalary.Visible = true;
            txtNote.Visible = true;
            lblNote.Visible = true;
            txtCurrentSiraZerf.Visible = true;
            lblCurrentSiraZerf.Visible = true;
            txtReasonForChange.Visible = true;
            lblReasonForChange.Visible = true;
            txtStartingDate.Visible = true;
            lblStartingDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            lblBoosConfirmationDate.Visible = true;
            txtBossComment.Visible = true;
            lblBossCOmment.Visible = true;
            rbxConfirmationType.Visible = true;
            btnClear.Visible = true;
            btnConfirm.Visible = true;
            imgBossConfirmationDate.Visible = true;
        }
        /// <summary>
        /// Rebuilds the list from scratch on each call, so a record confirmed elsewhere drops out
        /// of the list on the next reload.
        /// </summary>
        private void FillEdgetZiwuwuwrConfirmationListBox()
        {
            EdgetZiwuwurController edgeziwuComp = new EdgetZiwuwurController();
            DataTable UnBossConfirmedEdgeZiwu = new DataTable();

            // Column 0 of each row becomes the item value, which the selection handler later
            // parses with Convert.ToInt32. Column 1 becomes the visible text.
            UnBossConfirmedEdgeZiwu = edgeziwuComp.LoadBossUnconfirmedEdgetZwuwurForBoss();
            lbxBossEdgetZiwuwuwrList.Items.Clear();
            // Shows a green prompt when at least one record is pending. With zero rows it shows a
            // red message and disables the comment and date boxes.
            if (UnBossConfirmedEdgeZiwu.Rows.Count > 0)
            {
                for (int ctr = 0; ctr < UnBossConfirmedEdgeZiwu.Rows.Count; ctr++)
                {
                    ListItem lstUECL = new ListItem();
                    lstUECL.Value = UnBossConfirmedEdgeZiwu.Rows[ctr].ItemArray[0].ToString();
                    lstUECL.Text = UnBossConfirmedEdgeZiwu.Rows[ctr].ItemArray[1].ToString();
                    lbxBossEdgetZiwuwuwrList.Items.Add(lstUECL);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblNotification.ForeColor = Color.Red;
                
                lblNotification.Visible = true;
                txtBossComment.Enabled = false;
                txtBossConfirmationDate.Enabled = false;
            }
        }
        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise the text is parsed with
        /// Convert.ToDateTime under the current culture, rewritten as month/day/year, and passed to
        /// DateConverter.ConvertToEthiopian2. Input that cannot be parsed throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter cal = new DateConverter();
                // Callers pass either DateTime.UtcNow.ToString("d") or a column value as text, so
                // parsing and formatting rely on the same server culture to round-trip the value.
                string _date = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

                return cal.ConvertToEthiopian2(_date);

            }
            else
                return "";
        }
        /// <summary>
        /// Builds the payload for SendBossEdgetZiwuwuwrConfirmationData under five fixed keys. The
        /// keys are distinct, so Add never meets a duplicate. Session must hold UserID.
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            Dictionary<string, string> bossconfirmationData = new Dictionary<string, string>();
            // SelectedValue is empty when nothing is selected; btnConfirm is hidden or disabled in that state,
            // so this normally carries a real Id.
            bossconfirmationData.Add("Id", lbxBossEdgetZiwuwuwrList.SelectedValue);
            bossconfirmationData.Add("UserID", Session["UserID"].ToString());
            bossconfirmationData.Add("Boss_Comment", txtBossComment.Text);
            // Sends the date as converted text from the date box, not as a DateTime.
            bossconfirmationData.Add("Confirmation_Date", txtBossConfirmationDate.Text);
            bossconfirmationData.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);

            return bossconfirmationData;
        }
        /// <summary>
        /// Empties the record fields and the comment but leaves the reviewer name and confirmation
        /// date filled, and the controls stay visible.
        /// </summary>
        private void ClearComponents()
        {
            txtAgelgayFullName.Text = string.Empty;
            txtChangeType.Text = string.Empty;
            txtCurrentSiraZerf.Text = string.Empty;
            txtNextSiraZerf.Text = string.Empty;
            txtReasonForChange.Text = string.Empty;
            txtCurrentSalary.Text = string.Empty;
            txtNewSalary.Text = string.Empty;
            txtNote.Text = string.Empty;
            txtBossComment.Text = string.Empty;
            txtStartingDate.Text = string.Empty;
            // Clearing also drops the list's selection and disables the decision, Confirm and
            // Clear controls; they are re-enabled when an item is selected from the list again.
            lbxBossEdgetZiwuwuwrList.ClearSelection();
            rbxConfirmationType.Enabled = false;
            btnConfirm.Enabled = false;
            btnClear.Enabled = false;
           
        }
        #region OnEvents
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty SelectedValue means no entry is selected, so nothing is loaded.
            if (lbxBossEdgetZiwuwuwrList.SelectedValue != "")
            {
                EdgetZiwuwurController edgZwuwComp = new EdgetZiwuwurController();
                DataTable EdgZiwuwData = edgZwuwComp.LoadEdgetziwuwurForBoss(Convert.ToInt32(lbxBossEdgetZiwuwuwrList.SelectedValue));
                // When the controller returns no row for the id, the fields and panel stay as they
                // were.
                if (EdgZiwuwData.Rows.Count>0)
                {
                    // Column 1 holds a numeric id that is resolved to a full name. An empty value
                    // clears the name box instead of calling the lookup.
                    if (EdgZiwuwData.Rows[0].ItemArray[1].ToString() != "")
                    {
                        AgelgayInformationController agelInfoComp = new AgelgayInformationController();
                        txtAgelgayFullName.Text = agelInfoComp.GetFullNameById(Convert.ToInt32(EdgZiwuwData.Rows[0].ItemArray[1].ToString()));
                    }
                    else    
                        txtAgelgayFullName.Text = string.Empty;
                    // Only the exact text "1" in column 2 selects the first label. Any other
                    // value, including empty, selects the second.
                    if (EdgZiwuwData.Rows[0].ItemArray[2].ToString() == "1")
                        txtChangeType.Text = "እድገት";
                    else 
                       txtChangeType.Text = "ዝውውር";
                    AgelglotZerfController agelzerfComp = new AgelglotZerfController();
                    // Columns 3 and 4 are numeric values translated to display text through
                    // AgelglotZerfController. Columns 5 to 8 are copied as they are.
                    if (EdgZiwuwData.Rows[0].ItemArray[3].ToString() != "")
                        txtCurrentSiraZerf.Text = agelzerfComp.GetSiraZerfByValue(Convert.ToInt32(EdgZiwuwData.Rows[0].ItemArray[3].ToString()));
                    else
                        txtCurrentSiraZerf.Text = string.Empty;
                    if (EdgZiwuwData.Rows[0].ItemArray[4].ToString() != "")
                        txtNextSiraZerf.Text = agelzerfComp.GetSiraZerfByValue(Convert.ToInt32(EdgZiwuwData.Rows[0].ItemArray[4].ToString()));
                    else
                        txtNextSiraZerf.Text = string.Empty;
                    if (EdgZiwuwData.Rows[0].ItemArray[5].ToString() != "")
                        txtReasonForChange.Text = EdgZiwuwData.Rows[0].ItemArray[5].ToString();
                    else
                        txtReasonForChange.Text = string.Empty;
                    if (EdgZiwuwData.Rows[0].ItemArray[6].ToString() != "")
                        txtCurrentSalary.Text = EdgZiwuwData.Rows[0].ItemArray[6].ToString();
                    else
                        txtCurrentSalary.Text = string.Empty;
                    if (EdgZiwuwData.Rows[0].ItemArray[7].ToString() != "")
                        txtNewSalary.Text = EdgZiwuwData.Rows[0].ItemArray[7].ToString();
                    else
                        txtNewSalary.Text = string.Empty;

                    if (EdgZiwuwData.Rows[0].ItemArray[8].ToString() != "")
                        txtNote.Text = EdgZiwuwData.Rows[0].ItemArray[8].ToString();
                    else
                        txtNote.Text = string.Empty;

                    // Column 9 is a date that goes through ChangeToEthiopian, so it must parse as
                    // a DateTime in the server culture.
                    if (EdgZiwuwData.Rows[0].ItemArray[9].ToString() != "")
                        txtStartingDate.Text = ChangeToEthiopian(EdgZiwuwData.Rows[0].ItemArray[9].ToString());
                    else
                        txtStartingDate.Text = string.Empty;

                    // Enables the decision and buttons before revealing them, because
                    // ClearComponents leaves them disabled.
                    rbxConfirmationType.Enabled = true;
                    btnConfirm.Enabled = true;
                    btnClear.Enabled = true;
                    RenderBossUnconfirmedComponents();
                }

            }
        }

        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            // An empty SelectedValue means no decision was chosen, and the third message is shown.
            if (rbxConfirmationType.SelectedValue!="")
            {
                // The non-short-circuit | evaluates both sides, so the decision is always parsed
                // with Convert.ToInt32. A decision of 1 passes even with an empty comment. Any
                // other value needs a non-empty comment: "2" with an empty comment shows the
                // second message and sends nothing.
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 | txtBossComment.Text !="")
                {
                    EdgetZiwuwurController edgetZiwuwComp = new EdgetZiwuwurController();
                    // The controller's boolean result alone decides which notification is shown.
                    // The form is reset only on success, so a failed send keeps the entries for a
                    // retry.
                    if (edgetZiwuwComp.SendBossEdgetZiwuwuwrConfirmationData(BossConfirmationData()))
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // Reloading the list clears its items and therefore the selection. Hiding
                        // the details afterwards returns the page to its first-load look, with the
                        // comment and decision reset.
                        FillEdgetZiwuwuwrConfirmationListBox();
                        RenderBossUnconfirmedComponentsNon();
                        txtBossComment.Text = string.Empty;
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
            else
            {
                RadNotification1.Text = "እባክዎትን የፈቃድ ማረጋገጫወን ይምረጡ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
        #endregion
    }
}
