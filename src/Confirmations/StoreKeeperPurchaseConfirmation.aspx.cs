/*
 * Gives a storekeeper two lists of asset purchase requests: Panel2 holds requests the boss has
 * already decided, which the storekeeper can confirm or cancel, and Panel3 holds requests still
 * waiting for the boss, shown read-only. The first request fills both lists from
 * AssetPurchaseRequestController, sets the storekeeper name and date, and hides both panels and
 * all detail controls; two buttons then switch which panel is visible. Selecting a Panel2 entry
 * loads its row and turns the boss decision flag into text, and BossAllowed reads that text back
 * to choose between the confirm and cancel buttons.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationControllers.AssetControllers;
using System.Data;
using System.Text.RegularExpressions;


namespace ZENNORIA.Confirmations
{
    public class StoreKeeperPurchaseRequestConfirmation : Administrator.BasePage
    {
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel5;
        protected Panel Panel1;
        protected Button btnConfmedTransactions;
        protected Button btnWaitingTransactions;
        protected Panel Panel2;
        protected Label lblUnconfirmedNotification;
        protected ListBox lbxSKeepersUnconfirmedInformation;
        protected Label lblAssetType;
        protected TextBox txtAssetType;
        protected Label lblAssetName;
        protected TextBox txtAssetName;
        protected Label lblQuantity;
        protected TextBox txtQuantity;
        protected Label lblReason;
        protected TextBox txtREason;
        protected Label lblREquestedDate;
        protected TextBox txtRequestedDate;
        protected Label lblStoreKeeperComment;
        protected TextBox txtStoreKeeperComment;
        protected Label lblBossName;
        protected TextBox txtBossName;
        protected Label lblBossComment;
        protected TextBox txtBossComment;
        protected Label lblBossConfirmationDate;
        protected TextBox txtBossConfirmationDate;
        protected Label lblBossDecition;
        protected TextBox txtBossDecition;
        protected Label lblSKConfirmationNAme;
        protected TextBox txtSKConfirmationNAme;
        protected Label lblStoreKeeperConfirmationDate;
        protected TextBox txtStoreKeeperConfirmationDate;
        /// <summary>
        /// Shared by both detail sections: the show and hide methods for Panel2 and Panel3 details
        /// all set its visibility, so the last one called wins.
        /// </summary>
        protected Image image4;
        protected Button btnUnconfirnedClear;
        protected Button btnUnconfirnedConfirm;
        protected Button btnCancelRequest;
        protected Button btnGenerateConfirmationLetter;
        protected Panel Panel3;
        protected Label lblWaitingList;
        protected ListBox lbxWaitingList;
        protected Label lblAssetTypeW;
        protected TextBox txtAssetTypeW;
        protected Label lblAssetNameW;
        protected TextBox txtAssetNameW;
        protected Label lblQuantityW;
        protected TextBox txtQuantityW;
        protected Label lblReasonW;
        protected TextBox txtReasonW;
        protected Label lblRequestedDateW;
        protected TextBox txtRequestedDateW;
        protected Label lblStoreKeeperCommentW;
        protected TextBox txtStoreKeeperCommentW;
        protected Button btnBack;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // First request only; postbacks keep list contents and field values, and the waiting
            // list is never refilled after this point.
            if (!IsPostBack)
            {
                RenderBossConfirmedComponentsNon();
                RenderBossUnConfirmedComponentsNon();
                // UTC date converted the same way as stored dates; near midnight it can differ
                // from the local day. This text is the date sent with both confirm and cancel.
                txtStoreKeeperConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                FillBossConfirmedListBox();
                FillBossUnConfirmedListBox();
                // Both panels start hidden, so nothing is listed until one of the two panel
                // buttons is clicked.
                RenderPanelNon();

                // The full name comes from session state; a missing entry makes ToString throw.
                txtSKConfirmationNAme.Text = Session["USerFullName"].ToString();

            }
        }

        /// <summary>
        /// Panel switching only changes visibility; neither list is reloaded, and Panel2 and Panel3
        /// are never shown together.
        /// </summary>
        private void RenderPanel2()
        {
            Panel2.Visible = true;
            Panel3.Visible = false;
            
        }
        private void RenderPanelNon()
        {
            Panel2.Visible = false;
            Panel3.Visible = false;
            
        }
        private void RenderPanel3()
        {
            Panel2.Visible = false;
            Panel3.Visible = true;
        }
       
        
        
        /// <summary>
        /// Hides the Panel2 detail controls with image4 and the confirm and clear buttons;
        /// btnCancelRequest, btnGenerateConfirmationLetter and the storekeeper name box are left to
        /// the callers.
        /// </summary>
        private void RenderBossConfirmedComponentsNon()
        {
            txtAssetType.Visible = false;
            lblAssetType.Visible = false;
            txtAssetName.Visible = false;
            lblAssetName.Visible = false;
            txtQuantity.Visible = false;
            lblQuantity.Visible = false;
            
            lblReason.Visible = false;
            txtREason.Visible = false;
            
            lblREquestedDate.Visible = false;
            txtRequestedDate.Visible = false;
            image4.Visible = false;

            lblStoreKeeperComment.Visible = false;
            txtStoreKeeperComment.Visible = false;

            lblBossComment.Visible = false;
            txtBossComment.Visible = false;

            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;

            lblBossDecition.Visible = false;
            txtBossDecition.Visible = false;

            lblBossName.Visible = false;
            txtBossName.Visible = false;

            lblStoreKeeperConfirmationDate.Visible = false;
            txtStoreKeeperConfirmationDate.Visible = false;

            btnUnconfirnedConfirm.Visible = false;
            btnUnconfirnedClear.Visible = false;


        }
        /// <summary>
        /// Shows the same set again; the confirm button's Enabled state and the cancel button are
        /// set separately by RenderCanceRequest.
        /// </summary>
        private void RenderBossConfirmedComponents()
        {
            txtAssetType.Visible = true;
            lblAssetType.Visible = true;
            txtAssetName.Visible = true;
            lblAssetName.Visible = true;
            txtQuantity.Visible = true;
            lblQuantity.Visible = true;

            lblReason.Visible = true;
            txtREason.Visible = true;

            lblREquestedDate.Visible = true;
            txtRequestedDate.Visible = true;
            image4.Visible = true;

            lblStoreKeeperComment.Visible = true;
            txtStoreKeeperComment.Visible = true;

            lblBossComment.Visible = true;
            txtBossComment.Visible = true;

            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;

            lblBossDecition.Visible = true;
            txtBossDecition.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;

            lblStoreKeeperConfirmationDate.Visible = true;
            txtStoreKeeperConfirmationDate.Visible = true;

            btnUnconfirnedConfirm.Visible = true;
            btnUnconfirnedClear.Visible = true;
            
        }

        /// <summary>
        /// Panel3 counterpart, which also hides btnBack and the shared image4.
        /// </summary>
        private void RenderBossUnConfirmedComponentsNon()
        {
            txtAssetTypeW.Visible = false;
            lblAssetTypeW.Visible = false;
            txtAssetNameW.Visible = false;
            lblAssetNameW.Visible = false;
            txtQuantityW.Visible = false;
            lblQuantityW.Visible = false;

            lblReasonW.Visible = false;
            txtReasonW.Visible = false;

            lblRequestedDateW.Visible = false;
            txtRequestedDateW.Visible = false;
            image4.Visible = false;

            lblStoreKeeperCommentW.Visible = false;
            txtStoreKeeperCommentW.Visible = false;

            btnBack.Visible = false;


        }
        private void RenderBossUnConfirmedComponents()
        {
            txtAssetTypeW.Visible = true;
            lblAssetTypeW.Visible = true;
            txtAssetNameW.Visible = true;
            lblAssetNameW.Visible = true;
            txtQuantityW.Visible = true;
            lblQuantityW.Visible = true;

            lblReasonW.Visible = true;
            txtReasonW.Visible = true;

            lblRequestedDateW.Visible = true;
            txtRequestedDateW.Visible = true;
            image4.Visible = true;

            lblStoreKeeperCommentW.Visible = true;
            txtStoreKeeperCommentW.Visible = true;

            btnBack.Visible = true;


        }
        /// <summary>
        /// Same conversion as on the boss confirmation page: "" for null or empty, otherwise
        /// Convert.ToDateTime in the current culture (FormatException on bad text), rewritten
        /// month/day/year and passed to DateConverter.ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string dt = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            string converted = dc.ConvertToEthiopian2(dt);
            return converted;
        }
       
        /// <summary>
        /// Fills the Panel2 list with column 0 as the request id and column 1 as the text, clearing
        /// it first so refills after confirm or cancel don't duplicate entries. The label becomes a
        /// green prompt when rows exist and a red notice when the table is empty.
        /// </summary>
        private void FillBossConfirmedListBox()
        {
            AssetPurchaseRequestController req = new AssetPurchaseRequestController();
            DataTable dt = req.LoadBossConfirmedAssetPuchaseRequestList();
            lbxSKeepersUnconfirmedInformation.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                ListItem li;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxSKeepersUnconfirmedInformation.Items.Add(li);
                }
                lblUnconfirmedNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblUnconfirmedNotification.ForeColor = System.Drawing.Color.Green;
                lblUnconfirmedNotification.Visible = true;
            }
            else
            {
                lblUnconfirmedNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblUnconfirmedNotification.ForeColor = System.Drawing.Color.Red;
                lblUnconfirmedNotification.Visible = true;
            }
        }
        /// <summary>
        /// Same pattern for the Panel3 waiting list using the parameterless
        /// LoadBossUnconfirmedPuchaseRequestList; the overload taking an id supplies the detail row
        /// in lbxWaitingList_SelectedIndexChanged.
        /// </summary>
        private void FillBossUnConfirmedListBox()
        {
            AssetPurchaseRequestController req = new AssetPurchaseRequestController();
            DataTable dt = req.LoadBossUnconfirmedPuchaseRequestList();
            lbxWaitingList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                ListItem li;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxWaitingList.Items.Add(li);
                }
                lblWaitingList.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblWaitingList.ForeColor = System.Drawing.Color.Green;
                lblWaitingList.Visible = true;
            }
            else
            {
                lblWaitingList.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblWaitingList.ForeColor = System.Drawing.Color.Red;
                lblWaitingList.Visible = true;
            }
        }
        /// <summary>
        /// Compares the decision text with the approved literal after stripping all whitespace from
        /// both, ordinal and ignoring case. Since the text box is filled only by the Panel2
        /// selection handler, this is true exactly when that row's column 8 was "1"; a value of "
        /// 1" gets the refusal text there and so returns false here.
        /// </summary>
        private bool BossAllowed()
        {
            if (string.Equals(Regex.Replace(txtBossDecition.Text, @"\s", ""),
                                   Regex.Replace("ተፈቅዷል", @"\s", ""), StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// A denied request shows the cancel button and disables confirm; an approved one hides
        /// cancel and re-enables confirm, so moving between entries resets both ways. Must run
        /// after txtBossDecition has been filled.
        /// </summary>
        private void RenderCanceRequest()
        {
            if (!BossAllowed())
            {
                btnCancelRequest.Visible = true;
                btnUnconfirnedConfirm.Enabled = false;
                btnUnconfirnedClear.Visible = false;
            }
            else
            {
                btnCancelRequest.Visible = false;
                btnUnconfirnedConfirm.Enabled = true;
                btnUnconfirnedClear.Visible = true;
            }
        }
        /// <summary>
        /// Hides both panels only; filled detail fields and selections remain for when a panel is
        /// shown again.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            RenderPanelNon();
        }
        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderPanel2();
        }
        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        /// <summary>
        /// Records the storekeeper's confirmation of the selected Panel2 request, passing
        /// Session["UserID"], the storekeeper date text and the selected id. Confirm is only
        /// visible after a selection loaded details, but an empty SelectedValue would still make
        /// Convert.ToInt32 throw.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            AssetPurchaseRequestController req = new AssetPurchaseRequestController();
            if (req.AssurePurchaseRequest(Session["UserID"].ToString(), txtStoreKeeperConfirmationDate.Text, Convert.ToInt32(lbxSKeepersUnconfirmedInformation.SelectedValue)))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                // On success the list is refilled, the details hidden and the letter button
                // revealed; btnUnconfirnedClear_Click is the only place that hides it again.
                FillBossConfirmedListBox();
                RenderBossConfirmedComponentsNon();
                btnGenerateConfirmationLetter.Visible = true;
            }
            else
            {
                // On failure the fields and selection stay so the step can be retried.
                RadNotification1.Text = "ይቅርታ ኂደቱ አልተረጋገጠም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Cancels the selected request with the same arguments as confirm. Only a true result
        /// changes the page: the list is refilled, the details hidden and the cancel button hidden
        /// until another denied entry is selected; a false result shows no message.
        /// </summary>
        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {
            AssetPurchaseRequestController req = new AssetPurchaseRequestController();
            if (req.CancelPurchaseRequest(Session["UserID"].ToString(), txtStoreKeeperConfirmationDate.Text, Convert.ToInt32(lbxSKeepersUnconfirmedInformation.SelectedValue)))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ ተቋርጧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillBossConfirmedListBox();
                RenderBossConfirmedComponentsNon();
                btnCancelRequest.Visible = false;
            }
        }

        /// <summary>
        /// Loads the selected Panel2 request by id and maps its row: column 7 type, 6 name, 2
        /// quantity, 3 reason, 4 request date, 5 storekeeper comment, 8 decision flag, 9 boss
        /// comment, 10 boss date. Both date columns pass through ChangeToEthiopian; other empty
        /// columns just clear their box. When no row comes back nothing on screen changes.
        /// </summary>
        protected void lbxSKeepersUnconfirmedInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            AssetPurchaseRequestController req = new AssetPurchaseRequestController();
            DataTable dt = req.LoaBossConfirmedPurchasRequestList(Convert.ToInt32(lbxSKeepersUnconfirmedInformation.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0].ItemArray[7].ToString() != "")
                    txtAssetType.Text = dt.Rows[0].ItemArray[7].ToString();
                else
                    txtAssetType.Text = string.Empty;
                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtAssetName.Text = dt.Rows[0].ItemArray[6].ToString();
                else
                    txtAssetName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    txtQuantity.Text = dt.Rows[0].ItemArray[2].ToString();
                else
                    txtQuantity.Text = string.Empty;
                

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtREason.Text = dt.Rows[0].ItemArray[3].ToString();
                else
                    txtREason.Text = string.Empty;
                

                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtRequestedDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                else
                    txtRequestedDate.Text = string.Empty;
                

                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtStoreKeeperComment.Text = dt.Rows[0].ItemArray[5].ToString();
                else
                    txtStoreKeeperComment.Text = string.Empty;
                
                // Only the exact string "1" counts as approved; an empty value (a DBNull gives "")
                // or anything else yields the refusal text, which BossAllowed reads back as false.
                if (dt.Rows[0].ItemArray[8].ToString() == "1")
                {
                    txtBossDecition.Text = "ተፈቅዷል";
                }
                else
                {
                    txtBossDecition.Text = "አልተፈቀደም";
                }

                if (dt.Rows[0].ItemArray[9].ToString() != "")
                    txtBossComment.Text = dt.Rows[0].ItemArray[9].ToString();
                else
                    txtBossComment.Text = string.Empty;
                

                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    txtBossConfirmationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else
                    txtBossConfirmationDate.Text = string.Empty;


                // RenderCanceRequest needs the decision text set above;
                // RenderBossConfirmedComponents then reveals the details without touching Enabled,
                // so a denied request keeps confirm disabled.
                RenderCanceRequest();
                RenderBossConfirmedComponents();
            }
        }

        protected void lbxWaitingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when no entry is selected, so Convert.ToInt32 never receives an empty
            // string here.
            if (lbxWaitingList.SelectedValue != "")
            {
                AssetPurchaseRequestController req = new AssetPurchaseRequestController();
                DataTable dt = req.LoadBossUnconfirmedPuchaseRequestList(Convert.ToInt32(lbxWaitingList.SelectedValue));
                // Same layout as the Panel2 row for columns 2 to 7; columns 8 to 10 are not read
                // here.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0].ItemArray[7].ToString() != "")
                        txtAssetTypeW.Text = dt.Rows[0].ItemArray[7].ToString();
                    else
                        txtAssetTypeW.Text = string.Empty;
                    if (dt.Rows[0].ItemArray[6].ToString() != "")
                        txtAssetNameW.Text = dt.Rows[0].ItemArray[6].ToString();
                    else
                        txtAssetNameW.Text = string.Empty;

                    if (dt.Rows[0].ItemArray[2].ToString() != "")
                        txtQuantityW.Text = dt.Rows[0].ItemArray[2].ToString();
                    else
                        txtQuantityW.Text = string.Empty;
                    
                    if (dt.Rows[0].ItemArray[3].ToString() != "")
                        txtReasonW.Text = dt.Rows[0].ItemArray[3].ToString();
                    else
                        txtReasonW.Text = string.Empty;
                    
                    if (dt.Rows[0].ItemArray[4].ToString() != "")
                        txtRequestedDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                    else
                        txtRequestedDateW.Text = string.Empty;
                    
                    if (dt.Rows[0].ItemArray[5].ToString() != "")
                        txtStoreKeeperCommentW.Text = dt.Rows[0].ItemArray[5].ToString();
                    else
                        txtStoreKeeperCommentW.Text = string.Empty;
                   
                    // Without a row, the previous waiting-list details stay on screen.
                    RenderBossUnConfirmedComponents();
                }
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {

        }
      
        /// <summary>
        /// Shows a fixed informational notification with the Ok icon and hides the letter button;
        /// no field or selection is cleared.
        /// </summary>
        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
            RadNotification1.Text = "በቅርብ ቀን ይጠብቁን";
            RadNotification1.ContentIcon = "Ok";
            RadNotification1.Show();
            btnGenerateConfirmationLetter.Visible = false;
        }
    }
}
