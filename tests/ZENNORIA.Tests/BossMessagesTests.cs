/*
 * Checks the message counter in the master page above the boss's withdrawal confirmation page. It
 * first marks every open boss confirmation in the listed tables as answered and every suspension
 * as returned. With that done, the counter must show its no-messages text in red and no per-kind
 * link other than the purchase-request one. The test then seeds two withdrawals, one new staff
 * member and two suspensions. It expects a green total of four and a separate counted link for
 * recruitment, withdrawals and suspensions that are due.
 */
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>The boss's message master (ResponsibleConfirmationa.master) above his confirmation pages.</summary>
    [Collection("site")]
    public class BossMessagesTests
    {
        private const string Page = "Confirmations/BossWithdrawalConfirmation.aspx";

        [Fact]
        public async Task Master_SaysNoMessages_ThenCountsEachKindWithItsLink_AndTheSuspensionsWhoseDeadlineHasCome()
        {
            var c = await Open(Page);
            // The database is shared by the "site" collection, so rows left by other tests with a
            // null Boss_Confirmation would still be counted as messages and break the empty-state
            // check.
            foreach (string table in new[] { "Agelgay", "AnnualLeave", "EdgetZiwuwur", "Sinbet_Egeda_Mot_Tureta", "Wukilna", "AssetTransaction",
                "EletKirstina", "Gabcha", "LiyuLiyuWochiwoch" })
                Db.Rows("UPDATE " + table + " SET Boss_Confirmation = '0' WHERE Boss_Confirmation IS NULL");
            // Suspensions are also gated by Returned, so that column is set as well before the
            // empty-state check.
            Db.Rows("UPDATE Sinbet_Egeda_Mot_Tureta SET Returned = '1' WHERE Returned IS NULL");
            string html = await c.Get(Page);
            Assert.Contains("<span id=\"ctl00_ctl00_MainContent_hprCount\" style=\"color:Red;\"> ለጊዜው ምንም መልእክት የለም \n !</span>", html);
            // The negative lookahead lets the purchase-request link stay while failing on any
            // other hprFor link.
            Assert.DoesNotMatch("MainContent_hprFor(?!PuchaseRequest)", html);

            Insert("LiyuLiyuWochiwoch", "Date, Withdrawal_Reason, Amount", "2024-09-11", 1, 500);
            Insert("LiyuLiyuWochiwoch", "Date, Withdrawal_Reason, Amount", "2024-09-12", 2, 700);
            string staff = Insert("Agelgay", "Agelgay_First_Name", "አዲስ ተቀጣሪ");
            // Both suspensions are confirmed by boss and HR, but only this one has an end that has
            // already passed; the far-future one must not be counted. The total is 1 recruit + 2
            // withdrawals + 1 due suspension = 4.
            Insert("Sinbet_Egeda_Mot_Tureta", "Agelgay_Id, Type, Boss_Confirmation, HR_Confirmation, Start_Date, End_Date", staff, "3", "1", "1", "2024-09-11", "2024-10-11");
            Insert("Sinbet_Egeda_Mot_Tureta", "Agelgay_Id, Type, Boss_Confirmation, HR_Confirmation, Start_Date, End_Date", staff, "3", "1", "1", "2024-09-11", "2099-10-11");
            html = await c.Get(Page);
            Assert.Contains("style=\"color:Green;\">4 መልእክቶች መጥተዋል፤ ለመክፈት ሊንኮችን ይጫኑ <br/></span>", html);
            Assert.Contains("href=\"BossRecurimentConfirmation.aspx\">1የቅጥር መልዕክት<br/></a>", html);
            Assert.Contains("href=\"BossWithdrawalConfirmation.aspx\">2 የገንዘብ ወጪ መልክቶች<br/></a>", html);
            Assert.Contains("href=\"../Registrations/HumanResourceRegistration/Egeda_ReturnForBoss.aspx\">1 ቀኑ  የደረሰ  የዕገዳ መልዕክት<br/></a>", html);
            // No annual leave row was added, so that kind gets no link.
            Assert.DoesNotContain("MainContent_hprForAnnualLeave", html);
        }
    }
}
