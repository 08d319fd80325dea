/*
 * Edits the house-type lookup list. The list box loads from HouseTypeController; choosing an entry
 * copies its name and description into the inputs and switches from save mode to update mode, and
 * clearing returns to save mode. Save and update send the same dictionary from GetHouseTypeData
 * and refuse an empty name or one IsGivenDataUnique rejects; an update keeps its own unchanged
 * name without that check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENNORIA.RegistrationController;

namespace ZENNORIA.LookUp
{
    public partial class HouseType : Administrator.BasePage
    {
        /// <summary>
        /// Only the first request sets save mode and fills the list; postbacks keep the selection
        /// and text through view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderSave();
                FillHouseTypesListBox();
            }
        }

        #region Render Buttons

        /// <summary>
        /// RenderSave and RenderUpdate each enable exactly one of the two write buttons.
        /// </summary>
        private void RenderSave()
        {
            this.btnSave.Enabled = true;
            this.btnUpdate.Enabled = false;
        }
        private void RenderUpdate()
        {
            this.btnSave.Enabled = false;
            this.btnUpdate.Enabled = true;
        }

        private void RenderNone()
        {
            this.btnSave.Enabled = false;
            this.btnUpdate.Enabled = false;
        }
        #endregion

        #region Fillable List Boxes

        /// <summary>
        /// Reloads all house types, with column 0 as the item value (the id parsed in the selection
        /// handler) and column 1 as the text; clearing first prevents duplicates when called after
        /// a write.
        /// </summary>
        public void FillHouseTypesListBox()
        {
            HouseTypeController hc = new HouseTypeController();

            DataTable dt = hc.LoadHouseTypeData();

            lbxHouseType.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                ListItem l = new ListItem();

                l.Value = dt.Rows[i].ItemArray[0].ToString();
                l.Text = dt.Rows[i].ItemArray[1].ToString();


                lbxHouseType.Items.Add(l);
            }
        }


        #endregion

        #region Clears components
        /// <summary>
        /// Empties both inputs and returns to save mode but keeps the list selection, so the Id
        /// from GetHouseTypeData can still carry the last selected value.
        /// </summary>
        protected void ClearComponenets()
        {
            txtHouseType.Text = string.Empty;
            txtHouseTypeDescription.Text = string.Empty;

            RenderSave();

        }
        #endregion

        /// <summary>
        /// Packs the form into the keys the controller receives; with nothing selected, Id is an
        /// empty string.
        /// </summary>
        private Dictionary<string, string> GetHouseTypeData()
        {
            Dictionary<string, string> hashtable = new Dictionary<string, string>();

            hashtable.Add("House_Type_Name", txtHouseType.Text);

            hashtable.Add("House_Type_Description", txtHouseTypeDescription.Text);

            hashtable.Add("Id", lbxHouseType.SelectedValue);

            return hashtable;
        }

        /// <summary>
        /// The name is the only required field; a blank description is sent as an empty string.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtHouseType.Text != "")
            {
                HouseTypeController c = new HouseTypeController();
                if (c.IsGivenDataUnique(txtHouseType.Text))
                {
                    if (c.SaveHouseTypeData(GetHouseTypeData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillHouseTypesListBox();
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
        /// Checks run in order: a selection, a non-empty name, then uniqueness unless the name
        /// still equals the selected item's text. For example, editing only the description keeps
        /// the name equal to the list text and skips IsGivenDataUnique. A failed update also clears
        /// the inputs.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lbxHouseType.SelectedValue != "")
            {
                if (txtHouseType.Text != "")
                {
                    HouseTypeController c = new HouseTypeController();
                    // A changed name is checked for uniqueness just as for a new entry.
                    if (txtHouseType.Text == lbxHouseType.SelectedItem.Text || c.IsGivenDataUnique(txtHouseType.Text))
                    {
                        if (c.UpdateHouseTypeData(GetHouseTypeData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();

                            FillHouseTypesListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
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

        /// <summary>
        /// Needs a selection with a numeric value and at least one returned row; columns 1 and 2
        /// fill the inputs, and an empty database value leaves a box empty.
        /// </summary>
        protected void lbxHouseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            HouseTypeController c = new HouseTypeController();

            DataTable dt = c.LoadHouseTypeData(Convert.ToInt32(this.lbxHouseType.SelectedValue));

            if (dt.Rows[0].ItemArray[1].ToString() != "")
                txtHouseType.Text = dt.Rows[0].ItemArray[1].ToString();
            else
                txtHouseType.Text = string.Empty;

            if (dt.Rows[0].ItemArray[2].ToString() != "")
                txtHouseTypeDescription.Text = dt.Rows[0].ItemArray[2].ToString();
            else
                txtHouseTypeDescription.Text = string.Empty;

            RenderUpdate();

        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
    }
}
