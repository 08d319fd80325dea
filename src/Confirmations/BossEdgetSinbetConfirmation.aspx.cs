/*
 * Lets the user named in session review pending Sinbet, Egeda, Mot and Tureta records and send a
 * confirmation for one of them. On the first request the page fills the pending list, hides every
 * detail control, and pre-fills the boss name from session and the confirmation date from today's
 * UTC date. Picking a list item loads that record's row, chooses one of four Render layouts by its
 * type code and fills the detail boxes. btnSave_Click checks the radio choice and comment, packs
 * the form through BossConfirmationData into SendBossConfirmationData, and on success rebuilds the
 * list and hides the form again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Administrator;

namespace ZENNORIA.Confirmations
{
    /// <summary>
    /// The handlers read Session["UserID"] and Session["UserFullName"] with ToString and no null
    /// check, so both entries must be set before the page is used.
    /// </summary>
    public class BossEdgetSinbetConfirmation : BasePage
    {
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel1;
        protected Label lblNotification;
        /// <summary>
        /// Each item's Value is the record id from column 0 of the controller's table, and its Text
        /// is the full name looked up from the id in column 1. The selected value is what
        /// BossConfirmationData sends as "Id".
        /// </summary>
        protected ListBox lbxBossUnconfirmedAnnualLeaveList;
        protected Label lblAgelgayName;
        protected TextBox txtAgelgayName;
        protected Label lblType;
        protected TextBox txtType;
        protected Label lblReason;
        protected TextBox txtReason;
        protected Label lblStartDate;
        protected TextBox txtStartDate;
        protected Label lblReturningDate;
        protected TextBox txtReturningDate;
        protected Label lblHRBote;
        protected TextBox txtHRNote;
        protected Label lblRequestedDate;
        protected TextBox txtRequesDate;
        protected Label lblBossName;
        protected TextBox txtBossName;
        protected Label lblBossComment;
        protected TextBox txtBossCOmment;
        protected Label lblBossConfirmationDate;
        /// <summary>
        /// BossConfirmationData reads this box as "Confirmation_Date", so whatever text it holds at
        /// send time is what gets sent, including a user edit.
        /// </summary>
        protected TextBox txtBossConfirmationDate;
        protected System.Web.UI.WebControls.Image image5;
        /// <summary>
        /// btnSave_Click parses the selected value as an integer. A value of 1 may be sent without
        /// a comment; any other value needs txtBossCOmment to be non-empty.
        /// </summary>
        protected RadioButtonList rbxConfirmationType;
        protected Button btnClear;
        protected Button btnSend;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only when the request is not a postback. A save or a selection therefore
            // does not refill the list, name or date here.
            if (!IsPostBack)
            {
                FillBossUnconfirmedSinbetTuretaListBox();
                // Every detail control is hidden, including the boss name box filled just below,
                // so the form stays empty until a record is chosen.
                RenderComponentsNon();
                // The confirmation date defaults to today in UTC, shown in the local calendar;
                // btnClear_Click resets it.
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                txtBossName.Text = Session["UserFullName"].ToString();
            }
        }
    
       /// <summary>
       /// Hides the same controls as RenderComponentsNon except lblBossName, txtBossName, lblType
       /// and txtType, which it leaves as they are.
       /// </summary>
       private void RenderNon() {
            lblReason.Visible = false;
            txtReason.Visible = false;
            lblStartDate.Visible = false;
            txtStartDate.Visible = false;
            btnSend.Visible = false;
            btnClear.Visible = false;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            lblHRBote.Visible = false;
            txtHRNote.Visible = false;
            lblRequestedDate.Visible = false;
            txtRequesDate.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            image5.Visible = false;
            rbxConfirmationType.Visible = false;
            lblBossComment.Visible = false;
            txtBossCOmment.Visible = false;
            lblAgelgayName.Visible = false;
            txtAgelgayName.Visible = false;
        }

        /// <summary>
        /// Hides every detail control and both buttons. Page_Load calls it on the first request and
        /// btnSave_Click calls it after a successful send, so the form stays hidden until the next
        /// selection.
        /// </summary>
        private void RenderComponentsNon() {
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            lblReason.Visible = false;
            txtReason.Visible = false;
            lblType.Visible = false;
            txtType.Visible = false;
            lblStartDate.Visible = false;
            txtStartDate.Visible = false;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            lblHRBote.Visible = false;
            txtHRNote.Visible = false;
            lblRequestedDate.Visible = false;
            txtRequesDate.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            lblBossComment.Visible = false;
            txtBossCOmment.Visible = false;
            lblAgelgayName.Visible = false;
            txtAgelgayName.Visible = false;
            image5.Visible = false;
            rbxConfirmationType.Visible = false;
            btnClear.Visible = false;
            btnSend.Visible = false;
        }

        /// <summary>
        /// Layout for type code "4". It sets the visibility of the whole control set, and hides the
        /// returning-date pair so that the pair does not stay visible after an earlier Egeda
        /// selection. The reason and start labels are shared by every type, which is why each
        /// Render method sets their text.
        /// </summary>
        private void RenderSenbit ()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            lblType.Visible = true;
            txtType.Visible = true;
            lblReason.Text = " የስንብቱ ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;
            lblStartDate.Text = "ስንበቱ የሚጀምርበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            lblHRBote.Visible = true;
            txtHRNote.Visible = true;
            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            image5.Visible = true;
            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;
            lblAgelgayName.Visible = true;
            txtAgelgayName.Visible = true;
            rbxConfirmationType.Visible = true;
            btnClear.Visible = true;
            btnSend.Visible = true;
        }

        /// <summary>
        /// Layout for type code "3". It is the only Render method that shows the returning-date
        /// pair and sets that label's text; the other controls shown match RenderSenbit.
        /// </summary>
        private void RenderEgeda() {
             lblBossName.Visible = true;
            txtBossName.Visible = true;
            lblType.Visible = true;
            txtType.Visible = true;
            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;
            lblAgelgayName.Visible = true;
            txtAgelgayName.Visible = true;
            lblReason.Text = " የእገዳው ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;
            lblStartDate.Text = "እገዳው የሚጀምርበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Text = "እገዳው  የሚያበቃበት ቀን";
            lblReturningDate.Visible = true;
            txtReturningDate.Visible = true;
            lblHRBote.Visible = true;
            txtHRNote.Visible = true;
            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            image5.Visible = true;
            rbxConfirmationType.Visible = true;
            btnClear.Visible = true;
            btnSend.Visible = true;
        }

        /// <summary>
        /// Layout for type code "6". It shows the same controls as RenderSenbit with its own reason
        /// and start label texts.
        /// </summary>
        private void RenderMote()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            lblType.Visible = true;
            txtType.Visible = true;
            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;
            lblAgelgayName.Visible = true;
            txtAgelgayName.Visible = true;
            lblReason.Text = " የሞቱ  ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;
            lblStartDate.Text = "የሞቱበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            lblHRBote.Visible = true;
            txtHRNote.Visible = true;
            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            image5.Visible = true;
            rbxConfirmationType.Visible = true;
            btnClear.Visible = true;
            btnSend.Visible = true;
        }

        /// <summary>
        /// Layout for type code "5". It hides the reason pair as well as the returning-date pair,
        /// so the reason label text set here never shows; only the start label text matters.
        /// </summary>
        private void RenderTureta()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            lblType.Visible = true;
            txtType.Visible = true;
            lblType.Visible = true;
            txtType.Visible = true;
            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;
            lblAgelgayName.Visible = true;
            txtAgelgayName.Visible = true;
            lblReason.Text = " የሞቱ  ምክንያት";
            lblReason.Visible = false;
            txtReason.Visible = false;
            lblStartDate.Text = "ጡረታ መጀመርያ ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            lblHRBote.Visible = true;
            txtHRNote.Visible = true;
            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            image5.Visible = true;
            rbxConfirmationType.Visible = true;
            btnClear.Visible = true;
            btnSend.Visible = true;
        }
        
        /// <summary>
        /// Returns "" for null or empty input. Otherwise it parses the string with
        /// Convert.ToDateTime under the current culture, which throws FormatException on text it
        /// cannot read. It then rewrites the value as month, day and four-digit year and returns
        /// what DateConverter.ConvertToEthiopian2 produces for that text.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dtConverter = new DateConverter();

                // Normalising to MM/dd/yyyy hands the converter one fixed layout whether the input
                // was a database value with a time part or a culture short date.
                string gDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

                return dtConverter.ConvertToEthiopian2(gDate);
            }
        }

        /// <summary>
        /// Rebuilds the pending list with one item per row of
        /// LoadSibetMotEgedaTuretaInformationForBoss. It shows a green prompt when there are rows
        /// and a red message when the table is empty. It runs on the first request and after each
        /// successful send.
        /// </summary>
        private void FillBossUnconfirmedSinbetTuretaListBox()
        {
            Sinbet_Egeda_Mot_Tureta_Controller kfPermController = new Sinbet_Egeda_Mot_Tureta_Controller();

            DataTable dt = kfPermController.LoadSibetMotEgedaTuretaInformationForBoss();

            // Clearing first means a rebuild after a send replaces the old items instead of
            // appending to them.
            lbxBossUnconfirmedAnnualLeaveList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem itm = new ListItem();
                    itm.Value = dt.Rows[i].ItemArray[0].ToString();
                    // Each row costs one AgelgayInformationController lookup, so the list makes
                    // one name query per pending record.
                    itm.Text = GetFullNameById(Convert.ToInt32(dt.Rows[i].ItemArray[1].ToString()));
                    lbxBossUnconfirmedAnnualLeaveList.Items.Add(itm);

                }

                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = System.Drawing.Color.Green;
                lblNotification.Visible = true;

            }
            else
            {
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblNotification.ForeColor = System.Drawing.Color.Red;
                lblNotification.Visible = true;
            }
        }

        private string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController _controller = new AgelgayInformationController();
            return _controller.GetFullNameById(agelgayId);
        }


        /// <summary>
        /// Builds the payload for SendBossConfirmationData. "Id" and "UserID" are added only when
        /// non-empty, while "Boss_Comment", "Confirmation_Type" and "Confirmation_Date" are always
        /// present, holding null for blank input. The dictionary therefore has three to five
        /// entries; with no list selection but a user id, for example, it has four.
        /// </summary>
        private Dictionary<String, String> BossConfirmationData()
        {

            Dictionary<String, String> data = new Dictionary<String, String>();

            if (!String.IsNullOrEmpty(lbxBossUnconfirmedAnnualLeaveList.SelectedValue))
            {
                data.Add("Id", lbxBossUnconfirmedAnnualLeaveList.SelectedValue);
            }

            if (!String.IsNullOrEmpty(Session["UserID"].ToString()))
            {
                data.Add("UserID", Session["UserID"].ToString());
            }

            if ( !String.IsNullOrEmpty(txtBossCOmment.Text))
            {
                data.Add("Boss_Comment", txtBossCOmment.Text);
            }
            else
                data.Add("Boss_Comment", null);

            if (!String.IsNullOrEmpty(rbxConfirmationType.SelectedValue))
            {
                data.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            }
            else
                data.Add("Confirmation_Type", null);

            if (!String.IsNullOrEmpty(txtBossConfirmationDate.Text))
            {
                data.Add("Confirmation_Date", txtBossConfirmationDate.Text);
            }
            else
                data.Add("Confirmation_Date", null);

            return data;
        }

        /// <summary>
        /// Nothing is sent unless a choice is selected and either the choice is 1 or the comment is
        /// non-empty. For example, choice 2 with an empty comment shows the comment prompt and
        /// sends nothing, while choice 1 with no comment goes ahead.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (rbxConfirmationType.SelectedValue != "")
            {
                // The != "" test counts whitespace-only text as a comment.
                if(Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 || txtBossCOmment.Text != "")
                {
                     Sinbet_Egeda_Mot_Tureta_Controller _controller = new Sinbet_Egeda_Mot_Tureta_Controller();

                    if (_controller.SendBossConfirmationData(BossConfirmationData()))
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();

                        // After a successful send the list is rebuilt, the form is hidden, and the
                        // comment and choice are cleared. The confirmation date and boss name keep
                        // their current text.
                        FillBossUnconfirmedSinbetTuretaListBox();
                        RenderComponentsNon();
                        txtBossCOmment.Text = string.Empty;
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
        /// Resets only the comment, and the date to the same value Page_Load uses. The radio
        /// choice, the list selection and the visible layout are unchanged.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtBossCOmment.Text = string.Empty;
            txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }

        /// <summary>
        /// Loads the selected record through the id overload and reads only row 0. Columns used: 1
        /// person id, 2 type code, 3 reason, 4 start date, 5 returning date, 6 HR note, 7 request
        /// date. A type code outside "3" to "6" runs no Render method and sets no type text, so the
        /// layout and txtType keep their previous state.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxBossUnconfirmedAnnualLeaveList.SelectedValue != "")
            {
                Sinbet_Egeda_Mot_Tureta_Controller _controller = new Sinbet_Egeda_Mot_Tureta_Controller();
                DataTable dt = _controller.LoadSibetMotEgedaTuretaInformationForBoss(Convert.ToInt32(lbxBossUnconfirmedAnnualLeaveList.SelectedValue));
                if (dt.Rows.Count > 0)
                {
                    
                   txtAgelgayName.Text = GetFullNameById(Convert.ToInt32(dt.Rows[0].ItemArray[1].ToString()));
                   
                   // Type codes are compared as strings. Code "3" is the only branch that fills
                   // txtReturningDate.
                   if (dt.Rows[0].ItemArray[2].ToString() == "3")
                   {
                        RenderEgeda();
                        txtType.Text = "እገዳ(ለተወሰነ ጊዜ)";

                        if (dt.Rows[0].ItemArray[3].ToString() != "")
                            txtReason.Text = dt.Rows[0].ItemArray[3].ToString();
                        else
                            txtReason.Text = string.Empty;

                        // A database null turns into "" through ToString, so an empty cell leaves
                        // the box blank instead of reaching ChangeToEthiopian.
                        if (dt.Rows[0].ItemArray[4].ToString() != "")
                            txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                        else
                            txtStartDate.Text = string.Empty;

                        if (dt.Rows[0].ItemArray[5].ToString() != "")
                            txtReturningDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[5].ToString());
                        else
                            txtReturningDate.Text = string.Empty;

                   }
                   else
                       if (dt.Rows[0].ItemArray[2].ToString() == "4")
                       {
                           // Code "4" fills only the reason and the start date. txtReturningDate
                           // keeps any earlier text, but RenderSenbit hides it.
                           RenderSenbit();
                           txtType.Text = "ስንብት";

                           if (dt.Rows[0].ItemArray[3].ToString() != "")
                               txtReason.Text = dt.Rows[0].ItemArray[3].ToString();
                           else
                               txtReason.Text = string.Empty;

                           if (dt.Rows[0].ItemArray[4].ToString() != "")
                               txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                           else
                               txtStartDate.Text = string.Empty;
                       }
                       else
                           if (dt.Rows[0].ItemArray[2].ToString() == "5")
                           {
                               // Code "5" fills only the start date. The hidden reason box keeps
                               // any earlier text.
                               RenderTureta();
                               txtType.Text = "ጡረታ";

                               if (dt.Rows[0].ItemArray[4].ToString() != "")
                                   txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                               else
                                   txtStartDate.Text = string.Empty;
                           }
                           else
                               if (dt.Rows[0].ItemArray[2].ToString() == "6")
                               {
                                   RenderMote();
                                   txtType.Text = "ሞት";

                                   if (dt.Rows[0].ItemArray[3].ToString() != "")
                                       txtReason.Text = dt.Rows[0].ItemArray[3].ToString();
                                   else
                                       txtReason.Text = string.Empty;

                                   if (dt.Rows[0].ItemArray[4].ToString() != "")
                                       txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
                                   else
                                       txtStartDate.Text = string.Empty;
                               }

                   // The HR note and request date are filled for every type code, including codes
                   // that no branch above handles.
                   if (dt.Rows[0].ItemArray[6].ToString() != "")
                       txtHRNote.Text = dt.Rows[0].ItemArray[6].ToString();
                   else
                       txtHRNote.Text = string.Empty;

                   if (dt.Rows[0].ItemArray[7].ToString() != "")
                       txtRequesDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[7].ToString());
                   else
                       txtRequesDate.Text = string.Empty;
                }
            }
        }
    }
}
