/*
 * Lets the boss review pending asset purchase requests and confirm or reject each one. On first
 * load the page hides the detail form and fills the list box with pending requests from
 * AssetPurchaseRequestController. It also prefills the confirmation date and the user's full name
 * from session. Picking a list entry loads that request's details by id and reveals the form. The
 * confirm button checks the radio choice and comment, sends a dictionary of form values to the
 * controller, and on success reloads the list and hides the form again; displayed dates go through
 * DateConverter into the Ethiopian calendar.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using ZENNORIA.RegistrationControllers.AssetControllers;

using ZENNORIA.Supporting_Tools;
namespace ZENNORIA.Confirmations
{
    public partial class BossAssetPurchasingRequestConfirmation : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
             // Runs only on the first request, so postbacks from the list box and buttons keep the
             // list contents and the user's edits from view state.
             if (!IsPostBack)
            {
                // Hides the form until a request is picked, because no request is loaded yet.
                RenderBossUnconfirmedComponentsNon();
                FillBossUnConfirmedListBox();
                this.txtBossConfirmationDate.Text= ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                this.txtBossName.Text= Session["UserFullName"].ToString();
                this.txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
             }
        }
        
        /// <summary>
        /// Hides every detail field plus the radio list and both buttons, so nothing can be
        /// confirmed without a loaded request. It is called on first load and after a successful
        /// confirmation.
        /// </summary>
        private void RenderBossUnconfirmedComponentsNon()
        {
            this.lblBossName.Visible = false;
            this.txtBossName.Visible = false;
            this.lblAssetName.Visible = false;
            this.txtAssetName.Visible = false;
            this.txtAssetType.Visible = false;
            this.lblAssetType.Visible = false;
            this.txtAssetName.Visible = false;
            this.lblAssetName.Visible = false;
            this.txtQuantity.Visible = false;
            this.lblQuantity.Visible = false;
            this.lblReason.Visible = false;
            this.txtREason.Visible = false;
            this.lblREquestedDate.Visible = false;
            this.txtRequestedDate.Visible = false;
            
                    this.image4.Visible = false;
                    this.lblStoreKeeperComment.Visible = false;
                    this.txtStoreKeeperComment.Visible = false;
                    this.lblBossComment.Visible = false;
                    this.txtBossComment.Visible = false;
                    this.lblBossConfirmationDate.Visible = false;
                    this.txtBossConfirmationDate.Visible = false;
                    this.lblStoreKeeperName.Visible = false;
                    this.txtStoreKeeperName.Visible = false;
                    this.lblBossName.Visible = false;
                    this.txtBossName.Visible = false;
                    this.btnConfirm.Visible = false;
                    this.btnClear.Visible = false;
                    this.rbxConfirmationType.Visible = false;
        }
        /// <summary>
        /// Reverses RenderBossUnconfirmedComponentsNon control for control. The selection handler
        /// calls it only after the text boxes have been filled.
        /// </summary>
        private void RenderBossUnconfirmedComponents()
        {
            this.lblBossName.Visible = true;
            this.txtBossName.Visible = true;
            this.lblAssetName.Visible = true;
            this.txtAssetName.Visible = true;
            this.txtAssetType.Visible = true;
            this.lblAssetType.Visible = true;
            this.txtAssetName.Visible = true;
            this.lblAssetName.Visible = true;
            this.txtQuantity.Visible = true;
            this.lblQuantity.Visible = true;
            this.lblReason.Visible = true;
            this.txtREason.Visible = true;
            this.lblREquestedDate.Visible = true;
            this.txtRequestedDate.Visible = true;


            this.image4.Visible = true;
            this.lblStoreKeeperComment.Visible = true;
            this.txtStoreKeeperComment.Visible = true;
            this.lblBossComment.Visible = true;
            this.txtBossComment.Visible = true;
            this.lblBossConfirmationDate.Visible = true;
            this.txtBossConfirmationDate.Visible = true;
            this.lblStoreKeeperName.Visible = true;
            this.txtStoreKeeperName.Visible = true;
            this.lblBossName.Visible = true;
            this.txtBossName.Visible = true;
            this.btnConfirm.Visible = true;
            this.btnClear.Visible = true;
            this.rbxConfirmationType.Visible = true;
        }
        /// <summary>
        /// Rebuilds the list box from the controller's table of pending requests and sets a green
        /// or red notification depending on whether any rows came back.
        /// </summary>
        private void FillBossUnConfirmedListBox()
        {
            AssetPurchaseRequestController purchaseRequestOb = new AssetPurchaseRequestController();
            DataTable unconfrimedItems = purchaseRequestOb.LoadBossUnconfirmedPuchaseRequestList();
            // Clearing first matters because this also runs after each successful confirmation;
            // without it the reloaded rows would be appended to the old ones.
            this.lbxBossUnconfirmedAssetPurchaseRequestList.Items.Clear();
            if (unconfrimedItems.Rows.Count > 0)
            {
                for (int i = 0; i < unconfrimedItems.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    // Column 0 becomes the item value, which the selection handler later parses
                    // with Convert.ToInt32 as the request id; column 1 is the visible text.
                    item.Value = unconfrimedItems.Rows[i].ItemArray[0].ToString();
                    item.Text = unconfrimedItems.Rows[i].ItemArray[1].ToString();
                    this.lbxBossUnconfirmedAssetPurchaseRequestList.Items.Add(item);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = Color.Green;
                this.lblNotification.Visible = true;
            }
            else
            {

                lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblNotification.ForeColor = Color.Red;
                this.lblNotification.Visible = true;
                // With no pending rows the comment and date boxes are disabled. Nothing in this
                // class enables them again.
                this.txtBossComment.Enabled = false;
                this.txtBossConfirmationDate.Enabled = false;
            }

        }
        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise the text is parsed with
        /// Convert.ToDateTime, so it must be readable in the current culture. The time part is
        /// dropped and the date is rewritten as MM/dd/yyyy before DateConverter.ConvertToEthiopian2
        /// produces the returned text.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            string myDate = "";
            if (date != null && !date.Equals(""))
            {
                DateConverter myEthiopicDate = new DateConverter();
                myDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date).Date);
                myDate = myEthiopicDate.ConvertToEthiopian2(myDate);
            }
            return myDate;

    
        }
        /// <summary>
        /// Builds the payload for SendBossPuchaseRequestConfirmationData. The UserID and Id keys
        /// are added only when non-empty, so they can be absent. Boss_Comment, Confirmation_Type
        /// and Confirmation_Date are always present and hold null when their control is empty.
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Calls ToString on the session value before the emptiness test, so a missing UserID
            // entry throws here rather than being skipped.
            if (!string.IsNullOrEmpty(Session["UserID"].ToString()))
            {
                data.Add("UserID", Session["UserID"].ToString());
            }
            // After the list is refreshed there is no selection, so Id is left out of the
            // dictionary.
            if (!string.IsNullOrEmpty(this.lbxBossUnconfirmedAssetPurchaseRequestList.SelectedValue))
            {
                data.Add("Id", this.lbxBossUnconfirmedAssetPurchaseRequestList.SelectedValue);
            }
            if (!string.IsNullOrEmpty(txtBossComment.Text))
            {
                data.Add("Boss_Comment", txtBossComment.Text);
            }
            else data.Add("Boss_Comment", null);
            if (!string.IsNullOrEmpty(rbxConfirmationType.SelectedValue))
            {
                data.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            }
            else data.Add("Confirmation_Type", null);
            if (!string.IsNullOrEmpty(txtBossConfirmationDate.Text))
            {
                data.Add("Confirmation_Date", this.txtBossConfirmationDate.Text);
            }
            else data.Add("Confirmation_Date", null);

            return data;
                    
        }
        
        /// <summary>
        /// Clears only the comment, and resets the confirmation date to today; the request
        /// details stay.
        /// </summary>
        private void ClearComponents()
        {
            this.txtBossComment.Text = string.Empty ;
            this.txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            this.btnConfirm.Visible = true;
            this.btnClear.Visible = true;
        }
        /// <summary>
        /// Checks run in a fixed order: a radio choice is required first, then a comment unless the
        /// choice is 1, and only then is the controller called.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            if (this.rbxConfirmationType.SelectedValue!="")
            {
                // The comment is optional only for value 1. For example, value 1 with an empty
                // comment is sent, while any other value with an empty comment gets the third
                // notification. SelectedValue must parse as an integer, or Convert.ToInt32 throws.
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 || this.txtBossComment.Text != "")
                {
                    AssetPurchaseRequestController ob = new AssetPurchaseRequestController();
                    // BossConfirmationData is built at this moment, so it reflects the current
                    // comment, radio choice and date text.
                    if (ob.SendBossPuchaseRequestConfirmationData(BossConfirmationData()))
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        this.RadNotification1.ContentIcon = "Ok";
                        this.RadNotification1.Show();
                        // Reloading clears the list box and so drops the selection. Hiding the
                        // form afterwards stops a second confirm from going out without a freshly
                        // loaded request.
                        FillBossUnConfirmedListBox();
                        RenderBossUnconfirmedComponentsNon();
                        txtBossComment.Text = string.Empty;
                        rbxConfirmationType.ClearSelection();
                    }
                    else
                    {
                        // On a failed send nothing is reset, so the boss can retry with the same
                        // inputs.
                        RadNotification1.Text = "ይቅርታ አልተላከም";

                        this.RadNotification1.ContentIcon = "Deny";
                        this.RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = " እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ";

                    this.RadNotification1.ContentIcon = "Deny";
                    this.RadNotification1.Show();
                }

            }
            else
            {
                RadNotification1.Text = "እባክዎትን የፈቃድ ማረጋገጫወን ይምረጡ";

                this.RadNotification1.ContentIcon = "Deny";
                this.RadNotification1.Show();
        
            }


        }

        /// <summary>
        /// Loads the chosen request by its integer id and copies the first row's columns into the
        /// read-only fields. If no row comes back, the fields and visibility stay as they were.
        /// </summary>
        protected void lbxBossUnconfirmedAssetPurchaseRequestList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxBossUnconfirmedAssetPurchaseRequestList.SelectedValue!="")
            {
                AssetPurchaseRequestController purchaseRequestOb = new AssetPurchaseRequestController();
                DataTable detail = purchaseRequestOb.LoadAssetPurchaseRequestInformation(Convert.ToInt32(this.lbxBossUnconfirmedAssetPurchaseRequestList.SelectedValue));
                if (detail.Rows.Count > 0)
                {
                    // Column map used below: 7 is asset type, 6 asset name, 2 quantity, 3 reason,
                    // 4 requested date and 5 storekeeper comment. DBNull turns into an empty
                    // string through ToString, so each else branch blanks the box.
                    if (detail.Rows[0].ItemArray[7].ToString()!="")
                        this.txtAssetType.Text = detail.Rows[0].ItemArray[7].ToString();
                    else
                    this.txtAssetType.Text = string.Empty;
                    if (detail.Rows[0].ItemArray[6].ToString()!="")
                        this.txtAssetName.Text = detail.Rows[0].ItemArray[6].ToString();
                    else
                        this.txtAssetName.Text = string.Empty;
                    if (detail.Rows[0].ItemArray[2].ToString()!="")
                    this.txtQuantity.Text = detail.Rows[0].ItemArray[2].ToString();
                    else
                    this.txtQuantity.Text = string.Empty;
                    if (detail.Rows[0].ItemArray[3].ToString()!="")
                        this.txtREason.Text = detail.Rows[0].ItemArray[3].ToString();
                    else
                        this.txtREason.Text = string.Empty;
                    // The requested date is passed through ChangeToEthiopian, so it has to be text
                    // that Convert.ToDateTime can parse.
                    if (detail.Rows[0].ItemArray[4].ToString() != "")
                        this.txtRequestedDate.Text = ChangeToEthiopian(detail.Rows[0].ItemArray[4].ToString());
                    else
                        this.txtRequestedDate.Text = string.Empty;
                    if (detail.Rows[0].ItemArray[5].ToString()!="")
                        this.txtStoreKeeperComment.Text = detail.Rows[0].ItemArray[5].ToString();
                    else
                        this.txtStoreKeeperComment.Text = string.Empty;
                    // The form is revealed only after every field is filled, so it never shows
                    // values from a previous request.
                    RenderBossUnconfirmedComponents(); 
                }

               
            }
            
            
        }

        /// <summary>
        /// Delegates to ClearComponents, which leaves the radio choice and the loaded request
        /// details in place.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
    }
}
