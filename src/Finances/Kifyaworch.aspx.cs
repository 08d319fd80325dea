/*
 * Web form for recording and editing payment entries. On first load it fills the paying-reason
 * combo box and the list of existing entries from the controllers, puts today's date in Ethiopian
 * form in the date box and shows the signed-in user's full name. Picking an entry in the list
 * loads its columns into the form and switches the buttons to update mode, while clearing or a
 * successful save switches back to save mode. Save and update both gather the form through
 * KifyaData, hand it to LiyuLiyuKifyawochController, report the outcome through RadNotification1
 * and reload the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENNORIA.FinancialControllers;
using ZENNORIA.LookUpControllers;
using Telerik.Web.UI;

namespace ZENNORIA.Finances
{
    public partial class Kifyawoch : Administrator.BasePage
    {
        /// <summary>
        /// Setup runs only on the first request, because on postbacks the controls keep their state
        /// and reloading would wipe the user's selection and typed values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            RenderSave();
            FillLiyuLiyuKifiyawochListBox();
            // Today's UTC date is written in the current culture's short format, then parsed back
            // in ChangeToEthiopian.
            txtPaymentDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            LoadKifyaNames();
            // Requires the session to hold UserFullName; this text only controls whether KifyaData
            // sends the session's UserID.
            txtFainanceName.Text = Session["UserFullName"].ToString();
           
        }

        /// <summary>
        /// Save mode, used for a new entry.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }


        /// <summary>
        /// Update mode, entered once a list entry is loaded so the edit targets that entry's id.
        /// </summary>
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the reason choices with column 0 as value and column 1 as text, leaving out the
        /// row whose id is "1".
        /// </summary>
        public void LoadKifyaNames()
        {
            KifyaNamesController controller = new KifyaNamesController();
            DataTable dtsevReson = controller.LoadKifyaNames();
            cbxPayingReason.Items.Clear();
            for (int i = 0; i < dtsevReson.Rows.Count; i++)
            {
                if (dtsevReson.Rows[i].ItemArray[0].ToString() != "1")
                {
                    RadComboBoxItem cmbItem = new RadComboBoxItem();
                    cmbItem.Value = dtsevReson.Rows[i].ItemArray[0].ToString();
                    cmbItem.Text = dtsevReson.Rows[i].ItemArray[1].ToString();
                    cbxPayingReason.Items.Add(cmbItem);
                }
            }
        }
        /// <summary>
        /// Clearing the items first keeps refreshes from duplicating entries, and it also drops any
        /// current selection.
        /// </summary>
        public void FillLiyuLiyuKifiyawochListBox()
        {
            LiyuLiyuKifyawochController liyuLiyuKifyawochController = new LiyuLiyuKifyawochController();
            DataTable dtKifya = liyuLiyuKifyawochController.LoadKifyaInformation();

            lbxLiyuLiyuKifyawochInformation.Items.Clear();

            for (int i = 0; i < dtKifya.Rows.Count; i++)
            {
                ListItem cmbItem = new ListItem();
                cmbItem.Value = dtKifya.Rows[i].ItemArray[0].ToString();
                cmbItem.Text = dtKifya.Rows[i].ItemArray[1].ToString();
                lbxLiyuLiyuKifyawochInformation.Items.Add(cmbItem);
            }
        }

        /// <summary>
        /// Empty or null input gives an empty string. Otherwise the text is parsed with the current
        /// culture, reformatted as month/day/year and passed to the converter. Text that is not a
        /// date makes Convert.ToDateTime throw FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals("")) return "";
            Supporting_Tools.DateConverter EtiDateConverter = new Supporting_Tools.DateConverter();
            string EnDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return EtiDateConverter.ConvertToEthiopian2(EnDate);
        }

        /// <summary>
        /// Builds the map that save and update share. Every key is always present: an empty box or
        /// no reason selection gives null rather than an empty string, and Id is the list's
        /// selected value, which is an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> KifyaData()
        {
            Dictionary<string, string> kifyaData = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(txtFirstName.Text))
                kifyaData.Add("Full_Name", txtFirstName.Text);
            else
                kifyaData.Add("Full_Name", null);

            if (!string.IsNullOrEmpty(cbxPayingReason.SelectedValue))
                kifyaData.Add("Kefiya_Reason", cbxPayingReason.SelectedValue);
            else
                kifyaData.Add("Kefiya_Reason", null);

            if (!string.IsNullOrEmpty(txtKirstnaSim.Text))
                kifyaData.Add("Kirstina_Sim", txtKirstnaSim.Text);
            else
                kifyaData.Add("Kirstina_Sim", null);

            if (!string.IsNullOrEmpty(txtAamount.Text))
                kifyaData.Add("Amount", txtAamount.Text);
            else
                kifyaData.Add("Amount", null);

            if (!string.IsNullOrEmpty(txtPaymentDate.Text))
                kifyaData.Add("Payement_Date", txtPaymentDate.Text);
            else
                kifyaData.Add("Payement_Date", null);

            if (!string.IsNullOrEmpty(txtDescription.Text))
                kifyaData.Add("Note", txtDescription.Text);
            else
                kifyaData.Add("Note", null);

            // The stored finance value is the session's UserID, not the displayed name.
            if (!string.IsNullOrEmpty(txtFainanceName.Text))
                kifyaData.Add("Fainance_Name", Session["UserID"].ToString());
            else
                kifyaData.Add("Fainance_Name", null);

            kifyaData.Add("Id", lbxLiyuLiyuKifyawochInformation.SelectedValue);

            return kifyaData;
        }
        
        /// <summary>
        /// Resets the editable fields and returns to save mode, keeping the payment date and
        /// finance name as last shown.
        /// </summary>
        private void ClearComponents()
        {
            txtFirstName.Text = string.Empty;
            cbxPayingReason.ClearSelection();
            txtKirstnaSim.Text = string.Empty;
            txtAamount.Text = string.Empty;
            txtDescription.Text = string.Empty;
            RenderSave();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        /// <summary>
        /// Only the first name is checked, so any other field may be sent as null.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtFirstName.Text == "")
            {
                RadNotification1.Text = "አልተመዘገበም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }

            LiyuLiyuKifyawochController liyuliyuKifyawochController = new LiyuLiyuKifyawochController();

            if (liyuliyuKifyawochController.SavaKifyaData(KifyaData()) == true)
            {
                RadNotification1.Text = "በትክክል ተመዝግቧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                ClearComponents();
                RenderSave();
                FillLiyuLiyuKifiyawochListBox();
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// An update needs a selected entry, whose value becomes the Id key, and a first name.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {

            if (lbxLiyuLiyuKifyawochInformation.SelectedValue == "")
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }
            if (txtFirstName.Text == "")
            {
                RadNotification1.Text = " አልተሻሻለም!  መረጃው አልተሟላም፤";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }

            LiyuLiyuKifyawochController liyuliyuKifyawochController = new LiyuLiyuKifyawochController();
            if (liyuliyuKifyawochController.UpdateKifyaData(KifyaData()) == true)
            {
                RadNotification1.Text = "በትክክል ተሻሽሏል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillLiyuLiyuKifiyawochListBox();
                ClearComponents();
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተሻሻለም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Loads the picked entry and switches to update mode. The list value must be a whole
        /// number for Convert.ToInt32. Columns are read by position: 1 name, 2 reason, 3
        /// Kirstina_Sim, 4 amount, 5 payment date, 6 note, 7 finance name.
        /// </summary>
        protected void lbxKirayKifyawochInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedItem = lbxLiyuLiyuKifyawochInformation.SelectedItem.ToString();
            
            int id = Convert.ToInt32(lbxLiyuLiyuKifyawochInformation.SelectedValue);
            LiyuLiyuKifyawochController liyuliyuKifyawochController = new LiyuLiyuKifyawochController();
            DataTable dtKifya = liyuliyuKifyawochController.LoadKifyaInformation(id);

            // When the id returns no row, the form and the button mode stay as they were.
            if (dtKifya.Rows.Count > 0)
            {

                if (dtKifya.Rows[0].ItemArray[1].ToString() != "")
                    txtFirstName.Text = dtKifya.Rows[0].ItemArray[1].ToString();
                else
                    txtFirstName.Text = string.Empty;
                if (dtKifya.Rows[0].ItemArray[2].ToString() != "")
                    cbxPayingReason.SelectedValue = dtKifya.Rows[0].ItemArray[2].ToString();
                else
                    cbxPayingReason.ClearSelection();
                if (dtKifya.Rows[0].ItemArray[3].ToString() != "")
                    txtKirstnaSim.Text = dtKifya.Rows[0].ItemArray[3].ToString();
                else
                    txtKirstnaSim.Text = string.Empty;
                if (dtKifya.Rows[0].ItemArray[4].ToString() != "")
                    txtAamount.Text = dtKifya.Rows[0].ItemArray[4].ToString();
                else
                    txtAamount.Text = string.Empty;
                // The stored date is converted for display in the same way as today's date on
                // first load.
                if (dtKifya.Rows[0].ItemArray[5].ToString() != "")
                    txtPaymentDate.Text = ChangeToEthiopian(dtKifya.Rows[0].ItemArray[5].ToString());
                else
                    txtPaymentDate.Text = string.Empty;
                if (dtKifya.Rows[0].ItemArray[6].ToString() != "")
                    txtDescription.Text = dtKifya.Rows[0].ItemArray[6].ToString();
                else
                    txtDescription.Text = string.Empty;
                if (dtKifya.Rows[0].ItemArray[7].ToString() != "")
                    txtFainanceName.Text = dtKifya.Rows[0].ItemArray[7].ToString();
                else
                    txtFainanceName.Text = string.Empty;
                RenderUpdate();
            }
        }
       
        protected void cbxQusType_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }
        /// <summary>
        /// Goes to the KifyaTypeNames page. Returning here is a fresh request, so Page_Load
        /// rebuilds the reason list.
        /// </summary>
        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/KifyaTypeNames.aspx");
        }

      
    }
}
