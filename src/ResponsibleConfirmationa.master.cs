/*
 * Master page that shows a confirmer how many items await them in each module. On first load
 * BossMessages asks one controller per category for its unconfirmed rows. For each non-empty
 * result it sets the matching link's text to the row count with a singular or plural label, makes
 * the link visible and adds the count to a running total. The total then sets the summary label:
 * green with the count when anything is pending, red with a notice otherwise. The two public
 * Refresh methods repeat only the recruitment and annual-leave steps, always with the plural
 * label, and leave the total unchanged.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.AllocationControllers;
using System.Data.SqlClient;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIAEntity;
using System.Drawing;
using ZENNORIA.FinancialControllers;
using Telerik.Web.UI;

namespace ZENNORIA
{
    public partial class ResponsibleConfirmationa : System.Web.UI.MasterPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            // Counts are computed only on the first request; on postbacks the link text and
            // visibility come from view state.
            if (!IsPostBack)
            {

                BossMessages();
            }
            
            
          
        }
        /// <summary>
        /// Can only show the link: an empty result leaves text and visibility as they were, so a
        /// count that has dropped to zero stays on screen.
        /// </summary>
        public void RefreshAnnualLeaveMessage()
        {
            AnnualLeaveController _AnnualLeaveController = new AnnualLeaveController();
            DataTable dt7 = _AnnualLeaveController.LoadBossUnconfirmedAnnualLeaveForBoss();
            if (dt7.Rows.Count > 0)
            {
                hprForAnnualLeave.Text = dt7.Rows.Count + " የዓመት እረፍት መልክቶች<br/>";
                hprForAnnualLeave.Visible = true;
            }
        }

        public void RefreshRecuitmentMessage()
        {
            AgelgayInformationController _AgelgayInformationController = new AgelgayInformationController();
            DataTable dt = _AgelgayInformationController.LoadBossUnconfirmedRecuriments();
            if (dt.Rows.Count > 0)
            {
                hprForRecuitment.Text = dt.Rows.Count + " የቅጥር መልክቶች!<br/>";
                hprForRecuitment.Visible = true;
            }
        }


        /// <summary>
        /// Each category block stands alone; one with no rows leaves its link untouched and adds
        /// nothing, so 2 recruitments, 0 leaves and 3 withdrawals give a total of 5.
        /// </summary>
        public void BossMessages()
        {
            int TotalMessage = 0;
            AgelgayInformationController _AgelgayInformationController = new AgelgayInformationController();
            DataTable dt = _AgelgayInformationController.LoadBossUnconfirmedRecuriments();
            if (dt.Rows.Count > 0)
            {
                // Exactly one row picks the singular label, and two or more pick the plural one.
                if (dt.Rows.Count == 1)

                    hprForRecuitment.Text = dt.Rows.Count + "የቅጥር መልዕክት<br/>";
                else

                    hprForRecuitment.Text = dt.Rows.Count + "የቅጥር መልክቶች<br/>";
                hprForRecuitment.Visible = true;
                TotalMessage = TotalMessage + dt.Rows.Count;
            }



            AnnualLeaveController _AnnualLeaveController = new AnnualLeaveController();
            DataTable dt7 = _AnnualLeaveController.LoadBossUnconfirmedAnnualLeaveForBoss();
            if (dt7.Rows.Count > 0)
            {

                if (dt7.Rows.Count == 1)

                    hprForAnnualLeave.Text = dt7.Rows.Count + "የዓመት እረፍት መልዕክት<br/>";
                else

                    hprForAnnualLeave.Text = dt7.Rows.Count + " የዓመት እረፍት መልክቶች<br/>";
                hprForAnnualLeave.Visible = true;
                TotalMessage = TotalMessage + dt7.Rows.Count;

            }

            EdgetZiwuwurController _EdgetZiwuwurController = new EdgetZiwuwurController();
            DataTable dt8 = _EdgetZiwuwurController.LoadBossUnconfirmedEdgetZwuwurForBoss();
            if (dt8.Rows.Count > 0)
            {

                if (dt8.Rows.Count == 1)

                    hprForPromotion.Text = dt8.Rows.Count + "የእድገትና ዝውውሮች መልዕክት<br/>";
                else

                    hprForPromotion.Text = dt8.Rows.Count + " የእድገትና ዝውውሮች መልክቶች<br/>";
                hprForPromotion.Visible = true;
                TotalMessage = TotalMessage + dt8.Rows.Count;

            }

            // This controller type is used twice: here for the items awaiting confirmation, and
            // further down through a second instance for LoadSuspentionMemebersDeadLineOn, whose
            // rows are counted separately into the total.
            Sinbet_Egeda_Mot_Tureta_Controller _Sinbet_Egeda_Mot_Tureta_Controller = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt9 = _Sinbet_Egeda_Mot_Tureta_Controller.LoadSibetMotEgedaTuretaInformationForBoss();
            if (dt9.Rows.Count > 0)
            {
                if (dt9.Rows.Count == 1)

                    hprForSMET.Text = dt9.Rows.Count + "የስንብት ሞት እገዳና ጡረታ መልዕክት<br/>";
                else

                    hprForSMET.Text = dt9.Rows.Count + " የስንብት ሞት እገዳና ጡረታ መልክቶች<br/>";
                hprForSMET.Visible = true;
                TotalMessage = TotalMessage + dt9.Rows.Count;
            }


            SpecialRepresentationsController _SpecialRepresentationsController = new SpecialRepresentationsController();
            DataTable dt10 = _SpecialRepresentationsController.LoadBossUnconfirmedWukilnaList();
            if (dt10.Rows.Count > 0)
            {

                if (dt10.Rows.Count == 1)

                    hprForRepresentations.Text = dt10.Rows.Count + "የውክልና መልዕክት<br/>";
                else

                    hprForRepresentations.Text = dt10.Rows.Count + " የውክልና መልክቶች<br/>";
                hprForRepresentations.Visible = true;
                TotalMessage = TotalMessage + dt10.Rows.Count;
            }



            // Asset transaction rows are counted the same way, one link line per non-empty result.
            Asset_Wuset_Kiray_Sitota_Shiyach_Controller _Asset_Wuset_Kiray_Sitota_Shiyach_Controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable dt11 = _Asset_Wuset_Kiray_Sitota_Shiyach_Controller.LoadBossUnconfirmedTransactions();
            if (dt11.Rows.Count > 0)
            {

                if (dt11.Rows.Count == 1)

                    hprForAssetTransactions.Text = dt11.Rows.Count + "የቁሳቁስ ዝውውር መልዕክት<br/>";
                else

                    hprForAssetTransactions.Text = dt11.Rows.Count + "የቁሳቁስ ዝውውር መልክቶች<br/>";
                hprForAssetTransactions.Visible = true;
                TotalMessage = TotalMessage + dt11.Rows.Count;

            }
            EletKirstinaInformationController _EletKirstinaInformationController = new EletKirstinaInformationController();
            DataTable dt12 = _EletKirstinaInformationController.LoadKirstnaInformationFForBoss();
            if (dt12.Rows.Count > 0)
            {

                if (dt12.Rows.Count == 1)

                    hprForKirstnaRegistration.Text = dt12.Rows.Count + "ክርስትና ምዝገባ መልዕክት<br/>";
                else

                    hprForKirstnaRegistration.Text = dt12.Rows.Count + " የክርስትና ምዝገባ መልክቶች<br/>";
                hprForKirstnaRegistration.Visible = true;
                TotalMessage = TotalMessage + dt12.Rows.Count;

            }

            GabchaRegistrationController _GabchaRegistrationController = new GabchaRegistrationController();
            DataTable dt13 = _GabchaRegistrationController.LoadGabchaInformationFForBoss();
            if (dt13.Rows.Count > 0)
            {

                if (dt13.Rows.Count == 1)

                    hprForGabchaRegistration.Text = dt13.Rows.Count + "የጋብቻ ምዝገባ መልዕክት<br/>";
                else

                    hprForGabchaRegistration.Text = dt13.Rows.Count + " የጋብቻ ምዝገባ መልክቶች<br/>";
                hprForGabchaRegistration.Visible = true;
                TotalMessage = TotalMessage + dt13.Rows.Count;

            }

            LiyuliyuWochiwochController _LiyuliyuWochiwochController = new LiyuliyuWochiwochController();

            DataTable dt2 = _LiyuliyuWochiwochController.LoadWOchiInformationForBoss();
            if (dt2.Rows.Count > 0)
            {

                if (dt2.Rows.Count == 1)

                    hprForWithdrawal.Text = dt2.Rows.Count + "የገንዘብ ወጪ መልዕክት<br/>";
                else

                    hprForWithdrawal.Text = dt2.Rows.Count + " የገንዘብ ወጪ መልክቶች<br/>";
                hprForWithdrawal.Visible = true;
                TotalMessage = TotalMessage + dt2.Rows.Count;

            }


            // Unlike the other blocks, this count reflects deadlines that have been reached rather
            // than items awaiting confirmation.
            Sinbet_Egeda_Mot_Tureta_Controller _Sinbet_Egeda_Mot_Tureta_Controller1 = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dt19 = _Sinbet_Egeda_Mot_Tureta_Controller1.LoadSuspentionMemebersDeadLineOn();
            if (dt19.Rows.Count > 0)
            {
                if (dt19.Rows.Count == 1)
                    hprEgeda.Text = dt19.Rows.Count + " ቀኑ  የደረሰ  የዕገዳ መልዕክት<br/>";
                else
                    hprEgeda.Text = dt19.Rows.Count + " ቀናቸው የደረሱ የዕገዳ  መልክቶች<br/>";
                hprEgeda.Visible = true;
                TotalMessage = TotalMessage + dt19.Rows.Count;

            }
           
          
           

            // Zero means every category returned no rows, so the red notice is shown and no
            // category link is made visible by this method.
            if (TotalMessage > 0)
            {
                hprCount.Text = TotalMessage + " መልእክቶች መጥተዋል፤ ለመክፈት ሊንኮችን ይጫኑ <br/>";
                hprCount.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                hprCount.Text = " ለጊዜው ምንም መልእክት የለም \n !";
                hprCount.ForeColor =Color.Red;
            }
          
        }
    }
}
