/*
 * These tests cover the confirmation pages, where the boss decides pending requests and HR then
 * carries out or cancels the ones he decided. Two shared drivers do most of the work. BossDecides
 * seeds two waiting rows, approves one, refuses the other and checks that a stale second client
 * can't decide again. HrDecides seeds an approved, a refused and a waiting row, carries out the
 * approved one, prints its letter, cancels the refused one and inspects the waiting list. Rows are
 * seeded after the clients open, and the pages are fetched again so their lists include them.
 * Decisions then reads back each stored decision, the user column and the decision date.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>The boss decides recruitments, annual leave, representations, baptisms and marriages;
    /// HR carries out or cancels the recruitments, annual leave and representations he decided, and prints their letters.</summary>
    [Collection("site")]
    public class HrConfirmationTests
    {
        /// <summary>
        /// Notes for a sent decision, for a decision that was not sent, and for a refusal submitted
        /// without a comment.
        /// </summary>
        private const string Sent = "መልእክቱ በትክክል ተልኳል", NotSent = "ይቅርታ አልተላከም", NeedComment = "እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ";
        /// <summary>
        /// The UTC date in the yyyy-MM-dd form that SQL date() returns, compared with the stored
        /// confirmation dates.
        /// </summary>
        private static readonly string Today = DateTime.UtcNow.ToString("yyyy-MM-dd");

        [Fact]
        public async Task Boss_ConfirmsOneBaptism_AndRefusesAnother()
        {
            // The baptism page has no comment box, so comment is false. The baptism name must
            // appear once the first row is picked.
            var ids = await BossDecides("Confirmations/BossEletKirstinaConfirmation.aspx", "lbxEletKirstinaInformation", false, "ወለተ ሥላሴ", () => new[] {
                Insert("EletKirstina", "Baby_Full_Name, Baby_Kirstna_Sim", "ሩት ዳዊት", "ወለተ ሥላሴ"), Insert("EletKirstina", "Baby_Full_Name", "ኤርምያስ ዳዊት") });
            // Boss_Confirmed_By is expected to hold user id 1 for both rows, with "1" for the
            // approved row and "0" for the refused one.
            Assert.Equal(new[] { "1", "0" }, Decisions("Boss", "EletKirstina", "Boss_Confirmed_By", 1L, ids));
        }

        [Fact]
        public async Task Boss_ConfirmsOneMarriage_AndRefusesAnother()
        {
            var ids = await BossDecides("Confirmations/BossGabchaConfirmation.aspx", "lbxGabchaRegistration", false, "ሳሙኤል በቀለ እና ሄለን ታደሰ", () => new[] {
                Insert("Gabcha", "Mushiraw_Full_Name, Mushirit_Full_Name", "ሳሙኤል በቀለ", "ሄለን ታደሰ"),
                Insert("Gabcha", "Mushiraw_Full_Name, Mushirit_Full_Name", "ዮናስ ገብሩ", "ማርታ አበበ") });
            Assert.Equal(new[] { "1", "0" }, Decisions("Boss", "Gabcha", "Boss_Confirmed_By", 1L, ids));
        }

        [Fact]
        public async Task Boss_ApprovesOneRecruitment_AndRefusesAnotherWithAComment()
        {
            const string page = "Confirmations/BossRecurimentConfirmation.aspx";
            // Both recruits share one sector, and the sector's name is what the page must show for
            // the selected recruit.
            var ids = await BossDecides(page, "lbxBossUnconfirmedRecurimentList", true, "የቅዳሴ አገልግሎት", () =>
            {
                string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "የቅዳሴ አገልግሎት");
                return new[] { Recruit("ገብረ ሚካኤል", zerf, null), Recruit("ወልደ ሩፋኤል", zerf, null) };
            });
            // For recruitments the boss column holds a display name, not a user id.
            Assert.Equal(new[] { "1", "0" }, Decisions("Boss", "Agelgay", "Boss_Name", "ስርዓት አስተዳዳሪ", ids));
            // A waiting recruit with gender "1", used to check that the page shows the female text
            // in txtGender.
            string she = Recruit("ወለተ ማርያም", null, null, "1");
            var c = await Open(page);
            await Post(c, page, ("lbxBossUnconfirmedRecurimentList", she));
            Assert.Equal("ሴት", Value(c.Html, "txtGender"));
        }

        [Fact]
        public async Task HR_CarriesOutAnApprovedRecruitment_PrintsItsLetter_AndCancelsARefusedOne()
        {
            const string page = "Confirmations/HRRecurimentConfirmation.aspx";
            // The seed must return rows in the order approved, refused, waiting, because HrDecides
            // reads ids[0], ids[1] and ids[2].
            var ids = await HrDecides(page, "lbxHRUnconfirmedRecurimentList", "lbxBossUnconfirmedList", "txtAgelgayNameW",
                "ኤልያስ ሙሴ", "rvRecurementLetter", "ለ ዘካርያስ ሙሴ", () =>
            {
                string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "የመዝሙር አገልግሎት");
                return new[] { Recruit("ዘካርያስ ሙሴ", zerf, "1"), Recruit("ናሆም ሙሴ", zerf, "0"), Recruit("ኤልያስ ሙሴ", zerf, null) };
            });
            Assert.Equal(new[] { "1", "0" }, Decisions("HR", "Agelgay", "HR_Confirmed_By", 1L, ids));
            // One approved female recruit and one waiting female recruit, so gender is checked on
            // both the decided list and the waiting list.
            string she = Recruit("ሣራ ሙሴ", null, "1", "1"), waiting = Recruit("ሩት ሙሴ", null, null, "1");
            var c = await Open(page);
            // btnConfmedTransactions switches the page to the decided list before a row is picked.
            await Post(c, page, ("btnConfmedTransactions", "የተወሰነባቸው"));
            await Post(c, page, ("lbxHRUnconfirmedRecurimentList", she));
            Assert.Equal("ሴት", Value(c.Html, "txtGender"));
            // Switching to the waiting list, whose details go into boxes with a W suffix such as
            // txtGenderW.
            await Post(c, page, ("lbxHRUnconfirmedRecurimentList", she), ("btnWaitingTransactions", "በመጠባበቅ ላይ"));
            await Post(c, page, ("lbxBossUnconfirmedList", waiting));
            Assert.Equal("ሴት", Value(c.Html, "txtGenderW"));
        }

        [Fact]
        public async Task Boss_ApprovesOneAnnualLeave_AndRefusesAnotherWithAComment()
        {
            const string page = "Confirmations/BossAnnualLeaveConfirmation.aspx", list = "lbxBossUnconfirmedAnnualLeaveList";
            var ids = await BossDecides(page, list, true, "ጥር 1, 2017", () =>
            {
                string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ዕረፍት", "ጠያቂ");
                return new[] { Leave(staff, null), Leave(staff, null) };
            });
            Assert.Equal(new[] { "1", "0" }, Decisions("Boss", "AnnualLeave", "Boss_UserID", 1L, ids));
            // A waiting leave request from another staff member, used to check the Clear button.
            string leave = Leave(Insert("Agelgay", "Agelgay_First_Name", "ጸዳለ"), null);
            var c = await Open(page);
            await Post(c, page, (list, leave));
            await Post(c, page, (list, leave), ("btnClear", "አጽዳ"));   // a decision sent after Clear still carries today's date
            await Decide(c, page, list, leave, "1", "");
            Assert.Equal(Sent, Note(c.Html));
            // Even after Clear, the stored boss decision date is today.
            Assert.Equal(Today, Rows("SELECT date(Boss_Confirmation_Date) FROM AnnualLeave WHERE Id = @p0", leave).Single()[0]);
        }

        [Fact]
        public async Task HR_CarriesOutAnApprovedAnnualLeave_PrintsItsLetter_AndCancelsARefusedOne()
        {
            var ids = await HrDecides("Confirmations/HRAnnualLeaveConfirmation.aspx", "lbxBossConfirmedAnnualLeaveList", "lbxBossUnconfirmedAnualLeaveList",
                "txtAgelgayNameW", "ፈቃዱ አስፈጻሚ", "rvAnnualLeaveLetter", "ለ ፈቃዱ አስፈጻሚ", () =>
            {
                string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ፈቃዱ", "አስፈጻሚ");
                // Gives the staff member a leave allowance row for year 2017 with 20 days.
                Insert("AnnualLeaveGeneration", "Agelgay_Id, Leave_Year, Days", staff, 2017, 20);
                return new[] { Leave(staff, "1"), Leave(staff, "0"), Leave(staff, null) };
            });
            Assert.Equal(new[] { "1", "0" }, Decisions("HR", "AnnualLeave", "HR_UserID", 1L, ids));
            const string page = "Confirmations/HRAnnualLeaveConfirmation.aspx", list = "lbxBossConfirmedAnnualLeaveList";
            var c = await Open(page);                   // approved without a date, carried out with the date box emptied
            // Approved by the boss, but with no Start_Date, End_Date or Boss_Confirmation_Date.
            string undated = Insert("AnnualLeave", "Agelgay_Id, Requested_Days, Boss_Confirmation", Insert("Agelgay", "Agelgay_First_Name", "ያለቀን"), 5, "1");
            await c.Get(page);
            await Post(c, page, ("btnConfmedTransactions", "የተወሰነባቸው"));
            await Post(c, page, (list, undated));
            // The carry-out still succeeds with an empty HR date box.
            await Post(c, page, (list, undated), ("txtHRConfirmationDate", ""), ("btnUnconfirnedConfirm", "ፈጽም"));
            Assert.Equal("የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል", Note(c.Html));
        }

        [Fact]
        public async Task Boss_ApprovesOneRepresentation_AndRefusesAnotherWithAComment()
        {
            var ids = await BossDecides("Confirmations/BossWukilinaConfirmation.aspx", "lbxBossUnconfirmedWukilnaList", true, "የሰንበት ትምህርት ቤት", () =>
            {
                string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "የሰንበት ትምህርት ቤት");
                string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ወካይ", "አገልጋይ");
                return new[] { Representation(staff, zerf, null), Representation(staff, zerf, null) };
            });
            Assert.Equal(new[] { "1", "0" }, Decisions("Boss", "Wukilna", "Boss_UserID", 1L, ids));
        }

        [Fact]
        public async Task HR_CarriesOutAnApprovedRepresentation_PrintsItsLetter_AndCancelsARefusedOne()
        {
            // The representation page's waiting list is named lbxBossUnconfirmedAnualLeaveList,
            // and its letter must contain the admin's display name.
            var ids = await HrDecides("Confirmations/HRWukilinaConfirmation.aspx", "lbxHRConfirmedWukilinaList", "lbxBossUnconfirmedAnualLeaveList",
                "txtAgelgayNameW", "ተወካይ ሰራተኛ", "rvRepresentationLetter", "ስርዓት አስተዳዳሪ", () =>
            {
                string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "የልማት ኮሚቴ");
                string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ተወካይ", "ሰራተኛ");
                return new[] { Representation(staff, zerf, "1"), Representation(staff, zerf, "0"), Representation(staff, zerf, null) };
            });
            // Checked inline rather than through Decisions, because the refused row stores a null
            // HR_UserID while the approved row stores 1. Both rows carry today's date.
            Assert.Equal(new[] { new object[] { "1", 1L, Today }, new object[] { "0", DBNull.Value, Today } },
                Rows("SELECT HR_Confirmation, HR_UserID, date(HR_Confirmation_Date) FROM Wukilna WHERE Id IN (@p0, @p1) ORDER BY Id", ids[0], ids[1]));
        }

        /// <summary>A leave request of the staff member (5 days from ጥር 1, 2017) with the boss's decision (null: waiting).</summary>
        private static string Leave(string staff, string boss) =>
            Insert("AnnualLeave", "Agelgay_Id, Requested_Days, Start_Date, End_Date, Description, Boss_Confirmation, Boss_Confirmation_Date",
                staff, 5, "2025-01-09 00:00:00", "2025-01-14 00:00:00", "ዕረፍት", boss, "2025-01-02 00:00:00");

        /// <summary>A representation by the staff member of ሰላም ገብሩ in sector zerf, with the boss's decision (null: waiting).</summary>
        private static string Representation(string staff, string zerf, string boss) =>
            Insert("Wukilna", "Tewokay_Id, Reason, First_Name, Middle_Name, Agelglot_Zerf, Start_Date, End_Date, Boss_Confirmation",
                staff, "ሕመም", "ሰላም", "ገብሩ", zerf, "2025-09-11 00:00:00", "2025-09-30 00:00:00", boss);

        /// <summary>A staff member registered for recruitment (sector zerf, salary 4000, employed on 2024-09-11) with the boss's
        /// decision (null: waiting) and gender ("0" male, "1" female, null: not given).</summary>
        private static string Recruit(string name, string zerf, string boss, string gender = null) =>
            Insert("Agelgay", "Agelgay_First_Name, Agelgay_Yesira_Zerf, Agelgay_Demoz, Agelgay_Yekitir_Ken, Boss_Confirmation, Boss_Name, Boss_Confirmation_Date, Agelgay_Gender",
                name, zerf, 4000, "2024-09-11 00:00:00", boss, boss == null ? null : "ኃይሌ ገብሩ", boss == null ? null : "2024-12-01 00:00:00", gender);

        /// <summary>HR's page lists the approved and the refused request (not the waiting one); HR carries out the approved one and
        /// prints its letter (the viewer shows letterText), cancels the refused one; both leave the list; the waiting one is shown
        /// in the waiting list.</summary>
        private static async Task<string[]> HrDecides(string page, string list, string waitingList, string waitingBox, string waitingName,
            string viewer, string letterText, Func<string[]> seed)
        {
            // The client opens before seeding, and the Get below reloads the page so the new rows
            // are listed.
            var c = await Open(page);
            string[] ids = seed();
            string approved = ids[0], refused = ids[1], waiting = ids[2];
            await c.Get(page);
            // Only decided rows, approved or refused, appear after switching, and the waiting row
            // does not.
            await Post(c, page, ("btnConfmedTransactions", "የተወሰነባቸው"));
            Assert.Contains(Option(approved), c.Html);
            Assert.Contains(Option(refused), c.Html);
            Assert.DoesNotContain(Option(waiting), c.Html);
            await Post(c, page, (list, approved));
            // Concatenating the two boxes lets one assertion serve pages that show the boss's
            // decision in either box.
            Assert.Equal("ተፈቅዷል", Value(c.Html, "txtBossConfirmationType") + Value(c.Html, "txtBossDecision"));
            await Post(c, page, (list, approved), ("btnUnconfirnedConfirm", "ፈጽም"));
            Assert.Equal("የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል", Note(c.Html));
            // The letter is generated right after the carry-out, without picking the row again.
            await Post(c, page, ("btnGenerateConfirmationLetter", "ደብዳቤ"));
            Assert.Contains(letterText, Regex.Replace(Regex.Match(c.Html, "id=\"ctl00_MainContent_" + viewer + "\">(.*?)</div>\\s*</div>",
                RegexOptions.Singleline).Groups[1].Value, "<[^>]+>|\\s+", " "));
            await Post(c, page, (list, refused));
            // For a refused row the carry-out button is rendered disabled. The pattern finds that
            // input by its full prefixed name.
            Assert.Contains("disabled", Regex.Match(c.Html, "<input[^>]*name=\"" + Regex.Escape(M) + "btnUnconfirnedConfirm\"[^>]*>").Value);
            await Post(c, page, (list, refused), ("btnCancelRequest", "ሰርዝ"));
            Assert.Equal("የዝውውር ሂደቱ ተቋርጧል", Note(c.Html));
            // After the carry-out and the cancel, neither row is offered any more.
            Assert.DoesNotContain(Option(approved), c.Html);
            Assert.DoesNotContain(Option(refused), c.Html);
            await Post(c, page, ("btnWaitingTransactions", "በመጠባበቅ ላይ"));
            await Post(c, page, (waitingList, waiting));
            // The waiting box may be padded, so its value is trimmed before comparing.
            Assert.Equal(waitingName, Value(c.Html, waitingBox).Trim());
            return ids;
        }

        /// <summary>Two requests a and b (made by seed) wait on the boss page: he approves a and refuses b (a refusal needs a comment
        /// where the page has a comment box, and b opens without a's comment and decision); both leave the list; a second browser
        /// still showing a can't decide it again.</summary>
        private static async Task<string[]> BossDecides(string page, string list, bool comment, string shown, Func<string[]> seed)
        {
            var c = await Open(page);
            // A second client loads the page before any decision and keeps that old page for the
            // final check.
            var stale = await Open(page);
            string[] ids = seed();
            string a = ids[0], b = ids[1];
            await c.Get(page);
            await stale.Get(page);
            Assert.Contains(Option(a), c.Html);
            Assert.Contains(Option(b), c.Html);
            await Post(c, page, (list, a));
            // Picking a row shows its details, and shown must be among them.
            Assert.Contains(shown, c.Html);
            await Decide(c, page, list, a, "1", "ተስማምቻለሁ");
            Assert.Equal(Sent, Note(c.Html));
            if (comment)
            {
                await Post(c, page, (list, b));                 // a's comment and decision are not carried to b
                Assert.Equal("", Value(c.Html, "txtBossComment"));
                // The pattern needs " />" right after value="1", so it matches only when the
                // approve option has no checked attribute after it.
                Assert.Matches("<input[^>]*rbxConfirmationType\" value=\"1\" />", c.Html);
                // On pages with a comment box, a refusal with an empty comment is rejected with
                // NeedComment and nothing is stored.
                await Decide(c, page, list, b, "0", "");
                Assert.Equal(NeedComment, Note(c.Html));
            }
            // The refusal with a comment runs for every page, whether or not it has a comment box.
            await Decide(c, page, list, b, "0", "ሰነዱ አልተሟላም");
            Assert.Equal(Sent, Note(c.Html));
            Assert.DoesNotContain(Option(a), c.Html);
            Assert.DoesNotContain(Option(b), c.Html);
            // The stale client still lists a and tries to refuse it, and the page must answer
            // NotSent because a was already decided.
            await Decide(stale, page, list, a, "0", "ዘግይቷል");
            Assert.Equal(NotSent, Note(stale.Html));
            return ids;
        }

        /// <summary>Picks request id in the list, then the decision, then confirms with the comment.</summary>
        private static async Task Decide(WebFormsClient c, string page, string list, string id, string type, string comment)
        {
            // Three postbacks in order: pick the row, choose the decision (which posts back on its
            // own), then confirm with the comment.
            await Post(c, page, (list, id));
            await Post(c, page, (list, id), ("rbxConfirmationType", type));
            await Post(c, page, (list, id), ("rbxConfirmationType", type), ("txtBossComment", comment), ("btnConfirm", "ወስን"));
        }

        /// <summary>The boss's or HR's (who) decisions on rows a and b, after checking that both were stored by the admin (userColumn) today.</summary>
        private static string[] Decisions(string who, string table, string userColumn, object user, params string[] ids)
        {
            // Column names are built from who, giving for example Boss_Confirmation and
            // Boss_Confirmation_Date. Only the first two ids are read.
            var rows = Rows("SELECT " + who + "_Confirmation, " + userColumn + ", date(" + who + "_Confirmation_Date) FROM " + table + " WHERE Id IN (@p0, @p1) ORDER BY Id", ids[0], ids[1]);
            // Every row must carry the expected user and today's date.
            foreach (var row in rows) Assert.Equal(new[] { user, Today }, row.Skip(1));
            // Returns the decisions ordered by Id, so a seeded before b gives the expected order
            // "1", "0".
            return rows.Select(r => (string)r[0]).ToArray();
        }

        /// <summary>An option of a list, selected or not (Mono writes selected="selected" before the value).</summary>
        private static string Option(string id) => "value=\"" + id + "\">";

        /// <summary>
        /// Each field id gets the page's control prefix, so callers pass bare control ids.
        /// </summary>
        private static Task<string> Post(WebFormsClient c, string page, params (string Id, string Value)[] fields) =>
            c.PostBack(page, fields.Select(f => (Prefix(page) + f.Id, f.Value)).ToArray());
    }
}
