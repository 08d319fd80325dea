/*
 * A page for keeping the list of family relationships, built the same way as the education-level
 * page but backed by FamilyRelationshipController. The list box shows id and name pairs, and
 * choosing one loads its name and description into the form and switches it to update mode. Save
 * and Update check the name, pass one dictionary built from the form and the list selection to the
 * controller, and then reload the list. Clearing the form always returns it to save mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.RegistrationController;
using ZENNORIA.Administrator;

namespace ZENNORIA.LookUp
{

    public partial class FamiliyResponsibility : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is filled only on the first request. Refilling it on a postback would empty
            // its items, and the selection handler and Update depend on the selected value.
            if (!IsPostBack)
            {
                RenderSave();
                FillFamiliyRelationshipListBox();
            }
        }

        
        /// <summary>
        /// Save is on and Update is off. Update is turned on only by choosing a list item.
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
        /// Items are rebuilt from scratch, with column 0 as the value (the id) and column 1 as the
        /// text. Clearing first stops a reload after save or update from listing entries twice.
        /// </summary>
        public void FillFamiliyRelationshipListBox()
        {
            FamilyRelationshipController objFamilyRelation = new FamilyRelationshipController();
            DataTable dtFamily = objFamilyRelation.LoadFamilyRelationshipData();

            lbxBetesebHalafinetoch.Items.Clear();
            for (int i = 0; i < dtFamily.Rows.Count; i++)
            {
                System.Web.UI.WebControls.ListItem familyItem = new System.Web.UI.WebControls.ListItem();
                familyItem.Value = dtFamily.Rows[i].ItemArray[0].ToString();
                familyItem.Text = dtFamily.Rows[i].ItemArray[1].ToString();
                lbxBetesebHalafinetoch.Items.Add(familyItem);
            }
        }
        /// <summary>
        /// The list selection is left alone, so the previously chosen id can still be read from
        /// SelectedValue.
        /// </summary>
        protected void ClearComponenets()
        {
            txtGingnunetSim.Text = string.Empty;
            txtBetesebHalafinetDescription.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// The keys are the ones the controller's save and update methods receive. "Id" is empty
        /// when no list item is selected, which is the normal case for Save.
        /// </summary>
        private Dictionary<string, string>GetFamilyRelationshipData()
        {
            Dictionary<string, string> _RelationShip = new Dictionary<string, string>();
            _RelationShip.Add("Family_Relation_Ship_Name",txtGingnunetSim.Text);
            _RelationShip.Add("Family_Relation_Ship_Description",txtBetesebHalafinetDescription.Text);
            _RelationShip.Add("Id", lbxBetesebHalafinetoch.SelectedValue);
            return _RelationShip;
        }

       
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // A name is required, and the check is for the exact empty string only.
            if (txtGingnunetSim.Text!="")
            {
                FamilyRelationshipController objFamily = new FamilyRelationshipController();
                // Uniqueness is judged on the name text alone.
                if (objFamily.IsGivenDataUnique(txtGingnunetSim.Text))
                {
                    if (objFamily.SaveRelationship(GetFamilyRelationshipData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        // Reloading after the clear shows the new entry, and it also removes any
                        // selection from the list.
                        FillFamiliyRelationshipListBox();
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
                    RadNotification1.Text = "ይህ ስም/መለያ ኮድ አስቀደሞ ስለተሰጠ መመዝገብ አይቻልም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም! ስም ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Uniqueness is checked on the name text alone, and only when the selected record's name
        /// is changed. On a failed update the
        /// form is cleared, but on a duplicate name it is kept.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Update needs a selected item, because its value becomes the "Id" of the record that
            // is changed.
            if (lbxBetesebHalafinetoch.SelectedValue != "")
            {
                if (txtGingnunetSim.Text !="")
                {
                    FamilyRelationshipController objFamily = new FamilyRelationshipController();
                    // The short-circuit skips the uniqueness query when the name still equals the
                    // selected item's text. Without it, a record whose name was left unchanged
                    // would fail as its own duplicate. For example, changing "A" to "B" updates
                    // only if IsGivenDataUnique("B") returns true.
                    if (txtGingnunetSim.Text == lbxBetesebHalafinetoch.SelectedItem.Text || objFamily.IsGivenDataUnique(txtGingnunetSim.Text))
                    {
                        if (objFamily.UpdateFamilyRelationshipData(GetFamilyRelationshipData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            // Refilling the list empties it first, so after a successful update
                            // nothing is selected.
                            FillFamiliyRelationshipListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // A failed update resets the form to save mode, so the item must be
                            // picked again to retry.
                            ClearComponenets();
                        }
                    }
                    else
                    {
                        RadNotification1.Text = "ይህ ስም/መለያ ኮድ አስቀደሞ ስለተሰጠ መመዝገብ አይቻልም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
 
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም፣  ስም ባዶ መሆን አይችልም";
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

        protected void lbxBetesebHalafinetoch_SelectedIndexChanged(object sender, EventArgs e)
        {
            FamilyRelationshipController objFamily = new FamilyRelationshipController();
            // The record is fetched by the selected value parsed as an int, and the first row's
            // columns 1 and 2 fill the name and description.
            DataTable dtFamily = objFamily.LoadFamilyRelationshipData(Convert.ToInt32(lbxBetesebHalafinetoch.SelectedValue));

            if (dtFamily.Rows[0].ItemArray[1].ToString()!="")
            {
                txtGingnunetSim.Text = dtFamily.Rows[0].ItemArray[1].ToString();
            }
            else
            {
                txtGingnunetSim.Text = string.Empty;
            }
            if (dtFamily.Rows[0].ItemArray[2].ToString()!="")
            {
                txtBetesebHalafinetDescription.Text = dtFamily.Rows[0].ItemArray[2].ToString();
            }
            else
            {
                txtBetesebHalafinetDescription.Text = string.Empty;
            }
            // Only after the form is filled are the buttons switched to update mode.
            RenderUpdate();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
    }
}
