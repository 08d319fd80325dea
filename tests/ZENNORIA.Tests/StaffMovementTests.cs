/*
 * Tests the staff movement pages with StaffFamilyTests' helpers imported statically. Each flow
 * saves a record through its page, checks the stored row, selects it, and presses the letter
 * button twice: first it must be refused, then, after the test sets Boss_Confirmation,
 * HR_Confirmation and HR_UserID straight in the database, the report viewer's text is read with
 * Letter. Suspension seeds suspension rows directly for the pages that list and lift them. The
 * private Open and Post here take precedence over the imported ones and do the same work.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Promotions and transfers, dismissal, suspension, retirement and death, lifting a suspension; their letters.</summary>
    [Collection("site")]
    public class StaffMovementTests
    {
        private const string Dir = "Registrations/HumanResourceRegistration/";
        private const string EdgetPage = Dir + "EdgetZiwuwur.aspx";
        private const string CasePage = Dir + "SinbetMot.aspx";
        private const string HrReturnPage = Dir + "Egeda_Return_for_HR.aspx";

        /// <summary>
        /// Choosing a staff member fills the current grade and salary from the Agelgay row; then
        /// the change is saved, its salary updated, and the letter printed once confirmed.
        /// </summary>
        [Fact]
        public async Task Promotion_TakesTheStaffMembersGradeAndSalary_IsUpdated_AndPrintsItsLetterOnceConfirmed()
        {
            var c = await Open(EdgetPage);
            string audit = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ኦዲት ክፍል");
            string store = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "መጋዘን ክፍል");
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Yesira_Zerf, Agelgay_Demoz", "ቴዎድሮስ", "ካሳ", audit, 4000);
            await c.Get(EdgetPage);
            // A postback raised by the staff combo; the page answers with that staff member's
            // grade name and salary.
            await c.PostBack(EdgetPage, ("__EVENTTARGET", M + "cbxAgelgaySim"), (M + "cbxAgelgaySim", staff));
            Assert.Equal("ኦዲት ክፍል", Value(c.Html, "txtCurrentSiraZerf"));
            Assert.Equal("4000", Value(c.Html, "txtCurrentSalary"));

            var form = Fields(("cbxAgelgaySim", staff), ("cbxTypeOfChange", "1"), ("txtCurrentSiraZerf", "ኦዲት ክፍል"), ("cbxNextSiraZerf", store),
                ("txtReasonForChange", "ብቃት"), ("txtCurrentSalary", "4000"), ("txtNewSalary", "5200"), ("txtNote", "በምዘና"), ("txtDate", "መስከረም 1, 2017"));
            await Post(c, EdgetPage, form, (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            var row = Rows("SELECT CAST(Id AS TEXT), Change_Type, CAST(Current_Sira_Zerf AS TEXT), CAST(Next_Sira_Zerf AS TEXT), CAST(New_Salary AS TEXT), " +
                "date(Edget_Date) FROM EdgetZiwuwur WHERE Agelgay_Id = @p0", staff).Single();
            // Current_Sira_Zerf holds the grade id although the form posted the grade's name, so
            // the page takes it from the staff member's record.
            Assert.Equal(new object[] { "1", audit, store, "5200", "2024-09-11" }, row.Skip(1));
            string id = (string)row[0];
            // The option text shows the name with the new grade in parentheses.
            Assert.Contains("<option value=\"" + id + "\">ቴዎድሮስ ካሳ (መጋዘን ክፍል)</option>", c.Html);

            var pick = (M + "lbxEdgetZewuwurInformation", id);
            await c.PostBack(EdgetPage, ("__EVENTTARGET", M + "lbxEdgetZewuwurInformation"), pick);
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtDate"));
            form[M + "txtNewSalary"] = "5500";
            await Post(c, EdgetPage, form, pick, (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));

            // Not yet confirmed, so no letter is produced.
            await Post(c, EdgetPage, form, pick, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            Assert.Equal("ይቅርታ መርጃ አልተሟላም", Note(c.Html));
            // The confirmations a boss and HR would give, set directly so the letter can be
            // produced.
            Exec("UPDATE EdgetZiwuwur SET Boss_Confirmation = '1', HR_Confirmation = '1', HR_UserID = 1 WHERE Id = @p0", id);
            await Post(c, EdgetPage, form, pick, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            string letter = Letter(c.Html, "rvEdgetZiwuwurForLetter");
            Assert.Contains("ለ ቴዎድሮስ ካሳ ጉዳዩ፦ እድገት ከ መስከረም 1, 2017 ጀምሮ ከ ኦዲት ክፍል ወደ መጋዘን ክፍል የሥራ ዘርፍ እድገት", letter);
            // The letter shows the updated salary of 5500, not the saved 5200, so it reads the row
            // after the update.
            Assert.Contains("ወርሃዊ ደመወዝ፦ 5500 ብር", letter);
            Assert.Contains("ስርዓት አስተዳዳሪ", letter);
        }

        /// <summary>
        /// Saving without a next grade, and again with a blank date, both give the same refusal,
        /// and no row is written for the staff member.
        /// </summary>
        [Fact]
        public async Task Promotion_WithoutNewGradeOrDate_IsRefused()
        {
            var c = await Open(EdgetPage);
            string grade = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ጽዳት ክፍል");
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Yesira_Zerf", "ያልተዛወረ", grade);
            await c.Get(EdgetPage);
            foreach (var form in new[] { Fields(("cbxAgelgaySim", staff), ("txtDate", "መስከረም 1, 2017")), Fields(("cbxAgelgaySim", staff), ("cbxNextSiraZerf", grade), ("txtDate", "")) })
            {
                await Post(c, EdgetPage, form, (M + "btnSave", "መዝግብ"));
                Assert.Equal("አልተመዘገበም! ያስገቡት መረጃ የተሟላ አይደለም", Note(c.Html));
            }
            Assert.Empty(Rows("SELECT Id FROM EdgetZiwuwur WHERE Agelgay_Id = @p0", staff));
        }

        /// <summary>
        /// Type codes 3 to 6 with the title each letter must start with and a phrase it must
        /// contain; only type 3 takes an end date.
        /// </summary>
        [Theory]
        [InlineData("3", "ጥቅምት 1, 2017", "የጊዜያዊ እገዳ ደብዳቤ", "ከ መስከረም 1, 2017 እስከ ጥቅምት 1, 2017 ድረስ ከሥራ በጊዜያዊነት መታገድዎን")]
        [InlineData("4", null, "የስንብት ደብዳቤ", "ከ መስከረም 1, 2017 ጀምሮ ከሥራ መሰናበትዎን")]
        [InlineData("5", null, "የጡረታ ደብዳቤ", "ከ መስከረም 1, 2017 ጀምሮ በጡረታ ከሥራ መገለልዎን")]
        [InlineData("6", null, "የሞት ማሳወቂያ ደብዳቤ", "በ መስከረም 1, 2017 ማረፋቸውን")]
        public async Task Case_IsSavedWithItsDates_AndPrintsTheLetterOfItsTypeOnceConfirmed(string type, string endDate, string title, string text)
        {
            var c = await Open(CasePage);
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ጉዳይ" + type, "ወልዴ");
            await c.Get(CasePage);
            var form = Fields(("cbxType", type), ("cbxAgelgaySim", staff));
            await Post(c, CasePage, form, ("__EVENTTARGET", M + "cbxAgelgaySim"));
            // After choosing the staff member, the returning-date field is rendered only for type
            // 3 and the reason field for every type but 5; the form fills only fields that are
            // there.
            Assert.Equal(type == "3", c.Html.Contains("name=\"" + M + "txtReturningDate\""));
            Assert.Equal(type != "5", c.Html.Contains("name=\"" + M + "txtReason\""));
            form[M + "txtStartDate"] = "መስከረም 1, 2017";
            form[M + "txtDate"] = "መስከረም 5, 2017";
            if (type != "5") form[M + "txtReason"] = "ምክንያት" + type;
            if (endDate != null) form[M + "txtReturningDate"] = endDate;
            await Post(c, CasePage, form, (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            var row = Rows("SELECT CAST(Id AS TEXT), date(Start_Date), IFNULL(date(End_Date), ''), date(Record_Date) FROM Sinbet_Egeda_Mot_Tureta WHERE Agelgay_Id = @p0 AND Type = @p1",
                staff, type).Single();
            // txtDate becomes Record_Date; IFNULL turns a missing End_Date into "" for the types
            // without one.
            Assert.Equal(new object[] { "2024-09-11", endDate == null ? "" : "2024-10-11", "2024-09-15" }, row.Skip(1));
            Assert.Contains("<option value=\"" + row[0] + "\">ጉዳይ" + type + " ወልዴ</option>", c.Html);

            var pick = (M + "lbxSinbetTuretaMptEgedaList", (string)row[0]);
            await Post(c, CasePage, form, pick, ("__EVENTTARGET", M + "lbxSinbetTuretaMptEgedaList"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtStartDate"));
            await Post(c, CasePage, form, pick, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            // Before confirmation the letter button is refused with this message.
            Assert.Equal("ይቅርታ በቂ መረጃ የለዎትም", Note(c.Html));
            Exec("UPDATE Sinbet_Egeda_Mot_Tureta SET Boss_Confirmation = '1', HR_Confirmation = '1', HR_UserID = 1 WHERE Id = @p0", row[0]);
            await Post(c, CasePage, form, pick, (M + "btnGenerateConfirmationLetter", "ደብዳቤ"));
            string letter = Letter(c.Html, "rvSMETForLetter");
            // Ordinal is passed explicitly because the local Assert makes only Contains and
            // DoesNotContain ordinal.
            Assert.StartsWith(title, letter, System.StringComparison.Ordinal);
            Assert.Contains(text, letter);
            Assert.Contains("ጉዳይ" + type + " ወልዴ", letter);
        }

        /// <summary>
        /// An end date before the start, or an end date with no start, is warned about on the
        /// returning-date postback; saving with no type is refused and writes nothing.
        /// </summary>
        [Fact]
        public async Task Case_EndBeforeTheStartIsWarned_AndACaseWithoutType_IsRefused()
        {
            var c = await Open(CasePage);
            string staff = Insert("Agelgay", "Agelgay_First_Name", "ያልተወሰነ");
            await c.Get(CasePage);
            var form = Fields(("cbxType", "3"), ("cbxAgelgaySim", staff));
            // A plain postback with type 3, so the page renders the returning-date field before it
            // is filled.
            await Post(c, CasePage, form);
            form[M + "txtStartDate"] = "ጥቅምት 1, 2017";
            form[M + "txtReturningDate"] = "መስከረም 1, 2017";
            await Post(c, CasePage, form, ("__EVENTTARGET", M + "txtReturningDate"));
            Assert.Equal("መጀመሪያና መጨረሻ ቀኖችን በተክክል ያስገቡ!", Note(c.Html));
            form[M + "txtStartDate"] = "";
            form[M + "txtReturningDate"] = "መስከረም 2, 2017";
            await Post(c, CasePage, form, ("__EVENTTARGET", M + "txtReturningDate"));
            Assert.Equal("መጀመሪያና መጨረሻ ቀኖችን በተክክል ያስገቡ!", Note(c.Html));

            form[M + "cbxType"] = "";
            await Post(c, CasePage, form, (M + "btnSave", "መዝግብ"));
            Assert.Equal("አልተመዘገበም! ያስገቡት መረጃ የተሟላ አይደለም", Note(c.Html));
            Assert.Empty(Rows("SELECT Id FROM Sinbet_Egeda_Mot_Tureta WHERE Agelgay_Id = @p0", staff));
        }

        /// <summary>
        /// Runs the same flow on the HR return page and the boss's one; only a suspension that has
        /// ended is listed, it can be lifted once, and a second lift is refused.
        /// </summary>
        [Fact]
        public async Task Suspension_IsLiftedOnceFromTheReturnPage_AndTheBossPage()
        {
            foreach (string page in new[] { "Egeda_Return.aspx", "Egeda_ReturnForBoss.aspx" })
            {
                var c = await Open(Dir + page);
                // page.Length keeps names and phones apart between the two passes: 17 for
                // "Egeda_Return.aspx", 24 for "Egeda_ReturnForBoss.aspx".
                string staff = Insert("Agelgay", "Agelgay_First_Name", "የታገደ " + page.Length);
                Insert("AgelgayPhone", "Agelgay_Id, Phone", staff, "0911000" + page.Length);
                string id = Suspension(staff, "2024-09-11", "2024-10-11", "1");
                // Ends far ahead, so it is still running and must not be listed.
                string running = Suspension(staff, "2024-09-11", "2030-01-01", "1");
                await c.Get(Dir + page);
                Assert.Contains("<option value=\"" + id + "\">የታገደ " + page.Length + "</option>", c.Html);
                Assert.DoesNotContain("<option value=\"" + running + "\">", c.Html);
                // Prefix gives B for the boss page, whose controls sit in the nested master.
                var pick = (Prefix(page) + "lbxTemporarlySuspentiomMembersList", id);
                await c.PostBack(Dir + page, ("__EVENTTARGET", Prefix(page) + "lbxTemporarlySuspentiomMembersList"), pick);
                Assert.Equal("0911000" + page.Length, Value(c.Html, "txtPhoneNumber"));
                Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtLeavingDateW"));
                await c.PostBack(Dir + page, pick, (Prefix(page) + "btnUnconfirnedConfirm", "እገዳውን አንሳ"));
                Assert.Equal("እገዳው ተነስቷል", Note(c.Html));
                // Returned is text and Returned_By comes back as a long.
                Assert.Equal(new object[] { "1", 1L }, Rows("SELECT Returned, Returned_By FROM Sinbet_Egeda_Mot_Tureta WHERE Id = @p0", id).Single());
                await c.PostBack(Dir + page, pick, (Prefix(page) + "btnUnconfirnedConfirm", "እገዳውን አንሳ"));
                Assert.Equal("ይቅርታ እገዳውን ማንሳት አልተቻለም!", Note(c.Html));
            }
        }

        /// <summary>
        /// Seeds four suspensions: 0 still running, 1 ended, 2 running but already returned, 3
        /// running without HR confirmation. The default list shows only 0; the deadline button
        /// lists 1 and 2 and hides 0 and 3. The letter for 1 names its grade and the boss set on
        /// it.
        /// </summary>
        [Fact]
        public async Task HrReturnPage_ListsRunningAndEndedSuspensions_AndPrintsTheReturnLetter()
        {
            var c = await Open(HrReturnPage);
            string grade = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ሂሳብ ክፍል");
            string boss = Insert("Agelgay", "Agelgay_First_Name", "ኃላፊ ሀይሉ");
            var ids = new[] { "2030-01-01", "2024-10-11", "2030-02-01", "2030-03-01" }.Select((end, i) =>
            {
                string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Yesira_Zerf", "ተመላሽ" + i, grade);
                return Suspension(staff, "2024-09-11", end, i == 3 ? null : "1");
            }).ToArray();
            Exec("UPDATE Sinbet_Egeda_Mot_Tureta SET Returned = '1' WHERE Id = @p0", ids[2]);
            // The letter for ids[1] must name this boss.
            Exec("UPDATE Sinbet_Egeda_Mot_Tureta SET Boss_UserID = @p0 WHERE Id = @p1", boss, ids[1]);

            await c.Get(HrReturnPage);
            Assert.Contains("<option value=\"" + ids[0] + "\">ተመላሽ0</option>", c.Html);
            // Matching on the text between the angle brackets catches the name in any option,
            // whatever its value.
            foreach (int i in new[] { 1, 2, 3 }) Assert.DoesNotContain(">ተመላሽ" + i + "<", c.Html);
            await c.PostBack(HrReturnPage, (M + "btnGotDeadLineSuspensions", "x"));
            foreach (int i in new[] { 1, 2 }) Assert.Contains("<option value=\"" + ids[i] + "\">ተመላሽ" + i + "</option>", c.Html);
            foreach (int i in new[] { 0, 3 }) Assert.DoesNotContain(">ተመላሽ" + i + "<", c.Html);

            var pick = (M + "lbxSuspensionDeadlineOnLst", ids[1]);
            await c.PostBack(HrReturnPage, ("__EVENTTARGET", M + "lbxSuspensionDeadlineOnLst"), pick);
            Assert.Equal("ጥቅምት 1, 2017", Value(c.Html, "txtReturnigDateW"));
            await c.PostBack(HrReturnPage, pick, (M + "btnGenerateLetter", "ደብዳቤ"));
            string letter = Letter(c.Html, "rvForReturnLetter");
            Assert.Contains("ለ ተመላሽ1 ከ መስከረም 1, 2017 እስከ ጥቅምት 1, 2017 ድረስ በ ዲሲፕሊን ምክንያት የተጣለብዎ እገዳ ተነስቷል። ወደ ሂሳብ ክፍል የሥራ ዘርፍ", letter);
            Assert.Contains("ኃላፊ ሀይሉ", letter);
        }

        /// <summary>A suspension case (reason ዲሲፕሊን) from start to end (yyyy-MM-dd), carried out by HR when hr is "1".</summary>
        private static string Suspension(string staff, string start, string end, string hr) =>
            Insert("Sinbet_Egeda_Mot_Tureta", "Agelgay_Id, Type, Reason, Start_Date, End_Date, Boss_Confirmation, HR_Confirmation",
                staff, "3", "ዲሲፕሊን", start + " 00:00:00", end + " 00:00:00", "1", hr);

        /// <summary>
        /// Logs in, fetches Default.aspx and follows its menu link to the page, as
        /// StaffFamilyTests.Open does.
        /// </summary>
        private static async Task<WebFormsClient> Open(string page)
        {
            var c = new WebFormsClient();
            await c.LogIn("admin", "admin123");
            await c.Get(MenuLink(await c.Get("Default.aspx"), page));
            return c;
        }

        /// <summary>
        /// Dictionary pairs first, then more, so a later pair with the same name overrides.
        /// </summary>
        private static Task<string> Post(WebFormsClient c, string page, Dictionary<string, string> form, params (string, string)[] more) =>
            c.PostBack(page, form.Select(f => (f.Key, f.Value)).Concat(more).ToArray());

        /// <summary>The text of the report viewer's letter, its tags and runs of white space made single spaces.</summary>
        internal static string Letter(string html, string viewer) =>
            Regex.Replace(Regex.Match(html, "id=\"ctl00_MainContent_" + viewer + "\">(.*?)</div>\\s*</div>", RegexOptions.Singleline).Groups[1].Value,
                "(<[^>]+>|\\s)+", " ").Trim();
    }
}
