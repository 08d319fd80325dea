/*
 * Web form for keeping one lookup list of entries through YekhinetDerejawochController, where each
 * entry has a name and a description. On first load the list box is filled with all entries.
 * Picking one loads its name and description and switches to update mode, and clearing returns to
 * save mode. Save and update both reject an empty name and a name the controller reports as not
 * unique, build the same three-key dictionary, and on success reload the list and clear the form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENNORIA.RegistrationController;
using System.Collections.Generic;

namespace ZENNORIA.LookUp
{
    public partial class YekehinetDerreja : Administrator.BasePage
    {
        /// <summary>
        /// Fills the list only on the first request, so postbacks keep the user's selection and
        /// typed text.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            RenderSave();
            FillYeKehinetDerejawochListBox();
        }

        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }

        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }

        private void RenderNone()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// Column 0 becomes the value and column 1 the text. Clearing first avoids duplicates and
        /// drops the selection.
        /// </summary>
        public void FillYeKehinetDerejawochListBox()
        {
            YekhinetDerejawochController yekhinetDerejawochController = new YekhinetDerejawochController();
            DataTable dtsevReson = yekhinetDerejawochController.LoadYekhinetDerejawochData();

            lbxKeinetDereja.Items.Clear();
            
            for (int i = 0; i < dtsevReson.Rows.Count; i++)
            {
                ListItem cmbItem = new ListItem();
                cmbItem.Value = dtsevReson.Rows[i].ItemArray[0].ToString();
                cmbItem.Text = dtsevReson.Rows[i].ItemArray[1].ToString();
                lbxKeinetDereja.Items.Add(cmbItem);
            }
        }

        /// <summary>
        /// Empties both text boxes and goes back to save mode, leaving the list selection as it is.
        /// </summary>
        protected void ClearComponenets()
        {
            txtYekihinetDereja.Text = String.Empty;
            txtDescription.Text = String.Empty;
            RenderSave();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtYekihinetDereja.Text == "")
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም! የክህነተት ደረጃ ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }

             YekhinetDerejawochController yekhinetDerjawochController = new YekhinetDerejawochController();
             // The controller decides uniqueness from the typed name alone.
             if (yekhinetDerjawochController.IsGivenDataUnique(txtYekihinetDereja.Text) == false)
             {
                 RadNotification1.Text = "it is already Registored before";
                 RadNotification1.ContentIcon = "Deny";
                 RadNotification1.Show();
                 return;
             }

             if (yekhinetDerjawochController.SaveKehinetDerejawochData(GetKehinetDerjawochDataData()) == true)
             {
                 RadNotification1.Text = "በትክክል ተመዝግቧል";
                 RadNotification1.ContentIcon = "Ok";
                 RadNotification1.Show();
                 RenderSave();
                 ClearComponenets();
                 FillYeKehinetDerejawochListBox();
             }
             else
             {
                 RadNotification1.Text = "መረጃው አልተመዘገበም";
                 RadNotification1.ContentIcon = "Deny";
                 RadNotification1.Show();
             }
        }

        /// <summary>
        /// Values are passed as typed, so an empty description arrives as an empty string, not
        /// null. Id is an empty string when no entry is selected, as on save.
        /// </summary>
        private Dictionary<string, string> GetKehinetDerjawochDataData()
        {
            Dictionary<string, string> kehinetDerejaData = new Dictionary<string, string>();

            kehinetDerejaData.Add("Yekhinet_Derejawoch_Name", txtYekihinetDereja.Text);
            kehinetDerejaData.Add("Yekhinet_Derejawoch_Description", txtDescription.Text);
            kehinetDerejaData.Add("Id", lbxKeinetDereja.SelectedValue);

            return kehinetDerejaData;
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {

            // The selection supplies the Id of the entry to change.
            if (lbxKeinetDereja.SelectedValue == "")
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }

            if (txtYekihinetDereja.Text == "")
            {
                RadNotification1.Text = "መረጃው አልተሻሻለም፣ የክህነተት ደረጃ ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }

            // The name comparison below is ordinal and case-sensitive: renaming "Abc" to "ABC"
            // differs from the list text, so that rename still goes through the uniqueness check.
            YekhinetDerejawochController yekhinetDerjawochController = new YekhinetDerejawochController();
            // The same uniqueness check as on save applies here, except when the entry keeps
            // its current name.
            if (txtYekihinetDereja.Text != lbxKeinetDereja.SelectedItem.Text && yekhinetDerjawochController.IsGivenDataUnique(txtYekihinetDereja.Text) == false)
            {
                RadNotification1.Text = "it is already Registored before";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }
            if (yekhinetDerjawochController.UpdateYekehinetDerejawochData(GetKehinetDerjawochDataData()) == true)
            {
                RadNotification1.Text = "በትክክል ተሻሽሏል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillYeKehinetDerejawochListBox();
                ClearComponenets();
                RenderSave();
            }
            else
            {
                // A failed update also clears the form and returns to save mode, so the entry must
                // be picked again.
                RadNotification1.Text = "መረጃው አልተሻሻለም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                ClearComponenets();
            }   
        }

        /// <summary>
        /// Loads the picked entry by its numeric id and enters update mode. The first row is read
        /// without a count check, so the id must still exist.
        /// </summary>
        protected void lbxKeinetDereja_SelectedIndexChanged(object sender, EventArgs e)
        {
            YekhinetDerejawochController yekhinetDerjawochController = new YekhinetDerejawochController();

            DataTable dt = yekhinetDerjawochController.LoadYekehinetDerejawochData(Convert.ToInt32(lbxKeinetDereja.SelectedValue));

            if (dt.Rows[0].ItemArray[1].ToString() != "")
                txtYekihinetDereja.Text = dt.Rows[0].ItemArray[1].ToString();
            else
                txtYekihinetDereja.Text = String.Empty;
            if (dt.Rows[0].ItemArray[2].ToString() != "")
                txtDescription.Text = dt.Rows[0].ItemArray[2].ToString();
            else
                txtDescription.Text = String.Empty;

            RenderUpdate();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
    }
}
