/*
 * Code-behind for a page that records asset purchase requests through
 * AssetPurchaseRequestController and shows the existing requests in a list box. First load fills
 * the asset type combo box, sets the requested date to today's date converted by DateConverter,
 * fills the request list and puts the user's full name from session into the store keeper box.
 * Selecting a request loads its row into the form and switches to update mode. Save and Update
 * require an asset type and a quantity, send the dictionary built by AssetData and report the
 * result through RadNotification1. That dictionary resolves the store keeper name back to an id
 * and takes the user id from session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class AssetPurchaseRequest : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadQuseTypeNames();
                txtRequestedDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));
                RenderSave();
                FillAssetRquestListBox();
                txtRequestedDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));
                // Session must hold UserFullName, since calling ToString on a missing entry
                // throws. ClearComponenets does not empty this box, so the name stays for later
                // saves.
                txtStoreKeeperName.Text = Session["UserFullName"].ToString();
            }
        }
        public void LoadQuseTypeNames()
        {
            QuseTypeNameController my_QuseTypeNameController = new QuseTypeNameController();
            System.Data.DataTable my_QuseType = my_QuseTypeNameController.LoadQuseTypeNameData();
            cbxAssetType.Items.Clear();
            for (int i = 0; i < my_QuseType.Rows.Count; i++)
            {
                Telerik.Web.UI.RadComboBoxItem my_RadComboBoxItem = new Telerik.Web.UI.RadComboBoxItem();
                // Rows whose column 0 is the text "1" are left out. With rows (1, A) and (2, B),
                // only B is added, with value "2"; column 0 becomes the value and column 1 the
                // text.
                if (my_QuseType.Rows[i].ItemArray[0].ToString() != "1")
                {
                    my_RadComboBoxItem.Value = my_QuseType.Rows[i].ItemArray[0].ToString();
                    my_RadComboBoxItem.Text = my_QuseType.Rows[i].ItemArray[1].ToString();
                    cbxAssetType.Items.Add(my_RadComboBoxItem);
                }
            }
        }
        /// <summary>
        /// The input goes through DateTime so that any text Convert.ToDateTime accepts is rewritten
        /// as MM/dd/yyyy before ConvertToEthiopian2 receives it. Null or empty input returns an
        /// empty string. Input that fails to parse or convert returns null instead of throwing.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter my_DateConverter = new DateConverter();
                    string tmpdate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    string dd = my_DateConverter.ConvertToEthiopian2(tmpdate);
                    return dd;
                }
                return "";
            }
            catch (Exception w)
            {
                w = null;
                return null;
            }
        }
        protected void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        protected void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }
        protected void RenderNone()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = false;
        }
        /// <summary>
        /// Column 0, the request id, becomes each item's value and column 1 its text. The id is
        /// later parsed with Convert.ToInt32 when an item is selected.
        /// </summary>
        private void FillAssetRquestListBox()
        {
            AssetPurchaseRequestController my_AssetPurchaseRequestController = new AssetPurchaseRequestController();
            System.Data.DataTable my_AssetPurchaseRequest = my_AssetPurchaseRequestController.LoadAssetPurchaseRequestInformation();
            lbxRequestedAssetInformation.Items.Clear();
            for (int i = 0; i < my_AssetPurchaseRequest.Rows.Count; i++)
            {
                System.Web.UI.WebControls.ListItem my_ListItem = new System.Web.UI.WebControls.ListItem();
                my_ListItem.Value = my_AssetPurchaseRequest.Rows[i].ItemArray[0].ToString();
                my_ListItem.Text = my_AssetPurchaseRequest.Rows[i].ItemArray[1].ToString();
                lbxRequestedAssetInformation.Items.Add(my_ListItem);

            }
        }
        /// <summary>
        /// The requested date is emptied too rather than reset to today, so after a save or Clear
        /// the date must be entered again. The store keeper box and the list selection are left
        /// unchanged.
        /// </summary>
        private void ClearComponenets()
        {
            cbxAssetType.ClearSelection();
            txtQuantity.Text  = string.Empty;
            txtRequestReason.Text = string.Empty;
            txtRequestedDate.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtAssetName.Text = string.Empty;
            RenderSave();
        }
        /// <summary>
        /// The keys must match what the controller's save and update methods read. Store_Keeper is
        /// looked up from the typed full name, and + "" turns the returned value into a string. Id
        /// is the list's SelectedValue, an empty string when no request is selected.
        /// </summary>
        protected Dictionary<string, string> AssetData()
        {
            Dictionary<string, string> my_Asset = new Dictionary<string, string>();
            my_Asset.Add("Asset_Type", cbxAssetType.SelectedValue);
            my_Asset.Add("Asset_Name", txtAssetName.Text);
            my_Asset.Add("Quantity", txtQuantity.Text);
            my_Asset.Add("Reason", txtRequestReason.Text);
            my_Asset.Add("Requested_Date",txtRequestedDate.Text);
            my_Asset.Add("Description", txtDescription.Text);
            my_Asset.Add("UserID", Session["UserID"].ToString());
            AgelgayInformationController my_AgelgayInformationController = new AgelgayInformationController();
            my_Asset.Add("Store_Keeper", my_AgelgayInformationController.GetIdByFullName(txtStoreKeeperName.Text) + "");
            my_Asset.Add("Id", lbxRequestedAssetInformation.SelectedValue);
            return my_Asset;
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            AssetPurchaseRequestController my_AssetPurchaseRequestController = new AssetPurchaseRequestController();
            // Only asset type and quantity are required; name, reason, date and description may be
            // empty. Quantity is passed on as text with no numeric check here.
            if (cbxAssetType.SelectedValue != "" && txtQuantity.Text != "")
            {
                if (my_AssetPurchaseRequestController.SaveAssetPurchaseRequest(AssetData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // ClearComponenets calls RenderSave as well. The list refill afterwards drops
                    // the selection, so the next Save starts without an Id.
                    RenderSave();
                    ClearComponenets();
                    FillAssetRquestListBox();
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
                RadNotification1.Text = "መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            AssetPurchaseRequestController my_AssetPurchaseRequestController = new AssetPurchaseRequestController();
            if (cbxAssetType.SelectedValue != "" && txtQuantity.Text != "")
            {
                if (my_AssetPurchaseRequestController.UpdateAssetPurchaseRequest(AssetData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    FillAssetRquestListBox();
                    ClearComponenets();
                    RenderSave();
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                    // Unlike a failed save, a failed update clears the form and returns to save
                    // mode, so the entered values are lost.
                    ClearComponenets();
                    RenderSave();
                }
            }
            else
            {
                RadNotification1.Text = "መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void lbxRequestedAssetInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            AssetPurchaseRequestController my_AssetPurchaseRequestController = new AssetPurchaseRequestController();
            // Reloads the chosen request by its integer id. Columns map as 1 asset type, 2
            // quantity, 3 reason, 4 requested date, 5 description and 6 asset name, and an empty
            // cell empties its field. If no row comes back, the form and buttons stay as they
            // were.
            System.Data.DataTable my_AssetPurchaseRequest = my_AssetPurchaseRequestController.LoadAssetPurchaseRequestInformation(Convert.ToInt32(lbxRequestedAssetInformation.SelectedValue));
            if(my_AssetPurchaseRequest.Rows.Count >0)
            {
                // Setting SelectedValue picks the combo item whose value equals the stored type
                // id, as built by LoadQuseTypeNames.
                if (my_AssetPurchaseRequest.Rows[0].ItemArray[1].ToString() != "")
                    cbxAssetType.SelectedValue = my_AssetPurchaseRequest.Rows[0].ItemArray[1].ToString();
                else
                    cbxAssetType.ClearSelection();

                if (my_AssetPurchaseRequest.Rows[0].ItemArray[2].ToString() != "")
                    txtQuantity.Text = my_AssetPurchaseRequest.Rows[0].ItemArray[2].ToString();
                else
                    txtQuantity.Text = string.Empty;

                if (my_AssetPurchaseRequest.Rows[0].ItemArray[3].ToString() != "")
                    txtRequestReason.Text = my_AssetPurchaseRequest.Rows[0].ItemArray[3].ToString();
                else
                    txtRequestReason.Text = string.Empty;

                // The stored date is passed through ChangeToEthiopian for display, and that method
                // returns null for a value it cannot convert.
                if (my_AssetPurchaseRequest.Rows[0].ItemArray[4].ToString() != "")
                    txtRequestedDate.Text = ChangeToEthiopian(my_AssetPurchaseRequest.Rows[0].ItemArray[4].ToString());
                else
                    txtRequestedDate.Text = string.Empty;

                if (my_AssetPurchaseRequest.Rows[0].ItemArray[5].ToString() != "")
                    txtDescription.Text = my_AssetPurchaseRequest.Rows[0].ItemArray[5].ToString();
                else
                    txtDescription.Text = string.Empty;
                if (my_AssetPurchaseRequest.Rows[0].ItemArray[6].ToString() != "")
                    txtAssetName.Text = my_AssetPurchaseRequest.Rows[0].ItemArray[6].ToString();
                else
                    txtAssetName.Text = string.Empty;
               
                RenderUpdate();
            }
        }

        /// <summary>
        /// Leaves this page for the asset names lookup. Response.Redirect ends the current
        /// response, so input on the form that has not been saved is not kept.
        /// </summary>
        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Administrations/CommonAssetNames.aspx");
        }

    }
}
