/*
 * A page for keeping the list of education levels: the list box shows each row from
 * YeabnetTemhrtDerejawochController, and picking one loads that record's name and description into
 * the text boxes. Save and Update each build one dictionary from the text boxes and the list
 * selection, pass it to the controller, and then reload the list. The two buttons switch between
 * save mode and update mode, and clearing the form always goes back to save mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.RegistrationController;
using ZENNORIA.Administrator;

namespace ZENNORIA.LookUp
{
    
    public partial class AbnetEducationLevel : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is filled only on the first request. Refilling it on a postback would clear
            // its items and lose the selection that the handlers read.
            if (!IsPostBack)
            {
                RenderSave();
                FillYeAbnetTemhrtDerejawochListBox();
            }
        }
        /// <summary>
        /// Save mode is for entering a new level. Update stays off until a list item is picked,
        /// which calls RenderUpdate.
        /// </summary>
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
        /// Column 0 of each row becomes the item value, the id later sent as "Id" and parsed in the
        /// selection handler, and column 1 becomes the shown text. The list is cleared first, so
        /// reloading it after a save or update does not show entries twice.
        /// </summary>
        public void FillYeAbnetTemhrtDerejawochListBox()
        {
            YeabnetTemhrtDerejawochController objTemherit = new YeabnetTemhrtDerejawochController();
            DataTable dtTemhert = objTemherit.LoadAbnetTemhrtDerejawochData();

            lbxAbnetEducaionLevel.Items.Clear();
            for (int i = 0; i < dtTemhert.Rows.Count; i++)
            {
                System.Web.UI.WebControls.ListItem temherItem = new System.Web.UI.WebControls.ListItem();
                temherItem.Value = dtTemhert.Rows[i].ItemArray[0].ToString();
                temherItem.Text = dtTemhert.Rows[i].ItemArray[1].ToString();
                lbxAbnetEducaionLevel.Items.Add(temherItem);
            }
        }
        /// <summary>
        /// Only the text boxes are reset. The list box selection stays, so SelectedValue can still
        /// hold the last picked id.
        /// </summary>
        protected void ClearComponenets()
        {
            txtEducationLevelName.Text = string.Empty;
            txtEducationLevelDescription.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// The controller receives these three keys. "Id" is the list box SelectedValue, which is
        /// an empty string when nothing is selected, as it is for a normal save.
        /// </summary>
        private Dictionary<string, string> GetAbnetTemehrtDerjawochDataData()
        {
            Dictionary<string, string> AbinetTemher = new Dictionary<string, string>();
            AbinetTemher.Add("Abnet_Temhrt_Dereja_Name",txtEducationLevelName.Text);
            AbinetTemher.Add("Abnet_Temhrt_Dereja_Description",txtEducationLevelDescription.Text);
            AbinetTemher.Add("Id", lbxAbnetEducaionLevel.SelectedValue);
            return AbinetTemher;
        }
        protected void btnSave_Click1(object sender, EventArgs e)
        {
            // Only the exact empty string is rejected, so a name made of spaces still reaches the
            // uniqueness check.
            if (txtEducationLevelName.Text != "")
            {
                YeabnetTemhrtDerejawochController objAbnetTermhert = new YeabnetTemhrtDerejawochController();
                // Only the name text is checked for uniqueness; the description plays no part.
                if (objAbnetTermhert.IsGivenDataUnique(txtEducationLevelName.Text))
                {
                    if (objAbnetTermhert.SaveAbnetTemhirtDerejawochData(GetAbnetTemehrtDerjawochDataData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        // Reloading last makes the new entry appear in the list, and it also drops
                        // any selection.
                        FillYeAbnetTemhrtDerejawochListBox();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተመዘገበም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "Duplicate Name is ot allowed";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }

            }
            else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም! የክህነተት ደረጃ ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Update needs a selected level and a name, and then, for a changed name, the same name-only uniqueness check.
        /// Unlike the family relationship page, a duplicate name here also clears the form.
        /// </summary>
        protected void btnUpdate_Click1(object sender, EventArgs e)
        {
            // Update needs a list item to be selected, because the selected value becomes the "Id"
            // of the record that is changed.
            if (lbxAbnetEducaionLevel.SelectedValue != "")
            {
                if (txtEducationLevelName.Text != "")
                {
                    YeabnetTemhrtDerejawochController objAbnetTermhert = new YeabnetTemhrtDerejawochController();
                    // The check is short-circuited. If the name still equals the selected item's
                    // text, IsGivenDataUnique is not called, so a record is not reported as its
                    // own duplicate. For example, if "X" is selected and the name is still "X",
                    // the update goes ahead; if the name becomes "Y", it goes ahead only when
                    // IsGivenDataUnique("Y") is true.
                    if (txtEducationLevelName.Text == lbxAbnetEducaionLevel.SelectedItem.Text || objAbnetTermhert.IsGivenDataUnique(txtEducationLevelName.Text))
                    {
                        if (objAbnetTermhert.UpdateAbnetTemhertDerejawochData(GetAbnetTemehrtDerjawochDataData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            // The list is refilled before the form is cleared. The refill empties
                            // the list items, so the updated record is no longer selected.
                            FillYeAbnetTemhrtDerejawochListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // On failure the form is cleared and the page returns to save mode, so
                            // the user has to pick the item again to retry.
                            ClearComponenets();
                        }
                    }
                    else
                    {
                        RadNotification1.Text ="Duplicate Name is not allowed";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                        ClearComponenets();
                    }
                  
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም፣  የትምህርት ደረጃ ባዶ መሆን አይችልም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }

        }

        protected void btnClear_Click1(object sender, EventArgs e)
        {
            ClearComponenets();
        }

        protected void lbxAbnetEducaionLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            YeabnetTemhrtDerejawochController objDerejawoch = new YeabnetTemhrtDerejawochController();
            // One record is loaded by its numeric id, which is parsed from the selected item's
            // value. The first row is then read, with column 1 as the name and column 2 as the
            // description.
            DataTable dtDerejawoch = objDerejawoch.LoadYeAbnetTemhertDerejawochData(Convert.ToInt32(lbxAbnetEducaionLevel.SelectedValue));

            if (dtDerejawoch.Rows[0].ItemArray[1].ToString()!="")
            {
                txtEducationLevelName.Text = dtDerejawoch.Rows[0].ItemArray[1].ToString();
            }
            else
            {
                txtEducationLevelName.Text = string.Empty;
            }
            if (dtDerejawoch.Rows[0].ItemArray[2].ToString()!="")
            {
                txtEducationLevelDescription.Text = dtDerejawoch.Rows[0].ItemArray[2].ToString();
            }
            else
            {
                txtEducationLevelDescription.Text = string.Empty;
            }
            // This turns on Update and turns off Save until the form is cleared.
            RenderUpdate();

        }
    }
}
