/*
 * Tests the boss and HR confirmation pages under Confirmations/. Each test inserts its own
 * requests (Request) or cases (Case) straight into the tables, then drives the pages through
 * WebFormsClient postbacks. Results are checked in the returned markup (option lists, field
 * values, notifications) and with SQL on EdgetZiwuwur, Sinbet_Egeda_Mot_Tureta and Agelgay.
 * Selection and action are separate postbacks: a selection posts the list in __EVENTTARGET, and
 * each following post repeats the selected id beside the button. Several tests leave a second
 * client open on the same item, then make it act after the first has finished, to show that a
 * decision or execution is refused the second time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Promotions/transfers and dismissal/suspension/retirement/death: the boss decides once,
    /// HR carries out an approved request (the staff record follows) or cancels a refused one, and prints its letter.</summary>
    [Collection("site")]
    public class MovementConfirmationTests
    {
        /// <summary>
        /// Folder prefix of every page URL in these tests.
        /// </summary>
        private const string Dir = "Confirmations/";

        [Fact]
        public async Task Boss_ApprovesOnePromotion_RefusesAnotherOnlyWithAComment_AndCannotDecideEitherAgain()
        {
            var c = await Open(Dir + "EdgetZiwuwur.aspx");
            // Two AgelglotZerf rows whose ids serve as the current and next sector of both
            // requests.
            string from = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ሰንበት ትምህርት ቤት"), to = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ልማት ክፍል");
            // Both requests are inserted with no boss decision, so both are waiting.
            string[] ids = { Request("ዳዊት", from, to, null), Request("ሰላም", from, to, null) };
            await c.Get(Dir + "EdgetZiwuwur.aspx");
            // An option's text is the first and middle name followed by the target sector in
            // parentheses.
            Assert.Contains("<option value=\"" + ids[1] + "\">ሰላም ተስፋዬ (ልማት ክፍል)</option>", c.Html);
            // The pick tuple is reused. Posted with __EVENTTARGET it selects the request; posted
            // beside a button it keeps that selection for the button's handler.
            var pick = (B + "lbxBossEdgetZiwuwuwrList", ids[0]);
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", ("__EVENTTARGET", B + "lbxBossEdgetZiwuwuwrList"), pick);
            Assert.Equal("ሰንበት ትምህርት ቤት", Value(c.Html, "txtCurrentSiraZerf"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtStartingDate"));
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", pick, (B + "btnClear", "አጽዳ"));    // after Clear the same request can be picked and decided
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", ("__EVENTTARGET", B + "lbxBossEdgetZiwuwuwrList"), pick);
            Assert.Matches("rbxConfirmationType\" value=\"1\" />", c.Html);               // the decision and Confirm are enabled again
            Assert.Matches("btnConfirm\" value=\"[^\"]*\" id=", c.Html);
            var other = await Open(Dir + "EdgetZiwuwur.aspx");   // a second boss with the same request open
            await other.PostBack(Dir + "EdgetZiwuwur.aspx", ("__EVENTTARGET", B + "lbxBossEdgetZiwuwuwrList"), pick);
            // "1" approves the request.
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", pick, (B + "rbxConfirmationType", "1"), (B + "btnConfirm", "አረጋግጥ"));
            Assert.Equal("መልእክቱ በትክክል ተልኳል", Note(c.Html));

            pick = (B + "lbxBossEdgetZiwuwuwrList", ids[1]);
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", ("__EVENTTARGET", B + "lbxBossEdgetZiwuwuwrList"), pick);
            // Refusing ("0") without a comment only shows a prompt. The next post adds a comment
            // and is accepted.
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", pick, (B + "rbxConfirmationType", "0"), (B + "btnConfirm", "አረጋግጥ"));
            Assert.Equal("እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ", Note(c.Html));
            await c.PostBack(Dir + "EdgetZiwuwur.aspx", pick, (B + "rbxConfirmationType", "0"), (B + "txtBossComment", "በጀት የለም"), (B + "btnConfirm", "አረጋግጥ"));
            Assert.Equal("መልእክቱ በትክክል ተልኳል", Note(c.Html));
            // Both decided requests have left the boss's list.
            foreach (string id in ids) Assert.DoesNotContain("<option value=\"" + id + "\">", c.Html);
            // Each row is the decision, the comment ('' through IFNULL when none was given) and
            // Boss_UserID, read as 1.
            var expected = new[] { new object[] { "1", "", 1L }, new object[] { "0", "በጀት የለም", 1L } };
            Assert.Equal(expected, ids.Select(id => Decision("EdgetZiwuwur", id)));

            await other.PostBack(Dir + "EdgetZiwuwur.aspx", (B + "lbxBossEdgetZiwuwuwrList", ids[0]), (B + "rbxConfirmationType", "0"),
                (B + "txtBossComment", "ተሳስቻለሁ"), (B + "btnConfirm", "አረጋግጥ"));
            Assert.Equal("ይቅርታ አልተላከም", Note(other.Html));
            Assert.Equal(expected[0], Decision("EdgetZiwuwur", ids[0]));
        }

        [Fact]
        public async Task Boss_DecidesDismissalAndSuspension_AndTheListEmptiesAfterTheLast()
        {
            var c = await Open(Dir + "BossEdgetSinbetConfirmation.aspx");
            // Marks every older waiting case as refused, so the list holds only this test's two
            // cases and the final check that no option remains is meaningful.
            Exec("UPDATE Sinbet_Egeda_Mot_Tureta SET Boss_Confirmation = '0' WHERE Boss_Confirmation IS NULL");
            // Case gives an End_Date only for type "3", so the first case has a return date and
            // the second has none.
            string[] ids = { Case("ታገደ", "3", null, null), Case("ተሰናበተ", "4", null, null) };
            await c.Get(Dir + "BossEdgetSinbetConfirmation.aspx");
            Assert.Contains("<option value=\"" + ids[1] + "\">ተሰናበተ ገብሬ</option>", c.Html);
            var pick = (B + "lbxBossUnconfirmedAnnualLeaveList", ids[0]);
            await c.PostBack(Dir + "BossEdgetSinbetConfirmation.aspx", ("__EVENTTARGET", B + "lbxBossUnconfirmedAnnualLeaveList"), pick);
            Assert.Equal("እገዳ(ለተወሰነ ጊዜ)", Value(c.Html, "txtType"));
            Assert.Equal("ጥቅምት 1, 2017", Value(c.Html, "txtReturningDate"));
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtBossName"));
            // Sending without choosing a decision is refused with a prompt.
            await c.PostBack(Dir + "BossEdgetSinbetConfirmation.aspx", pick, (B + "btnSend", "አረጋግጥ"));
            Assert.Equal("እባክዎትን የፈቃድ ማረጋገጫወን ይምረጡ", Note(c.Html));
            await c.PostBack(Dir + "BossEdgetSinbetConfirmation.aspx", pick, (B + "rbxConfirmationType", "1"), (B + "btnSend", "አረጋግጥ"));
            Assert.Equal("መልእክቱ በትክክል ተልኳል", Note(c.Html));

            pick = (B + "lbxBossUnconfirmedAnnualLeaveList", ids[1]);
            await c.PostBack(Dir + "BossEdgetSinbetConfirmation.aspx", ("__EVENTTARGET", B + "lbxBossUnconfirmedAnnualLeaveList"), pick);
            Assert.Equal("ስንብት", Value(c.Html, "txtType"));
            // This page's comment box is posted under the name txtBossCOmment.
            await c.PostBack(Dir + "BossEdgetSinbetConfirmation.aspx", pick, (B + "rbxConfirmationType", "0"), (B + "txtBossCOmment", "ይጣራ"),
                (B + "btnSend", "አረጋግጥ"));
            Assert.Equal("መልእክቱ በትክክል ተልኳል", Note(c.Html));
            // After the last decision no option is left in the markup.
            Assert.DoesNotContain("<option ", c.Html);
            Assert.Equal(new[] { new object[] { "1", "", 1L }, new object[] { "0", "ይጣራ", 1L } }, ids.Select(id => Decision("Sinbet_Egeda_Mot_Tureta", id)));
        }

        [Fact]
        public async Task Hr_CarriesOutAnApprovedPromotion_SoTheStaffMovesWithTheNewSalary_CancelsARefusedOne_AndPrintsTheLetter()
        {
            const string page = Dir + "HRedgetZiwuwuwrConfirmation.aspx";
            var c = await Open(page);
            string from = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ካህናት ክፍል"), to = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ትምህርት ክፍል");
            // The requests are approved, refused and waiting, in that order.
            string[] ids = { Request("ዮሐንስ", from, to, "1"), Request("ማርታ", from, to, "0"), Request("ሳሙኤል", from, to, null) };
            string staff = Rows("SELECT CAST(Agelgay_Id AS TEXT) FROM EdgetZiwuwur WHERE Id = @p0", ids[0]).Single()[0].ToString();
            await c.Get(page);
            // The waiting list shows only the undecided request. The decided list shown next must
            // not contain it.
            await c.PostBack(page, (M + "btnWaitingTransactions", "x"));
            Assert.Contains("<option value=\"" + ids[2] + "\">ሳሙኤል ተስፋዬ (ትምህርት ክፍል)</option>", c.Html);
            foreach (string id in ids.Take(2)) Assert.DoesNotContain("<option value=\"" + id + "\">", c.Html);
            await c.PostBack(page, (M + "btnConfmedTransactions", "x"));
            Assert.DoesNotContain("<option value=\"" + ids[2] + "\">", c.Html);

            const string list = "lbxHRUnconfirmedEdgetZiwuwuwrList";
            var other = await CarryOut(c, page, list, "txtBossDecision", ids[0]);
            // After carrying out the approved request, the staff row has the new sector and
            // New_Salary, 5200 in place of 4000.
            Assert.Equal(new object[] { to, "5200" }, Rows("SELECT CAST(Agelgay_Yesira_Zerf AS TEXT), CAST(Agelgay_Demoz AS TEXT) FROM Agelgay WHERE Id = @p0", staff).Single());
            await c.PostBack(page, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            Assert.Contains("ለ ዮሐንስ ተስፋዬ ጉዳዩ፦ እድገት ከ መስከረም 1, 2017 ጀምሮ ከ ካህናት ክፍል ወደ ትምህርት ክፍል", StaffMovementTests.Letter(c.Html, "rvEdgetZiwuwueLetter"));
            // The second HR client, opened inside CarryOut on the same request, cannot carry it
            // out again.
            await other.PostBack(page, (M + list, ids[0]), (M + "btnUnconfirnedConfirm", "ፈጽም"));
            Assert.Equal("ሃላፊዎቸ ዝውውሩን አልፈቀዱም", Note(other.Html));
            await Cancel(c, page, list, "txtBossDecision", ids[1]);
            foreach (string id in ids.Take(2)) Assert.DoesNotContain("<option value=\"" + id + "\">", c.Html);
            // HR_Confirmation is "1" for the executed request, "0" for the cancelled one and unset
            // ('' through IFNULL) for the waiting one.
            Assert.Equal(new[] { "1", "0", "" }, ids.Select(id => Rows("SELECT IFNULL(HR_Confirmation, '') FROM EdgetZiwuwur WHERE Id = @p0", id).Single()[0]));
        }

        [Fact]
        public async Task Hr_CarriesOutATransferSavedWithoutANewSalary_SoTheStaffMovesKeepingTheCurrentOne_AndTheLetterGivesIt()
        {
            const string page = Dir + "HRedgetZiwuwuwrConfirmation.aspx";
            var c = await Open(page);
            string from = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ቤተ መጻሕፍት"), to = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ንብረት ክፍል");
            string id = Request("ኤልያስ", from, to, "1"), unpaid = Request("ዮናስ", from, to, "1");
            // Change_Type '2' with no New_Salary. After execution the staff keeps the current
            // 4000, and the letter states 4000.
            Exec("UPDATE EdgetZiwuwur SET Change_Type = '2', New_Salary = NULL WHERE Id = @p0", id);
            Exec("UPDATE EdgetZiwuwur SET Change_Type = '2', Current_Salary = NULL, New_Salary = NULL WHERE Id = @p0", unpaid);
            Exec("UPDATE Agelgay SET Agelgay_Demoz = NULL WHERE Id = (SELECT Agelgay_Id FROM EdgetZiwuwur WHERE Id = @p0)", unpaid);
            await c.Get(page);
            await c.PostBack(page, (M + "btnConfmedTransactions", "x"));
            await CarryOut(c, page, "lbxHRUnconfirmedEdgetZiwuwuwrList", "txtBossDecision", id);
            Assert.Equal(new object[] { to, "4000" }, Rows("SELECT CAST(Agelgay_Yesira_Zerf AS TEXT), CAST(Agelgay_Demoz AS TEXT) FROM Agelgay a " +
                "JOIN EdgetZiwuwur e ON e.Agelgay_Id = a.Id WHERE e.Id = @p0", id).Single());
            await c.PostBack(page, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            Assert.Contains("ወርሃዊ ደመወዝ፦ 4000 ብር", StaffMovementTests.Letter(c.Html, "rvEdgetZiwuwueLetter"));
            await c.Get(page);                                  // a staff member with no salary at all moves, his salary still unknown
            await c.PostBack(page, (M + "btnConfmedTransactions", "x"));
            await CarryOut(c, page, "lbxHRUnconfirmedEdgetZiwuwuwrList", "txtBossDecision", unpaid);
            Assert.Equal(new object[] { to, DBNull.Value, "1" }, Rows("SELECT CAST(Agelgay_Yesira_Zerf AS TEXT), Agelgay_Demoz, e.HR_Confirmation FROM Agelgay a " +
                "JOIN EdgetZiwuwur e ON e.Agelgay_Id = a.Id WHERE e.Id = @p0", unpaid).Single());
        }

        [Fact]
        public async Task Hr_CarriesOutAnApprovedDismissal_SettingTheStaffStatus_CancelsARefusedCase_AndPrintsTheLetter()
        {
            const string page = Dir + "HRSinbetEgedaTuretaMotConfirmation.aspx";
            var c = await Open(page);
            // The cases are an approved type "4", a refused type "4" with a comment, and a waiting
            // type "5".
            string[] ids = { Case("የተሰናበተ", "4", "1", null), Case("ያልተሰናበተ", "4", "0", "ይጣራ"), Case("የሚጠብቅ", "5", null, null) };
            string staff = Rows("SELECT CAST(Agelgay_Id AS TEXT) FROM Sinbet_Egeda_Mot_Tureta WHERE Id = @p0", ids[0]).Single()[0].ToString();
            await c.Get(page);
            await c.PostBack(page, (M + "btnWaitingTransactions", "x"));
            // The waiting list has its own detail boxes, named with a W suffix.
            var wait = (M + "lbxBossUnconfirmedSMETList", ids[2]);
            await c.PostBack(page, ("__EVENTTARGET", M + "lbxBossUnconfirmedSMETList"), wait);
            Assert.Equal("ጡረታ", Value(c.Html, "txtTypeW"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtStartingDateW"));
            // Switching to the decided list must drop the waiting case.
            await c.PostBack(page, wait, (M + "btnConfmedTransactions", "x"));
            Assert.DoesNotContain("<option value=\"" + ids[2] + "\">", c.Html);

            const string list = "lbxBossConfirmedSMETList";
            var other = await CarryOut(c, page, list, "txtBossDecition", ids[0]);
            // Carrying out the approved case sets the staff row's Agelgay_Activiness_Status to 4.
            Assert.Equal(4L, Rows("SELECT Agelgay_Activiness_Status FROM Agelgay WHERE Id = @p0", staff).Single()[0]);
            await c.PostBack(page, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            Assert.Contains("ለ የተሰናበተ ገብሬ ከ መስከረም 1, 2017 ጀምሮ ከሥራ መሰናበትዎን", StaffMovementTests.Letter(c.Html, "rvSMETForLetter"));
            await other.PostBack(page, (M + list, ids[0]), (M + "btnUnconfirnedConfirm", "ፈጽም"));
            Assert.Equal("ይቅርታ ኂደቱ አልተረጋገጠም", Note(other.Html));
            await Cancel(c, page, list, "txtBossDecition", ids[1]);
            Assert.DoesNotContain(M + "txtBossDecition", c.Html);                // the cancelled case's details are gone
            foreach (string id in ids.Take(2)) Assert.DoesNotContain("<option value=\"" + id + "\">", c.Html);
            Assert.Equal(new[] { "1", "0", "" }, ids.Select(id => Rows("SELECT IFNULL(HR_Confirmation, '') FROM Sinbet_Egeda_Mot_Tureta WHERE Id = @p0", id).Single()[0]));
            // The refused case's staff status stays unset, read as 0 through IFNULL.
            Assert.Equal(0L, Rows("SELECT IFNULL(Agelgay_Activiness_Status, 0) FROM Sinbet_Egeda_Mot_Tureta s JOIN Agelgay a ON a.Id = s.Agelgay_Id WHERE s.Id = @p0", ids[1]).Single()[0]);
        }

        /// <summary>HR picks approved request id in the decided list and carries it out while a second HR user has it open
        /// too; returns that user.</summary>
        private static async Task<WebFormsClient> CarryOut(WebFormsClient c, string page, string list, string decision, string id)
        {
            var pick = (M + list, id);
            // The second client opens the decided list and selects the same request before c acts,
            // so the caller can later try a repeat execution with it.
            var other = await Open(page);
            await other.PostBack(page, (M + "btnConfmedTransactions", "x"));
            await other.PostBack(page, ("__EVENTTARGET", M + list), pick);
            await c.PostBack(page, ("__EVENTTARGET", M + list), pick);
            // The decision box must show the approved text before the request is carried out.
            Assert.Equal("ተፈቅዷል", Value(c.Html, decision));
            // The execute button is posted under its page name, btnUnconfirnedConfirm.
            await c.PostBack(page, pick, (M + "btnUnconfirnedConfirm", "ፈጽም"));
            Assert.Equal("የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል", Note(c.Html));
            return other;
        }

        /// <summary>HR picks refused request id in the decided list and cancels it.</summary>
        private static async Task Cancel(WebFormsClient c, string page, string list, string decision, string id)
        {
            var pick = (M + list, id);
            await c.PostBack(page, ("__EVENTTARGET", M + list), pick);
            // Cancelling is only attempted after the decision box shows the refused text.
            Assert.Equal("አልተፈቀደም", Value(c.Html, decision));
            await c.PostBack(page, pick, (M + "btnCancelRequest", "ሰርዝ"));
            Assert.Equal("የዝውውር ሂደቱ ተቋርጧል", Note(c.Html));
        }

        /// <summary>A promotion of a new staff member (first name, father ተስፋዬ) from sector from to to, 4000 to 5200 birr from
        /// መስከረም 1, 2017, with the boss's decision boss (null: waiting).</summary>
        private static string Request(string name, string from, string to, string boss)
        {
            // A new staff row starts in sector from with salary 4000. That row's id links the
            // request to it.
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Yesira_Zerf, Agelgay_Demoz", name, "ተስፋዬ", from, 4000);
            // Change_Type "1", with salary 4000 moving to 5200. A null boss leaves
            // Boss_Confirmation unset, which the pages treat as waiting. The request's id is
            // returned.
            return Insert("EdgetZiwuwur", "Agelgay_Id, Change_Type, Current_Sira_Zerf, Next_Sira_Zerf, Current_Salary, New_Salary, Edget_Date, Boss_Confirmation",
                staff, "1", from, to, 4000, 5200, "2024-09-11 00:00:00", boss);
        }

        /// <summary>A case of type for a new staff member (father ገብሬ) from መስከረም 1, 2017 (a suspension until ጥቅምት 1, 2017),
        /// with the boss's decision boss (null: waiting) and comment.</summary>
        private static string Case(string name, string type, string boss, string comment)
        {
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", name, "ገብሬ");
            // End_Date is filled only for type "3" and is null for every other type.
            return Insert("Sinbet_Egeda_Mot_Tureta", "Agelgay_Id, Type, Reason, Start_Date, End_Date, Record_Date, Boss_Confirmation, Boss_Comment",
                staff, type, "ዲሲፕሊን", "2024-09-11 00:00:00", type == "3" ? "2024-10-11 00:00:00" : null, "2024-09-15 00:00:00", boss, comment);
        }

        /// <summary>
        /// Single fails when no row has this id. A missing comment reads as '', which matches the
        /// expected arrays.
        /// </summary>
        private static object[] Decision(string table, string id) =>
            Rows("SELECT Boss_Confirmation, IFNULL(Boss_Comment, ''), Boss_UserID FROM " + table + " WHERE Id = @p0", id).Single();
    }
}
