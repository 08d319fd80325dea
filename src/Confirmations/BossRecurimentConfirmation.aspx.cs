/*
 * Lets a boss work through recruitment records still awaiting their confirmation. On first load
 * the detail form is hidden, the list box is filled with pending records, and the boss name and
 * today's Ethiopian date are prefilled. Picking a list item loads that record's columns into the
 * detail fields and reveals the form. Confirming sends the chosen type, comment, record id and
 * user id through AgelgayInformationController, then reloads the list and hides the form again.
 * Session["UserFullName"] and Session["UserID"], set at login, must exist, or their ToString calls
 * throw.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;
using ZENNORIA.RegistrationController;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Drawing;

namespace ZENNORIA.Confirmations
{
    public partial class BossRecurimentConfirmation : Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request. On postbacks the list keeps its view state;
            // rebuilding it here would drop the selection that the handlers read.
            if (!IsPostBack)
            {
                RenderBossUnconfirmedComponentsNon();
                FillBossUnonfirmedListBox();
                txtBossName.Text= Session["UserFullName"].ToString();
                // ToString("d") writes the server culture's short date, and ChangeToEthiopian
                // parses it back with Convert.ToDateTime under that same culture.
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        /// <summary>
        /// Hides every detail control and the action buttons. It mirrors
        /// RenderBossUnconfirmedComponents, so a control added to one must also be added to the
        /// other.
        /// </summary>
        private void RenderBossUnconfirmedComponentsNon()
        {
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            txtAgelgayName.Visible = false;
            lblAgelgayName.Visible = false;
            lblGender.Visible = false;
            txtGender.Visible = false;
            lblAge.Visible = false;
            txtAge.Visible = false;
            lblSiraZerf.Visible = false;
            txtSiraZerf.Visible = false;
            lblSalary.Visible = false;
            txtSalary.Visible = false;
            lblApplicationDate.Visible = false;
            txtApplicationDate.Visible = false;
            lblHRNote.Visible = false;
            txtHRNote.Visible = false;
            lblBossComment.Visible = false;
            txtBossComment.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            btnConfirm.Visible = false;
            btnClear.Visible = false;
            image4.Visible = false;
            rbxConfirmationType.Visible = false;
        }
        private void RenderBossUnconfirmedComponents()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;
            lblGender.Visible = true;
            txtGender.Visible = true;
            lblAge.Visible = true;
            txtAge.Visible = true;
            lblSiraZerf.Visible = true;
            txtSiraZerf.Visible = true;
            lblSalary.Visible = true;
            txtSalary.Visible = true;
            lblApplicationDate.Visible = true;
            txtApplicationDate.Visible = true;
            lblHRNote.Visible = true;
            txtHRNote.Visible = true;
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
        /// Clearing first matters because this is called again after each confirmation. Column 0
        /// becomes the item value, which is the record id later used for loading details and for
        /// confirming. Column 1 becomes the shown text.
        /// </summary>
        private void FillBossUnonfirmedListBox()
        {
           AgelgayInformationController agelgayinformationcontroller = new AgelgayInformationController();
           DataTable result = agelgayinformationcontroller.LoadBossUnconfirmedRecuriments();
            
                lbxBossUnconfirmedRecurimentList.Items.Clear();
            // The notification label turns green with a prompt when records exist and red when the
            // list is empty.
            if (result.Rows.Count > 0)
            {
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = result.Rows[i].ItemArray[0].ToString();
                    item.Text = result.Rows[i].ItemArray[1].ToString();
                    lbxBossUnconfirmedRecurimentList.Items.Add(item);
                }
                 lblNotification.Text =  "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ" ;
                 lblNotification.ForeColor = Color.Green;
                 lblNotification.Visible = true;
            
            }
            else
            {
                lblNotification.Text= "ለጊዜው ያልተረጋገጠ የለም" ;
                lblNotification.ForeColor = Color.Red;
                lblNotification.Visible = true;
            }
            
        }
        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the text is parsed with the current
        /// culture and rewritten as month/day/year for DateConverter.ConvertToEthiopian2; for
        /// example, 3 June 2015 becomes "06/03/2015" where '/' is the culture's separator.
        /// Unparseable text throws, because there is no catch here.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter converter = new DateConverter();
            string dateString = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return converter.ConvertToEthiopian2(dateString);
        }
        /// <summary>
        /// Called after a record is selected so the confirmation date shows today again.
        /// </summary>
        private void GateCurrentDate()
        {
            txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }
        /// <summary>
        /// Builds the key/value payload for SendBossRecurementConfirmationData. Id comes from the
        /// list selection, so it is empty if nothing is selected. Confirmation_Date is the
        /// Ethiopian text from the date box, not a DateTime.
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            Dictionary<string, string> ConfirmationData = new Dictionary<string, string>();
            ConfirmationData.Add("Id", lbxBossUnconfirmedRecurimentList.SelectedValue);
            ConfirmationData.Add("UserID", Session["UserID"].ToString());
            ConfirmationData.Add("Boss_Comment", txtBossComment.Text);
            ConfirmationData.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            ConfirmationData.Add("Confirmation_Date", txtBossConfirmationDate.Text);
            ConfirmationData.Add("Boss_Name", txtBossName.Text);
            return ConfirmationData;

        }
        private string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController agelgayinformationcontroller = new AgelgayInformationController();
            return agelgayinformationcontroller.GetFullNameById(agelgayId);
        }
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            // An empty SelectedValue means no radio option was picked, so this check must run
            // before the Convert.ToInt32 below.
            if (rbxConfirmationType.SelectedValue != "")
            {
                // This passes when the type is 1 or a comment is typed; for example, type 2 with
                // an empty comment shows the ask-for-comment notification instead. The single |
                // evaluates both sides and gives the same result as ||.
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 | txtBossComment.Text != "")
                {
                    AgelgayInformationController agelgayinformationcontroller = new AgelgayInformationController();
                    // On success the list is reloaded from the controller and the form is hidden.
                    // The comment and type are cleared so the next record starts blank. The boss
                    // name and date boxes keep their values.
                    if (agelgayinformationcontroller.SendBossRecurementConfirmationData(BossConfirmationData()))
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillBossUnonfirmedListBox();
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
        /// <summary>
        /// Loads one record by the selected id, using the int overload of
        /// LoadBossUnconfirmedRecuriments. Fields are read by column position: 3 to 5 for the name
        /// parts, 7 for gender, 8 for birth date, 10 for application date, 11 for work category, 12
        /// for salary and 24 for the HR note. If no row comes back, nothing changes.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgelgayInformationController agelgayinformationcontroller = new AgelgayInformationController();
           DataTable result = agelgayinformationcontroller.LoadBossUnconfirmedRecuriments(Convert.ToInt32(lbxBossUnconfirmedRecurimentList.SelectedValue));
            if (result.Rows.Count > 0)
            {
                txtAgelgayName.Text = result.Rows[0].ItemArray[3].ToString() + " " + result.Rows[0].ItemArray[4]+" "+ result.Rows[0].ItemArray[5];
                // Gender codes "0" and "1" map to two texts. Any other value, including a database
                // null (whose ToString is empty), gets the not-specified text that the other empty
                // fields also use.
                if (result.Rows[0].ItemArray[7].ToString() == "0")
                    txtGender.Text = "ወንድ";
                else
                {
                    if (result.Rows[0].ItemArray[7].ToString()== "1")
                    txtGender.Text = "ሴት";
                    else
                    txtGender.Text = "አልተገለጸም";
                }
                if (!string.IsNullOrEmpty(result.Rows[0].ItemArray[8].ToString()))
                {
           
                    System.DateTime date = System.DateTime.UtcNow;
                    // Round-tripping through the short date string drops the time of day, so the
                    // span below is measured between midnights.
                    date = Convert.ToDateTime(date.ToString("d"));
                    TimeSpan timespan;
                    // Subtracting this span from today gives back the birth date from column 8, so
                    // CompletedYears receives (birth date, today).
                    timespan = date.Subtract(Convert.ToDateTime(result.Rows[0].ItemArray[8].ToString()));
                    // Age is the completed calendar years between the birth date and today, so
                    // twenty-eight years and seven months shows as 28.
                    txtAge.Text = DateConverter.CompletedYears(date.Subtract(timespan), date).ToString();
                }
                else
                    txtAge.Text ="አልተገለጸም";
                // Column 11 holds a numeric value that AgelglotZerfController.GetSiraZerfByValue
                // turns into its display text.
                if (!string.IsNullOrEmpty(result.Rows[0].ItemArray[11].ToString()))
                {
                    AgelglotZerfController agelzerfController = new AgelglotZerfController();
                    txtSiraZerf.Text = agelzerfController.GetSiraZerfByValue(Convert.ToInt32(result.Rows[0].ItemArray[11].ToString()));
                }
                else
                    txtSiraZerf.Text = "አልተገለጸም";
                if (!string.IsNullOrEmpty(result.Rows[0].ItemArray[12].ToString()))
                    txtSalary.Text = result.Rows[0].ItemArray[12].ToString();
                else
                    txtSalary.Text = "አልተገለጸም";
                // A DateTime column's ToString uses the current culture, which ChangeToEthiopian
                // parses back with Convert.ToDateTime before converting.
                if (!string.IsNullOrEmpty(result.Rows[0].ItemArray[10].ToString()))
                    txtApplicationDate.Text = ChangeToEthiopian(result.Rows[0].ItemArray[10].ToString());
                else
                    txtApplicationDate.Text = "አልተገለጸም";
                if (!string.IsNullOrEmpty(result.Rows[0].ItemArray[24].ToString()))
                    txtHRNote.Text = result.Rows[0].ItemArray[24].ToString();
                else
                    txtHRNote.Text = "አልተገለጸም";
                // The form is revealed only after every field is filled, and the confirmation date
                // is then reset to today.
                RenderBossUnconfirmedComponents();
                GateCurrentDate();
            }
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {

        }
    }
}
