/*
 * Runs an HR page for requests with four type codes, 3 to 6, that either carry a boss decision or
 * still wait for one. On first load it fills two list boxes from the controller, with each item
 * holding a request id and showing the employee's full name, and it hides every detail field.
 * Selecting an item reloads that request's row and copies its columns, by position, into text
 * boxes. A Render method chosen by type code then shows the fields that type uses. Confirm and
 * cancel call the controller and refill the list, and the Session keys UserID, UserFullName and
 * SMET_ID carry the user and the selection across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace ZENNORIA.Confirmations
{
    /// <summary>
    /// Derives from the administrator base page. The protected fields below are the markup's
    /// controls, which ASP.NET binds by matching each control id to a field name.
    /// </summary>
    public class HRSinbetEgedaTuretaMotConfirmation : ZENNORIA.Administrator.BasePage
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        /// <summary>
        /// These two buttons switch between Panel2, which holds the decided list, and Panel3, which
        /// holds the waiting list.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnConfmedTransactions;
        protected System.Web.UI.WebControls.Button btnWaitingTransactions;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Label lblNotification;
        /// <summary>
        /// Holds requests that already carry a boss decision. Each item's Value is the request id
        /// and its Text is the employee's full name. Its selection drives detail loading, confirm,
        /// cancel and the letter.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbxBossConfirmedSMETList;
        protected System.Web.UI.WebControls.Label lblAgelgayName;
        protected System.Web.UI.WebControls.TextBox txtAgelgayName;
        /// <summary>
        /// Receives the selected request's id from column 0 when an item is selected. The same id
        /// is also written to Session SMET_ID.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtSMETId;
        /// <summary>
        /// Receives the employee id from column 1 of the selected row.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtAgelgayId;
        protected System.Web.UI.WebControls.Label lblType;
        protected System.Web.UI.WebControls.TextBox txtType;
        /// <summary>
        /// Receives the raw type code, 3 to 6, from column 2, while txtType shows the matching
        /// label.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtTypeId;
        protected System.Web.UI.WebControls.Label lblReason;
        protected System.Web.UI.WebControls.TextBox txtReason;
        protected System.Web.UI.WebControls.Label lblStartDate;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.Label lblReturningDate;
        protected System.Web.UI.WebControls.TextBox txtReturningDate;
        protected System.Web.UI.WebControls.Label lblHRBote;
        protected System.Web.UI.WebControls.TextBox txtHRNote;
        protected System.Web.UI.WebControls.Label lblRequestedDate;
        protected System.Web.UI.WebControls.TextBox txtRequesDate;
        protected System.Web.UI.WebControls.Label lblBossName;
        protected System.Web.UI.WebControls.TextBox txtBossName;
        protected System.Web.UI.WebControls.Label lblBossComment;
        protected System.Web.UI.WebControls.TextBox txtBossCOmment;
        protected System.Web.UI.WebControls.Label lblBossDecition;
        /// <summary>
        /// Holds one of two fixed texts derived from column 10. BossAllowed compares against this
        /// text, so it decides whether confirm is enabled.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtBossDecition;
        protected System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected System.Web.UI.WebControls.Label lblHRConfirmationName;
        /// <summary>
        /// Filled from Session UserFullName on first load and shown for display only. The confirm
        /// call sends Session UserID, not this name.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtHRConfirmationName;
        protected System.Web.UI.WebControls.Label lblHRConfirmationDate;
        /// <summary>
        /// Prefilled with today's converted date on first load and again by Clear. Its text is sent
        /// as the HR date on both confirm and cancel.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtHRConfirmationDate;
        protected System.Web.UI.WebControls.Image image4;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        /// <summary>
        /// Shown only when the loaded request lacks boss approval, as decided by
        /// RenderCanceRequest.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnCancelRequest;
        /// <summary>
        /// Made visible after a successful confirm and hidden again as soon as a letter is
        /// generated.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected Telerik.Web.UI.RadToolTip ttForReport;
        /// <summary>
        /// Hidden on first load. Only the letter handler gives it a report and makes it visible,
        /// inside ttForReport.
        /// </summary>
        protected Telerik.ReportViewer.WebForms.ReportViewer rvSMETForLetter;
        /// <summary>
        /// Reports the outcome of a confirm and of a failed letter lookup.
        /// </summary>
        protected Telerik.Web.UI.RadNotification RadNotification2;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected System.Web.UI.WebControls.Label lblWaitingList;
        /// <summary>
        /// Lists requests still waiting for a boss decision. Selecting one only fills read-only
        /// display fields and offers no confirm or cancel path.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbxBossUnconfirmedSMETList;
        protected System.Web.UI.WebControls.Label lblAgelgayNameW;
        protected System.Web.UI.WebControls.TextBox txtAgelgayNameW;
        protected System.Web.UI.WebControls.Label lblTypeW;
        protected System.Web.UI.WebControls.TextBox txtTypeW;
        protected System.Web.UI.WebControls.Label lblReasonW;
        protected System.Web.UI.WebControls.TextBox txtReasonW;
        protected System.Web.UI.WebControls.Label lblStartingDateW;
        protected System.Web.UI.WebControls.TextBox txtStartingDateW;
        protected System.Web.UI.WebControls.Label lblReturningDateW;
        protected System.Web.UI.WebControls.TextBox txtReturningDateW;
        protected System.Web.UI.WebControls.Label lblHRNoteW;
        protected System.Web.UI.WebControls.TextBox txtHRNOteW;
        protected System.Web.UI.WebControls.Label lblRequestingDateW;
        protected System.Web.UI.WebControls.TextBox txtRequestingDateW;
        /// <summary>
        /// Reports a successful cancel.
        /// </summary>
        protected Telerik.Web.UI.RadNotification RadNotification1;

        #region LoadingPage

        protected void Page_Load(object sender, EventArgs e)
        {

            // Setup runs only on the first request. On postbacks the list items, texts and
            // visibility come back from view state, and refilling the lists here would clear the
            // user's selection.
            if (!IsPostBack)
            {
                // The report viewer stays hidden until the letter handler assigns it a report.
                rvSMETForLetter.Visible = false;

                // Both panels and both detail areas start hidden. The lists are filled next so
                // their notice labels already show whether any items exist.
                RenderPanelNon();
                RenderHRUnConfirmedNon();
                RenderBossUnConfirmedNon();
                FillBossCOnfirmedInformationListBox();
                FillBossUnConfirmedInformationListBox();

               // Today's UTC short date, passed through ChangeToEthiopian, becomes the HR date
               // sent later. Session UserFullName must be set, or the ToString call on the next
               // line throws.
               txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
               txtHRConfirmationName.Text = Session["UserFullName"].ToString();

            }

        }

        #endregion

        #region NonRendeering

        //---------------------NORENDERING------------------------------------
        private void RenderPanelNon()
        {
            // Neither list panel is shown until one of the two top buttons is clicked.
            // RenderPanel2 and RenderPanel3 each show exactly one panel and hide the other.
            Panel2.Visible = false;
            Panel3.Visible = false;
        }
        private void RenderPanel2()
        {
            Panel2.Visible = true;
            Panel3.Visible = false;
        }
        private void RenderPanel3()
        {
            Panel2.Visible = false;
            Panel3.Visible = true;
        }

        /// <summary>
        /// This resets the decided-request detail area to hidden, including the confirm and clear
        /// buttons. It runs before any selection and again after a successful confirmation or cancel.
        /// </summary>
        private void RenderHRUnConfirmedNon()
        {
            lblHRConfirmationName.Visible = false;
            txtHRConfirmationName.Visible = false;

            lblBossName.Visible = false;
            txtBossName.Visible = false;


            lblAgelgayName.Visible = false;
            txtAgelgayName.Visible = false;

            lblType.Visible = false;
            txtType.Visible = false;

            lblReason.Visible = false;
            txtReason.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;

            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblRequestedDate.Visible = false;
            txtRequesDate.Visible = false;

            lblHRBote.Visible = false;
            txtHRNote.Visible = false;

            lblBossComment.Visible = false;
            txtBossCOmment.Visible = false;

            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;

            lblHRConfirmationDate.Visible = false;
            txtHRConfirmationDate.Visible = false;

            btnUnconfirnedConfirm.Visible = false;
            btnClear.Visible = false;

            lblBossDecition.Visible = false;
            txtBossDecition.Visible = false;


            // Nothing here touches btnCancelRequest or btnGenerateConfirmationLetter. Callers hide
            // or show those buttons themselves.
            image4.Visible = false;

        }
        /// <summary>
        /// Layout for type code 4. Reason and start date are shown with their own captions, and the
        /// returning date is hidden because only a start date is filled for this type. The confirm
        /// and clear buttons are shown.
        /// </summary>
        private void RenderSenbit()
        {
            lblHRConfirmationName.Visible = true;
            txtHRConfirmationName.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;


            lblReason.Text = " የስንብቱ ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;

            lblStartDate.Text = "ስንበቱ የሚጀምርበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            image4.Visible = false;



            lblAgelgayName.Visible = true;
            txtAgelgayName.Visible = true;

            lblType.Visible = true;
            txtType.Visible = true;



            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;

            lblHRBote.Visible = true;
            txtHRNote.Visible = true;

            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;


            lblBossDecition.Visible = true;
            txtBossDecition.Visible = true;

            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;


            btnUnconfirnedConfirm.Visible = true;
            btnClear.Visible = true;

            lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true;


            // image4 is hidden earlier in this method and set visible here. The last assignment
            // wins, so it ends visible.
            image4.Visible = true;
            

        }
        /// <summary>
        /// Layout for type code 3. It is the only decided-area layout that shows the returning
        /// date, which the selection handler fills from column 5.
        /// </summary>
        private void RenderEgeda()
        {
            lblHRConfirmationName.Visible = true;
            txtHRConfirmationName.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;


            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;


            lblReason.Text = " የእገዳው ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;

            lblStartDate.Text = "እገዳው የሚጀምርበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblReturningDate.Text = "እገዳው  የሚያበቃበት ቀን";
            lblReturningDate.Visible = true;
            txtReturningDate.Visible = true;
            image4.Visible = true;

            lblType.Visible = true;
            txtType.Visible = true;

            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;

            lblHRBote.Visible = true;
            txtHRNote.Visible = true;

            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;


            lblBossDecition.Visible = true;
            txtBossDecition.Visible = true;

            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;


            btnUnconfirnedConfirm.Visible = true;
            btnClear.Visible = true;

            lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true;


            image4.Visible = true;
        }
        /// <summary>
        /// Layout for type code 6. As with type 4, only a start date is shown, with captions
        /// specific to this type. image4 again ends visible because of the final assignment.
        /// </summary>
        private void RenderMote()
        {
            lblHRConfirmationName.Visible = true;
            txtHRConfirmationName.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;


            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;


            lblReason.Text = " የሞቱ  ምክንያት";
            lblReason.Visible = true;
            txtReason.Visible = true;

            lblStartDate.Text = "የሞቱበት ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            image4.Visible = false;

            lblType.Visible = true;
            txtType.Visible = true;

            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;

            lblHRBote.Visible = true;
            txtHRNote.Visible = true;

            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;


            lblBossDecition.Visible = true;
            txtBossDecition.Visible = true;

            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;


            btnUnconfirnedConfirm.Visible = true;
            btnClear.Visible = true;

            lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true;


            image4.Visible = true;
        }
        /// <summary>
        /// Layout for type code 5. The reason field and its caption are hidden even though the
        /// caption text is set, and only the start date is shown.
        /// </summary>
        private void RenderTureta()
        {
            lblHRConfirmationName.Visible = true;
            txtHRConfirmationName.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;


            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;


            lblReason.Text = " የሞቱ  ምክንያት";
            lblReason.Visible = false;
            txtReason.Visible = false;

            lblStartDate.Text = "ጡረታ መጀመርያ ቀን ";
            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            image4.Visible = false;

            lblType.Visible = true;
            txtType.Visible = true;

            lblRequestedDate.Visible = true;
            txtRequesDate.Visible = true;

            lblHRBote.Visible = true;
            txtHRNote.Visible = true;

            lblBossComment.Visible = true;
            txtBossCOmment.Visible = true;


            lblBossDecition.Visible = true;
            txtBossDecition.Visible = true;

            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;


            btnUnconfirnedConfirm.Visible = true;
            btnClear.Visible = true;

            lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true;


            image4.Visible = true;
        }



        /// <summary>
        /// Hides every field of the waiting-list detail area. Unlike the decided area, this area
        /// has no boss fields and no buttons.
        /// </summary>
        private void RenderBossUnConfirmedNon()
        {

            lblReasonW.Visible = false;
            txtReasonW.Visible = false;

            lblStartingDateW.Visible = false;
            txtStartingDateW.Visible = false;

            lblReturningDateW.Visible = false;
            txtReturningDateW.Visible = false;

            lblRequestingDateW.Visible = false;
            txtRequestingDateW.Visible = false;

            lblHRNoteW.Visible = false;
            txtHRNOteW.Visible = false;

            lblAgelgayNameW.Visible = false;
            txtAgelgayNameW.Visible = false;

            lblTypeW.Visible = false;
            txtTypeW.Visible = false;
        }


        /// <summary>
        /// The waiting-list layouts use the same captions per type code as their decided-area
        /// counterparts. They also set image4, the same image that the decided-area layouts set.
        /// </summary>
        private void RenderSenbitW()
        {
            lblReasonW.Text = " የስንብቱ ምክንያት";
            lblReasonW.Visible = true;
            txtReasonW.Visible = true;

            lblStartingDateW.Text = "ስንበቱ የሚጀምርበት ቀን ";
            lblStartingDateW.Visible = true;
            txtStartingDateW.Visible = true;

            lblReturningDateW.Visible = false;
            txtReturningDateW.Visible = false;
            image4.Visible = false;

            lblHRNoteW.Visible = true;
            txtHRNOteW.Visible = true;


            lblAgelgayNameW.Visible = true;
            txtAgelgayNameW.Visible = true;

            lblTypeW.Visible = true;
            txtTypeW.Visible = true;

            lblRequestingDateW.Visible = true;
            txtRequestingDateW.Visible = true;
        }
        /// <summary>
        /// Type 3 is again the only waiting-list layout that shows the returning date.
        /// </summary>
        private void RenderEgedaW()
        {
            lblReasonW.Text = " የእገዳው ምክንያት";
            lblReasonW.Visible = true;
            txtReasonW.Visible = true;

            lblStartingDateW.Text = "እገዳው የሚጀምርበት ቀን ";
            lblStartingDateW.Visible = true;
            txtStartingDateW.Visible = true;

            lblReturningDateW.Text = "እገዳው  የሚያበቃበት ቀን";
            lblReturningDateW.Visible = true;
            txtReturningDateW.Visible = true;
            image4.Visible = true;

            lblHRNoteW.Visible = true;
            txtHRNOteW.Visible = true;


            lblAgelgayNameW.Visible = true;
            txtAgelgayNameW.Visible = true;

            lblTypeW.Visible = true;
            txtTypeW.Visible = true;


            lblRequestingDateW.Visible = true;
            txtRequestingDateW.Visible = true;
        }
        private void RenderMoteW()
        {
            lblReasonW.Text = " የሞቱ  ምክንያት";
            lblReasonW.Visible = true;
            txtReasonW.Visible = true;

            lblStartingDateW.Text = "የሞቱበት ቀን ";
            lblStartingDateW.Visible = true;
            txtStartingDateW.Visible = true;

            lblReturningDateW.Visible = false;
            txtReturningDateW.Visible = false;
            image4.Visible = false;

            lblHRNoteW.Visible = true;
            txtHRNOteW.Visible = true;

            lblAgelgayNameW.Visible = true;
            txtAgelgayNameW.Visible = true;

            lblTypeW.Visible = true;
            txtTypeW.Visible = true;

            lblRequestingDateW.Visible = true;
            txtRequestingDateW.Visible = true;
        }
        private void RenderTuretaW()
        {
            lblReasonW.Text = " የሞቱ  ምክንያት";
            lblReasonW.Visible = false;
            txtReasonW.Visible = false;

            lblStartingDateW.Text = "ጡረታ መጀመርያ ቀን ";
            lblStartingDateW.Visible = true;
            txtStartingDateW.Visible = true;

            lblReturningDateW.Visible = false;
            txtReturningDateW.Visible = false;
            image4.Visible = false;

            lblHRNoteW.Visible = true;
            txtHRNOteW.Visible = true;

            lblAgelgayNameW.Visible = true;
            txtAgelgayNameW.Visible = true;

            lblTypeW.Visible = true;
            txtTypeW.Visible = true;


            lblRequestingDateW.Visible = true;
            txtRequestingDateW.Visible = true;
        }
        #endregion

        #region OtherMethods

        /// <summary>
        /// Uses a new controller instance on every call, so filling a list costs one name lookup
        /// per row.
        /// </summary>
        private String GetFullNameById(int agelgayId)
        {
            var getAgelgayId = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            return getAgelgayId.GetFullNameById(agelgayId);
        }


        private void FillBossCOnfirmedInformationListBox()
        {
            // The controller returns requests that carry a boss decision. Below, column 0 is used
            // as the request id and column 1 as the employee id.
            ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller smetControllerShowing =
                new ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller();

            System.Data.DataTable sielUnconfirnedExits =
                smetControllerShowing.LoadBossCOnfirmedSibetMotEgedaTuretaInformation();

            // Items are cleared first, so a refill after confirm or cancel replaces the list
            // instead of adding duplicate entries.
            lbxBossConfirmedSMETList.Items.Clear();

            if (sielUnconfirnedExits.Rows.Count > 0)
            {
                for (int k = 0; k < sielUnconfirnedExits.Rows.Count; k++)
                {
                    ListItem aListItem = new ListItem();
                    // For example, a row with column 0 = 12 and column 1 = 7 becomes an item with
                    // Value "12" and, as Text, the full name of employee 7. An empty or
                    // non-numeric column 1 makes Convert.ToInt32 throw.
                    aListItem.Value = sielUnconfirnedExits.Rows[k].ItemArray[0].ToString();
                    aListItem.Text =
                        GetFullNameById(
                            Convert.ToInt32(sielUnconfirnedExits.Rows[k].ItemArray[1].ToString()));

                    lbxBossConfirmedSMETList.Items.Add(aListItem);
                }
                // The notice label is set in both branches, so after every refill it shows whether
                // any item exists: green with a prompt, or red when the table is empty.
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = Color.Green;
                lblNotification.Visible = true;

            }
            else
            {
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblNotification.ForeColor = Color.Red;
                lblNotification.Visible = true;

            }
        }


        /// <summary>
        /// Uses the same fill pattern as the decided list, but for requests still waiting for a
        /// boss decision and with its own notice label.
        /// </summary>
        private void FillBossUnConfirmedInformationListBox()
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller smetControllerShowing =
                new ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller();

            System.Data.DataTable sielUnconfirnedExits =
                smetControllerShowing.LoadSibetMotEgedaTuretaInformationForBoss();

            lbxBossUnconfirmedSMETList.Items.Clear();

            if (sielUnconfirnedExits.Rows.Count > 0)
            {
                for (int k = 0; k < sielUnconfirnedExits.Rows.Count; k++)
                {
                    ListItem aListItem = new ListItem();
                    aListItem.Value = sielUnconfirnedExits.Rows[k].ItemArray[0].ToString();
                    aListItem.Text =
                        GetFullNameById(Convert.ToInt32(sielUnconfirnedExits.Rows[k].ItemArray[1].ToString()));

                    lbxBossUnconfirmedSMETList.Items.Add(aListItem);
                }
                lblWaitingList.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblWaitingList.ForeColor = Color.Green;
                lblWaitingList.Visible = true;

            }

            else
            {
                lblWaitingList.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblWaitingList.ForeColor = Color.Red;
                lblWaitingList.Visible = true;

            }
        }


        private int GetAgelgayIDFromListBoxSelected(int id)
        {
            return id;
        }

        /// <summary>
        /// Reverse lookup that resolves the employee id from the name shown in txtAgelgayName. It
        /// depends on that text matching what the controller stores.
        /// </summary>
        private int GetAgelgayId()
        {

            var getAgelgayId = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            return getAgelgayId.GetIdByFullName(txtAgelgayName.Text);
        }

        /// <summary>
        /// Maps the displayed type label back to a code. All whitespace is removed from both sides
        /// and the results are compared ordinally, ignoring case. For example, " ሞት " becomes "ሞት"
        /// and yields 6, while text matching none of the four labels yields -1.
        /// </summary>
        private int GetSMETType()
        {
            if (string.Equals(Regex.Replace(txtType.Text, @"\s", ""), Regex.Replace("እገዳ(ለተወሰነ ጊዜ", @"\s", ""),
                                          StringComparison.OrdinalIgnoreCase))
                return 3;
            else if (string.Equals(Regex.Replace(txtType.Text, @"\s", ""), Regex.Replace("ስንብት", @"\s", ""),
                                  StringComparison.OrdinalIgnoreCase))
                return 4;
            else if (string.Equals(Regex.Replace(txtType.Text, @"\s", ""), Regex.Replace("ጡረታ", @"\s", ""),
                                      StringComparison.OrdinalIgnoreCase))
                return 5;
            else if (string.Equals(Regex.Replace(txtType.Text, @"\s", ""), Regex.Replace("ሞት", @"\s", ""),
                                      StringComparison.OrdinalIgnoreCase))
                return 6;
            return -1;
        }


        /// <summary>
        /// Builds a key/value set holding the current user id from Session, the HR date (or null
        /// when the box is empty) and the selected request id as text. Session UserID must be set,
        /// or ToString throws, and an empty selection gives an empty Id.
        /// </summary>
        private Dictionary<string, string> HRConfirmationData()
        {
            Dictionary<string, string> map = new Dictionary<string, string>();

            map.Add("UserID", Session["UserID"].ToString());

            if (!string.IsNullOrEmpty(txtHRConfirmationDate.Text))
                map.Add("HR_Confirmation_Date", txtHRConfirmationDate.Text);
            else map.Add("HR_Confirmation_Date", null);

            map.Add("Id", lbxBossConfirmedSMETList.SelectedValue);
            return map;
        }

        //Options For Cancel The Request

        private bool BossAllowed()
        {
            // Approval is read back from the text written by the selection handler. Whitespace is
            // stripped and the result compared with the approved text, so only a row whose column
            // 10 was "1" counts as allowed.
            return string.Equals(Regex.Replace(txtBossDecition.Text, @"\s", ""), Regex.Replace("ተፈቅዷል", @"\s", ""),
                                 StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Gates the actions on the loaded request. Without boss approval, cancel appears and
        /// confirm is disabled. With approval, confirm is enabled and cancel is hidden. It must run
        /// after txtBossDecition has been filled.
        /// </summary>
        private void RenderCanceRequest()
        {
            if (!BossAllowed())
            {
                btnCancelRequest.Visible = true;
                btnUnconfirnedConfirm.Enabled = false;
            }
            else
            {
                btnCancelRequest.Visible = false;
                btnUnconfirnedConfirm.Enabled = true;

            }
        }

        //****************************************ChangetoEthiopian**************************************//
        protected string ChangeToEthiopian(string date)
        {
            // Null or empty input returns an empty string without calling the converter.
            if (date == null || date.Equals("")) return "";
            else
            {

                ZENNORIA.Supporting_Tools.DateConverter dateConverter = new ZENNORIA.Supporting_Tools.DateConverter();
                // The input is parsed by Convert.ToDateTime under the current culture and
                // rewritten as MM/dd/yyyy, the form handed to the converter. Text that does not
                // parse as a date throws FormatException.
                var date2 = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(date2);

            }
        }


        /// <summary>
        /// Passes the employee id and the request's type code to the controller, which updates that
        /// employee's status.
        /// </summary>
        private void SetAgelgayActivinessStatus(int ageId, int type)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController autoUpdateAgelgayStatus =
                new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();

            autoUpdateAgelgayStatus.SetAgelgayActivinessStatus(ageId, type);
        }


        #endregion

        #region Opretions

        /// <summary>
        /// Confirms the request selected in the decided list. A selection is required, because an
        /// empty SelectedValue makes Convert.ToInt32 throw.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller
                smetController =
                    new RegistrationControllers.HumanResourceControllers.
                        Sinbet_Egeda_Mot_Tureta_Controller();



            int smetId = Convert.ToInt32(lbxBossConfirmedSMETList.SelectedValue);

            // The row is reloaded here instead of being read from the text boxes, so the employee
            // id and type code used below come from stored data.
            System.Data.DataTable smetData =
                smetController.LoadBossCOnfirmedSibetMotEgedaTuretaInformation(smetId);

            // The && short-circuits. AssureSMEData runs only when the row exists, and the status
            // update below runs only when both checks succeed.
            if (smetData.Rows.Count > 0 &&
                smetController.AssureSMEData(Session["UserID"].ToString(), txtHRConfirmationDate.Text, smetId))
            {
                // Column 1 is the employee id and column 2 the type code. For example, a type-3
                // row for employee 7 calls the status update with (7, 3).
                SetAgelgayActivinessStatus(Convert.ToInt32(smetData.Rows[0].ItemArray[1].ToString()),
                                           Convert.ToInt32(smetData.Rows[0].ItemArray[2].ToString()));
                RadNotification2.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";

                RadNotification2.ContentIcon = "Ok";
                RadNotification2.Show();
                // After success, the decided list is refilled and the detail fields are hidden.
                // The letter button appears, and that letter is built for the id still held in
                // Session SMET_ID.
                FillBossCOnfirmedInformationListBox();
                btnGenerateConfirmationLetter.Visible = true;

                RenderHRUnConfirmedNon();

                btnUnconfirnedConfirm.Visible = false;



            }
            else
            {
                // On failure no field or list changes, so the user can retry with the same
                // selection.
                RadNotification2.Text = "ይቅርታ ኂደቱ አልተረጋገጠም";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// Shows only the decided list panel. The detail fields keep whatever visibility they
        /// already had.
        /// </summary>
        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderPanel2();

        }

        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {

            // This handler is reachable only after RenderCanceRequest has shown the cancel button,
            // that is, when the loaded request was not approved.
            ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller
                cancelSMETRequest =
                    new RegistrationControllers.HumanResourceControllers.
                        Sinbet_Egeda_Mot_Tureta_Controller();

            // The cancellation is recorded with the HR date text as it stands. The request id comes
            // from the decided list's selection.
            if (cancelSMETRequest.CancelSMETRequest(txtHRConfirmationDate.Text, Convert.ToInt32(lbxBossConfirmedSMETList.SelectedValue)))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ ተቋርጧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                // On success, the decided list is reloaded and the decided-request fields are
                // hidden. On a false result, nothing on the page changes.
                FillBossCOnfirmedInformationListBox();
                RenderHRUnConfirmedNon();
                // RenderHRUnConfirmedNon does not touch the cancel button, so it is hidden here
                // explicitly.
                btnCancelRequest.Visible = false;

            }
        }

        /// <summary>
        /// Loads the selected decided request into the detail fields. An empty selection does
        /// nothing.
        /// </summary>
        protected void lbxBossConfirmedAnnualLeaveList_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (lbxBossConfirmedSMETList.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller
                    smetController =
                        new RegistrationControllers.HumanResourceControllers.
                            Sinbet_Egeda_Mot_Tureta_Controller();

                // Column positions used below are 0 request id, 1 employee id, 2 type code, 3
                // reason, 4 start date, 5 returning date, 6 HR note, 7 request date, 8 boss
                // confirmation date, 9 boss comment, 10 decision flag and 11 employee name.
                System.Data.DataTable smetData =
                    smetController.LoadBossCOnfirmedSibetMotEgedaTuretaInformation(Convert.ToInt32(lbxBossConfirmedSMETList.SelectedValue));

                if (smetData.Rows.Count > 0)
                {
                    txtAgelgayId.Text = smetData.Rows[0].ItemArray[1].ToString();

                    // A database null becomes an empty string through ToString. Each field is
                    // therefore always overwritten and never keeps the previous request's value.
                    if (smetData.Rows[0].ItemArray[11].ToString() != "")
                        txtAgelgayName.Text = smetData.Rows[0].ItemArray[11].ToString();
                    else txtAgelgayName.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[3].ToString() != "")
                        txtReason.Text = smetData.Rows[0].ItemArray[3].ToString();
                    else txtReason.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[2].ToString() != "")
                        txtTypeId.Text = smetData.Rows[0].ItemArray[2].ToString();
                    else txtTypeId.Text = string.Empty;

                    // The four checks are separate ifs, not else-if, but they test the same value,
                    // so at most one matches. A code outside 3 to 6 runs no Render method and
                    // leaves txtType and the dates holding the earlier request's values.
                    if (smetData.Rows[0].ItemArray[2].ToString() == "3")
                    {
                        // Type 3 is the only branch that also reads column 5 into the returning
                        // date.
                        txtType.Text = "እገዳ(ለተወሰነ ጊዜ)";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartDate.Text = string.Empty;

                        if (smetData.Rows[0].ItemArray[5].ToString() != "")
                            txtReturningDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[5].ToString());
                        else txtReturningDate.Text = string.Empty;

                        RenderEgeda();
                    }
                        if (smetData.Rows[0].ItemArray[2].ToString() == "4")
                    {
                        txtType.Text = "ስንብት";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartDate.Text = string.Empty;


                        RenderSenbit();
                    }
                        if (smetData.Rows[0].ItemArray[2].ToString() == "5")
                    {
                        txtType.Text = "ጡረታ";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartDate.Text = string.Empty;

                        RenderTureta();
                    }
                        if (smetData.Rows[0].ItemArray[2].ToString() == "6")
                    {
                        txtType.Text = "ሞት";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartDate.Text = string.Empty;

                        RenderMote();
                    }



                    // The HR note and boss comment are copied as stored, while the request and
                    // boss dates in columns 7 and 8 go through ChangeToEthiopian.
                    if (smetData.Rows[0].ItemArray[6].ToString() != "")
                        txtHRNote.Text = smetData.Rows[0].ItemArray[6].ToString();
                    else txtHRNote.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[7].ToString() != "")
                        txtRequesDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[7].ToString());
                    else txtRequesDate.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[8].ToString() != "")
                        txtBossConfirmationDate.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[8].ToString());
                    else txtBossConfirmationDate.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[9].ToString() != "")
                        txtBossCOmment.Text = smetData.Rows[0].ItemArray[9].ToString();
                    else txtBossCOmment.Text = string.Empty;

                    // getting id
                    txtSMETId.Text = smetData.Rows[0].ItemArray[0].ToString();
                    // Session SMET_ID keeps the selected id across postbacks. The letter handler
                    // reads it even after the list has been refilled.
                    Session["SMET_ID"] = smetData.Rows[0].ItemArray[0].ToString();
                    //--------------End----------------//



                    if (smetData.Rows[0].ItemArray[10].ToString() == "1")
                    {
                        // Column 10 equal to "1" yields the approved text. Any other value,
                        // including empty, yields the refused text, which BossAllowed then reads.
                        txtBossDecition.Text = "ተፈቅዷል";
                    }
                    else
                    {
                        txtBossDecition.Text = "አልተፈቀደም";
                    }

                    // Runs last so it reads the decision text written just above.
                    RenderCanceRequest();

                }
            }



        }


        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing resets the date to today, so a following confirm or cancel still sends a date.
            txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));

        }
        #endregion

        #region WaitingList

        /// <summary>
        /// Fills the waiting-list detail area for the selected request. Unlike the decided handler,
        /// it looks the name up with GetFullNameById from column 1, writes no Session value and
        /// enables no action.
        /// </summary>
        protected void lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxBossUnconfirmedSMETList.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller
                    smetController =
                        new RegistrationControllers.HumanResourceControllers.
                            Sinbet_Egeda_Mot_Tureta_Controller();

                System.Data.DataTable smetData =
                    smetController.LoadBossUnConfirmedSibetMotEgedaTuretaInformation(Convert.ToInt32(lbxBossUnconfirmedSMETList.SelectedValue));

                if (smetData.Rows.Count > 0)
                {


                    // An empty employee id leaves the name empty instead of reaching
                    // Convert.ToInt32.
                    if (smetData.Rows[0].ItemArray[1].ToString() != "")
                        txtAgelgayNameW.Text =
                            GetFullNameById(Convert.ToInt32(smetData.Rows[0].ItemArray[1].ToString()));
                    else txtAgelgayNameW.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[3].ToString() != "")
                        txtReasonW.Text = smetData.Rows[0].ItemArray[3].ToString();
                    else txtReasonW.Text = string.Empty;

                    // As in the decided handler, separate ifs select at most one layout, and only
                    // type 3 fills the returning date.
                    if (smetData.Rows[0].ItemArray[2].ToString() == "3")
                    {
                        txtTypeW.Text = "እገዳ(ለተወሰነ ጊዜ)";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartingDateW.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartingDateW.Text = string.Empty;

                        if (smetData.Rows[0].ItemArray[5].ToString() != "")
                            txtReturningDateW.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[5].ToString());
                        else txtReturningDateW.Text = string.Empty;

                        RenderEgedaW();
                    }
                    if (smetData.Rows[0].ItemArray[2].ToString() == "4")
                    {
                        txtTypeW.Text = "ስንብት";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartingDateW.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartingDateW.Text = string.Empty;

                        RenderSenbitW();
                    }
                    if (smetData.Rows[0].ItemArray[2].ToString() == "5")
                    {
                        txtTypeW.Text = "ጡረታ";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartingDateW.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartingDateW.Text = string.Empty;

                        RenderTuretaW();
                    }
                    if (smetData.Rows[0].ItemArray[2].ToString() == "6")
                    {
                        txtTypeW.Text = "ሞት";

                        if (smetData.Rows[0].ItemArray[4].ToString() != "")
                            txtStartingDateW.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[4].ToString());
                        else txtStartingDateW.Text = string.Empty;

                        RenderMoteW();
                    }



                    if (smetData.Rows[0].ItemArray[6].ToString() != "")
                        txtHRNOteW.Text = smetData.Rows[0].ItemArray[6].ToString();
                    else txtHRNOteW.Text = string.Empty;

                    if (smetData.Rows[0].ItemArray[7].ToString() != "")
                        txtRequestingDateW.Text = ChangeToEthiopian(smetData.Rows[0].ItemArray[7].ToString());
                    else txtRequestingDateW.Text = string.Empty;
                }
            }

        }
        #endregion

        /// <summary>
        /// Builds a letter for the request id held in Session SMET_ID, which was set by the last
        /// selection in the decided list. If that Session value is missing, ToString throws.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {

            ZENNORIA.RegistrationControllers.HumanResourceControllers.Sinbet_Egeda_Mot_Tureta_Controller
             smetController =
                 new RegistrationControllers.HumanResourceControllers.
                     Sinbet_Egeda_Mot_Tureta_Controller();

            System.Data.DataTable smetData =
                smetController.LoadBossCOnfirmedSibetMotEgedaTuretaInformation(Convert.ToInt32(Session["SMET_ID"].ToString()));

            if (smetData.Rows.Count > 0)
            {



                // The report class is chosen by the type code in column 2, and each class receives
                // the same three parameters.
                if (smetData.Rows[0].ItemArray[2].ToString() == "3")
                {
                    ZENNORIA.Certificates_and_Letters.GenerateEmployeeGiziawiEgedaDesigner report =
                        new ZENNORIA.Certificates_and_Letters.GenerateEmployeeGiziawiEgedaDesigner();

                    // employeeId comes from column 1, employeeName is passed as a single space,
                    // and reportDate is today's local date passed through ChangeToEthiopian.
                    report.ReportParameters["employeeId"].Value =
                           Convert.ToInt32(smetData.Rows[0].ItemArray[1].ToString());

                    report.ReportParameters["employeeName"].Value = " ";

                    report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                    // The viewer gets the report and is made visible, then the tooltip is shown,
                    // so the letter appears inside that tooltip.
                    rvSMETForLetter.Report = report;


                    rvSMETForLetter.Visible = true;
                    ttForReport.Show();
                }

                else
                    if (smetData.Rows[0].ItemArray[2].ToString() == "4")
                    {
                        ZENNORIA.Certificates_and_Letters.GenerateEmployeeSinbitDesigner report =
                        new ZENNORIA.Certificates_and_Letters.GenerateEmployeeSinbitDesigner();

                        report.ReportParameters["employeeId"].Value =
                               Convert.ToInt32(smetData.Rows[0].ItemArray[1].ToString());

                        report.ReportParameters["employeeName"].Value = " ";

                        report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                        rvSMETForLetter.Report = report;


                        rvSMETForLetter.Visible = true;
                        ttForReport.Show();
                    }
                else
                        if (smetData.Rows[0].ItemArray[2].ToString() == "5")
                        {
                            ZENNORIA.Certificates_and_Letters.GenerateEmployeeTuretaDesigner report =
                            new ZENNORIA.Certificates_and_Letters.GenerateEmployeeTuretaDesigner();

                            report.ReportParameters["employeeId"].Value =
                                   Convert.ToInt32(smetData.Rows[0].ItemArray[1].ToString());

                            report.ReportParameters["employeeName"].Value = " ";

                            report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                            rvSMETForLetter.Report = report;
                            rvSMETForLetter.Visible = true;
                            ttForReport.Show();
                        }
                        else
                            if (smetData.Rows[0].ItemArray[2].ToString() == "6")
                            {
                                ZENNORIA.Certificates_and_Letters.GenerateEmployeeMotDesigner report =
                                new ZENNORIA.Certificates_and_Letters.GenerateEmployeeMotDesigner();

                                report.ReportParameters["employeeId"].Value =
                                       Convert.ToInt32(smetData.Rows[0].ItemArray[1].ToString());

                                report.ReportParameters["employeeName"].Value = " ";

                                report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));


                                rvSMETForLetter.Report = report;
                                rvSMETForLetter.Visible = true;
                                ttForReport.Show();
                            }

            }
            else
            {
                // When no row is found, the notification shows the id that was looked up.
                RadNotification2.Text = "Id= " + Session["SMET_ID"].ToString();
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
            // The button is hidden on every path, including a type code that produced no report.
            // It reappears only after the next successful confirm.
            btnGenerateConfirmationLetter.Visible = false;
        }

    }
}
