/*
 * Lets the session user, acting as the boss, review pending wukilina records and record a decision
 * on each one. On first load the page hides the detail controls, fills the list box from the
 * controller's unconfirmed list, and fills in today's date (converted to the Ethiopian calendar)
 * and the user's full name. Picking a list entry loads that record into the text boxes and shows
 * the detail controls. Confirming checks the radio choice and the comment, sends a dictionary
 * built from the selection, the session and the inputs, then reloads the list and hides the
 * details again. The list box's selected value is the record Id, and it ties selection, display
 * and submission together.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Drawing;
using ZENNORIA.Administrator;

namespace ZENNORIA.Confirmations
{
    public partial class BossWukilinaConfirmation : BasePage
    {
        /// <summary>
        /// The IsPostBack guard stops the list, the date and the name from being rebuilt on every
        /// postback, which would lose the current selection. Session["UserFullName"] must be set,
        /// because calling ToString on a missing entry throws.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderBossUnconfirmedComponentsNon();
                FillWukilnaConfirmationListBox();
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                txtBossName.Text = Session["UserFullName"].ToString();
            }
        }

        /// <summary>
        /// Hides the same 24 controls that RenderBossUnconfirmedComponents shows. The notification
        /// label and the list box stay visible, so the user can still pick a record.
        /// </summary>
        private void RenderBossUnconfirmedComponentsNon()
        {
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            txtAgelgayName.Visible = false;
            lblAgelgayName.Visible = false;
            lblWokayName.Visible = false;
            txtWokayName.Visible = false;
            lblReason.Visible = false;
            txtWukilinaReason.Visible = false;
            blSiraZerf.Visible = false;
            txtAgelglotZerf.Visible = false;
            lblStartDate.Visible = false;
            txtSartDate.Visible = false;
            lblEndDate.Visible = false;
            txtEndDate.Visible = false;
            lblHRComment.Visible = false;
            txtHRComment.Visible = false;
            lblBossComment.Visible = false;
            txtBossComment.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            btnConfirm.Visible = false;
            btnClear.Visible = false;
            image4.Visible = false;
            rbxConfirmationType.Visible = false;       
        }

        /// <summary>
        /// Called in the shown code only after a record's row has loaded, so the details never
        /// appear without data.
        /// </summary>
        private void RenderBossUnconfirmedComponents()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;
            lblWokayName.Visible = true;
            txtWokayName.Visible = true;
            lblReason.Visible = true;
            txtWukilinaReason.Visible = true;
            blSiraZerf.Visible = true;
            txtAgelglotZerf.Visible = true;
            lblStartDate.Visible = true;
            txtSartDate.Visible = true;
            lblEndDate.Visible = true;
            txtEndDate.Visible = true;
            lblHRComment.Visible = true;
            txtHRComment.Visible = true;
            lblBossComment.Visible = true;
            txtBossComment.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            btnConfirm.Visible = true;
            btnClear.Visible = true;
            image4.Visible = true;
            rbxConfirmationType.Visible = true;
        }

        /// <summary>
        /// Clears the list before refilling it, so the reload after a confirm does not duplicate
        /// entries. Column 0 becomes the item value, which is later parsed as an int Id. Columns 1
        /// and 2, joined by a space, become the text, so "A" and "B" show as "A B".
        /// </summary>
        private void FillWukilnaConfirmationListBox()
        {
            SpecialRepresentationsController srController = new SpecialRepresentationsController();

            System.Data.DataTable dt = srController.LoadBossUnconfirmedWukilnaList();
            lbxBossUnconfirmedWukilnaList.Items.Clear();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString() + " " + dt.Rows[i].ItemArray[2].ToString();

                    lbxBossUnconfirmedWukilnaList.Items.Add(li);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                // With no pending rows, the boss comment and date boxes are disabled. The other
                // branch does not re-enable them.
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblNotification.ForeColor = Color.Red;
                lblNotification.Visible = true;

                txtBossComment.Enabled = false;
                txtBossConfirmationDate.Enabled = false;                
                
            }
        }
        /// <summary>
        /// Null or empty input returns an empty string. Any other input is parsed by
        /// Convert.ToDateTime under the current culture, and an unparsable string throws
        /// FormatException. The parsed value is reformatted as MM/dd/yyyy before
        /// DateConverter.ConvertToEthiopian2 receives it.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            
            {
                if ((date == null) || (date.Equals("")))
                    return string.Empty;
                else
                {
                    Supporting_Tools.DateConverter converter = new Supporting_Tools.DateConverter();
                    string dateStr = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

                    return converter.ConvertToEthiopian2(dateStr);
                }
            }
        }

        /// <summary>
        /// Applies the same conversion that Page_Load uses for the confirmation date box.
        /// </summary>
        private void GateCurrentDate()
        {
            txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }
        /// <summary>
        /// Builds the payload for SendBossWukilnaConfirmationData. "Id" is added only when an item
        /// is selected, so with no selection the key is absent rather than null. Every other key is
        /// always present, holding null when its input is empty.
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            Dictionary<string, string> confirmationData = new Dictionary<string, string>();
            
            if (!string.IsNullOrEmpty(lbxBossUnconfirmedWukilnaList.SelectedValue))
            {
                confirmationData.Add("Id", lbxBossUnconfirmedWukilnaList.SelectedValue);
            }
            // Session["UserID"] must exist, because ToString on a missing entry throws before the
            // emptiness check runs.
            if (!string.IsNullOrEmpty(Session["UserID"].ToString()))
            {
                confirmationData.Add("UserID", Session["UserID"].ToString());
            }
            else
                confirmationData.Add("UserID", null);

            if (!string.IsNullOrEmpty(txtBossComment.Text))
            {
                confirmationData.Add("Boss_Comment", txtBossComment.Text);
            }
            else
                confirmationData.Add("Boss_Comment", null);

            if (!string.IsNullOrEmpty(rbxConfirmationType.SelectedValue))
            {
                confirmationData.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            }
            else
                confirmationData.Add("Confirmation_Type", null);

            if (!string.IsNullOrEmpty(txtBossConfirmationDate.Text))
            {
                confirmationData.Add("Confirmation_Date", txtBossConfirmationDate.Text);
            }
            else
                confirmationData.Add("Confirmation_Date", null);
            return confirmationData; 
        }

        /// <summary>
        /// Parses the selected value with Convert.ToInt32, then reads only the first returned row.
        /// For each column, an empty value leaves its box empty rather than keeping the previous
        /// record's text.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecialRepresentationsController srController = new SpecialRepresentationsController();

            System.Data.DataTable wukilinaInformation = srController.LoadWukilinaInformation(Convert.ToInt32(lbxBossUnconfirmedWukilnaList.SelectedValue));

              if (wukilinaInformation.Rows.Count > 0)
              {
                  if (wukilinaInformation.Rows[0].ItemArray[1].ToString() != "")
                      txtAgelgayName.Text = wukilinaInformation.Rows[0].ItemArray[1].ToString(); 
                  else 
                      txtAgelgayName.Text = string.Empty;

                  if (wukilinaInformation.Rows[0].ItemArray[2].ToString() != "")
                      txtWukilinaReason.Text = wukilinaInformation.Rows[0].ItemArray[2].ToString();
                  else
                      txtWukilinaReason.Text = string.Empty;

                  // The name is joined from columns 5, 6 and 7 with spaces, so "X", "Y" and "Z"
                  // give "X Y Z". Only column 6 decides whether the name is filled.
                  if (wukilinaInformation.Rows[0].ItemArray[6].ToString() != "")
                      txtWokayName.Text = wukilinaInformation.Rows[0].ItemArray[5].ToString() + " " + wukilinaInformation.Rows[0].ItemArray[6].ToString() + " " + wukilinaInformation.Rows[0].ItemArray[7].ToString();
                  else
                      txtWokayName.Text = string.Empty;
                  
                  if (wukilinaInformation.Rows[0].ItemArray[9].ToString() != "")
                      txtAgelglotZerf.Text = wukilinaInformation.Rows[0].ItemArray[9].ToString();
                  else
                      txtAgelglotZerf.Text = string.Empty; 

                  // Database dates go through ChangeToEthiopian, so the same parsing rules and
                  // exceptions apply to them.
                  if (wukilinaInformation.Rows[0].ItemArray[10].ToString() != "")
                      txtSartDate.Text = ChangeToEthiopian(wukilinaInformation.Rows[0].ItemArray[10].ToString());
                  else
                      txtSartDate.Text = string.Empty;
                  
                  if (wukilinaInformation.Rows[0].ItemArray[11].ToString() != "")
                      txtEndDate.Text = ChangeToEthiopian(wukilinaInformation.Rows[0].ItemArray[11].ToString());
                  else
                      txtEndDate.Text = string.Empty;
                  
                  if (wukilinaInformation.Rows[0].ItemArray[12].ToString() != "")
                      txtHRComment.Text = wukilinaInformation.Rows[0].ItemArray[12].ToString();
                  else
                      txtHRComment.Text = string.Empty; 

                  // If no row came back, the controls keep whatever visibility they had before.
                  RenderBossUnconfirmedComponents();
              }                     
            
        }

        /// <summary>
        /// Sends only if a confirmation type is chosen and, in addition, either that type's value
        /// is 1 or a comment is typed. Any other type therefore needs a comment.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            if (rbxConfirmationType.SelectedValue != "")
            {
                // The single | evaluates both sides, so Convert.ToInt32 always runs here, and a
                // non-numeric item value would throw even when a comment is present.
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 | txtBossComment.Text != "")
                {
                    SpecialRepresentationsController srController = new SpecialRepresentationsController();
                    
                    if (srController.SendBossWukilnaConfirmationData(BossConfirmationData()))
                    {                        
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // Reloading the list drops the decided record; the panel is hidden and the
                        // boss's inputs are cleared so they are not sent again against another Id.
                        FillWukilnaConfirmationListBox();
                        RenderBossUnconfirmedComponentsNon();
                        txtBossComment.Text = string.Empty;
                        rbxConfirmationType.ClearSelection();
                    }
                    else
                    {
                        // On failure, the panel, the selection and the inputs are left as they
                        // are, so the user can resend.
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

        }
    }
}
