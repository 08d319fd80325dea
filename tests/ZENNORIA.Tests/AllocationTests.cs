/*
 * Each test logs in to one allocation page through the shared site collection, seeds rows directly
 * in the database, and then drives the page with GETs and postbacks, asserting both the rendered
 * note or field values and the stored rows. Helpers such as Open, Post, Fields, Note, Value,
 * Insert, Exec, Rows and the field prefix M come from StaffFamilyTests through the using static
 * import. The order of calls inside a test matters: each postback builds on the state the previous
 * response left, and selecting a list item by posting its id with __EVENTTARGET has to come before
 * update or letter buttons. Dates are posted and shown in the Ethiopian calendar and read back
 * from the database as Gregorian yyyy-MM-dd.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Allocations: duty services, annual leave (request, letter, return, the yearly run), appointments,
    /// representations, and the registration-type combo that leads to them.</summary>
    [Collection("site")]
    public class AllocationTests
    {
        /// <summary>
        /// The page paths are relative to the site root and kept exactly as the site names them,
        /// including their spelling.
        /// </summary>
        private const string Leave = "Registrations/Allocation/AnnualLeave.aspx";
        private const string Return = "Registrations/HumanResourceRegistration/AnnualLeaveReturn.aspx";
        private const string Run = "AoutoSystems/AssetTransactions.aspx";
        private const string Duty = "Registrations/Allocation/AgelglotMediboch.aspx";
        private const string OldDuty = "Registrations/Allocation/MedebegnaZewotirAllocation.aspx";
        private const string Shumet = "Registrations/Allocation/ShumetShiret.aspx";
        private const string Wukilna = "Registrations/Allocation/SpecialRepresentations.aspx";

        /// <summary>
        /// Three staff hired 12, 5 and 1 years ago should get 30, 20 and 15 days; a second run of
        /// the same year and a run of the next listed year must add nothing.
        /// </summary>
        [Fact]
        public async Task YearlyLeaveRun_GivesDaysByYearsOfService_Once_AndRefusesAFutureYear()
        {
            var c = await Open(Run);
            string senior = Staff("ሽማግሌ", DateTime.UtcNow.AddYears(-12)), middle = Staff("መካከለኛ", DateTime.UtcNow.AddYears(-5)), junior = Staff("ወጣት", DateTime.UtcNow.AddYears(-1));
            // The digits-only pattern skips the empty first option that a drop-down writes with
            // value "", so only the year options are collected, in page order.
            string[] years = Regex.Matches(c.Html, "<option[^>]*value=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(10, years.Length);
            // The note text posted here, 2019, is what the query below filters on, so it ties the
            // generated rows to this run.
            await c.PostBack(Run, (M + "cbxYears", years[0]), (M + "txtNote", "2019"), (M + "btnCalculate", "አስላ"));
            // The anchored pattern pins the whole note, with the count of staff processed as the
            // only variable part.
            Assert.Matches("^የ " + years[0] + " ዓ.ም [0-9]+ እገልጋዮች ዓመት እረፍት ተሰልቷል!$", Note(c.Html));
            Assert.Equal(new object[] { 30L, 20L, 15L }, new[] { senior, middle, junior }.Select(s => Db.Scalar(
                "SELECT Days FROM AnnualLeaveGeneration WHERE Agelgay_Id = @p0 AND Leave_Year = @p1 AND Note = '2019'", s, int.Parse(years[0]))).ToArray());

            // No note is posted this time; the refusal message keeps two spaces where the count
            // appeared in the success message.
            await c.PostBack(Run, (M + "cbxYears", years[0]), (M + "btnCalculate", "አስላ"));
            Assert.Equal("የ " + years[0] + " ዓ.ም  እገልጋዮች ዓመት እረፍት ከዚህ በፊት ተሰልቷል!", Note(c.Html));
            // years[1] is treated as a year not yet reached, so the option order is assumed to put
            // the current year first.
            await c.PostBack(Run, (M + "cbxYears", years[1]), (M + "btnCalculate", "አስላ"));
            Assert.Equal("ይቅርታ የመረጡት  ዓ.ም ላይ ገና አልተደረሰም!", Note(c.Html));
            // One row for the senior staff member proves that neither the repeat run nor the
            // future-year run inserted anything.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM AnnualLeaveGeneration WHERE Agelgay_Id = @p0", senior));
        }

        [Fact]
        public async Task AnnualLeave_IsRequestedWithinTheBalance_Updated_AndItsLetterPrintedOnceConfirmed()
        {
            var c = await Open(Leave);
            string staff = Staff("ፈቃደ", DateTime.UtcNow.AddYears(-3)), boss = Staff("አለቃ", DateTime.UtcNow.AddYears(-20));
            // A 15-day balance for year 2000 is the only entitlement this staff member has, so
            // every later balance is derived from it.
            Insert("AnnualLeaveGeneration", "Agelgay_Id, Leave_Year, Days", staff, 2000, 15);
            await c.Get(Leave);
            // Posting the combo as __EVENTTARGET makes the page react to the selection and fill in
            // the current balance.
            await c.PostBack(Leave, ("__EVENTTARGET", M + "cbxAgelgaySim"), (M + "cbxAgelgaySim", staff));
            Assert.Equal("15", Value(c.Html, "txtCurrentAvailableDayes"));
            // The form is kept and reused for the update and letter posts, so its fields must
            // describe the saved leave.
            var form = Fields(("cbxAgelgaySim", staff), ("txtNumberOfDays", "5"), ("txtStartDate", "ጥር 1, 2017"), ("txtEndDate", "ጥር 6, 2017"), ("txtNote", "ዕረፍት"));
            await Post(c, Leave, form, (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            string id = Db.Scalar("SELECT Id FROM AnnualLeave WHERE Agelgay_Id = @p0", staff).ToString();
            // Tir 1 and Tir 6, 2017 are stored as 2025-01-09 and 2025-01-14, and Available_Days
            // keeps the balance before the request, 15, beside the 5 requested days.
            Assert.Equal(new object[] { 15L, 5L, "2025-01-09", "2025-01-14", "ዕረፍት" }, Rows(
                "SELECT Available_Days, Requested_Days, date(Start_Date), date(End_Date), Description FROM AnnualLeave WHERE Id = @p0", id).Single());

            // 10 days are left: 11 are refused, and a day count that is not the dates' difference is refused
            await Post(c, Leave, Fields(("cbxAgelgaySim", staff), ("txtNumberOfDays", "11"), ("txtStartDate", "ጥር 10, 2017"), ("txtEndDate", "ጥር 21, 2017")), (M + "btnSave", "መዝግብ"));
            Assert.Equal("አልተመዘገበም! በቂ የእረፍት ቀን የለወትም", Note(c.Html));
            // Tir 10 to Tir 15 spans 5 days, so a request of 3 is refused even though the balance
            // allows it.
            await Post(c, Leave, Fields(("cbxAgelgaySim", staff), ("txtNumberOfDays", "3"), ("txtStartDate", "ጥር 10, 2017"), ("txtEndDate", "ጥር 15, 2017")), (M + "btnSave", "መዝግብ"));
            Assert.Equal("አልተመዘገበም! መጀመሪያና መጨረሻ ቀኖችን በተክክል ያስገቡ!", Note(c.Html));
            // An empty staff selection is refused as incomplete before any day count is checked.
            await Post(c, Leave, Fields(("cbxAgelgaySim", ""), ("txtStartDate", "ጥር 10, 2017"), ("txtEndDate", "ጥር 15, 2017")), (M + "btnSave", "መዝግብ"));
            Assert.Equal("አልተመዘገበም! ያስገቡት መረጃ የተሟላ አይደለም", Note(c.Html));
            // Still one row: none of the three refused requests were stored.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM AnnualLeave WHERE Agelgay_Id = @p0", staff));

            var pick = (M + "lbxAnnualLeaveInformation", id);
            await c.PostBack(Leave, ("__EVENTTARGET", M + "lbxAnnualLeaveInformation"), pick);
            Assert.Equal("ጥር 1, 2017", Value(c.Html, "txtStartDate"));
            // After the 5-day request the balance shown is 15 minus 5, that is 10.
            Assert.Equal("10", Value(c.Html, "txtCurrentAvailableDayes"));
            form[M + "txtNumberOfDays"] = "7";
            form[M + "txtEndDate"] = "ጥር 8, 2017";
            // The list id has to be posted with the update so the page knows which leave to
            // change.
            await Post(c, Leave, form, pick, (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            Assert.Equal(7L, Db.Scalar("SELECT Requested_Days FROM AnnualLeave WHERE Id = @p0", id));

            // Both confirmations are still missing, so the letter is refused.
            await Post(c, Leave, form, pick, (M + "btnGenerateConfirmationLetter", "የፈቃድ ደብዳቤ"));
            Assert.Equal("መረጃው አልትሟላም ወይም ጊዜው አልፏል!", Note(c.Html));
            // The same senior staff member is set as both the boss and the HR user who confirmed.
            Exec("UPDATE AnnualLeave SET Boss_Confirmation = '1', HR_Confirmation = '1', Boss_UserID = @p1, HR_UserID = @p1 WHERE Id = @p0", id, boss);
            await Post(c, Leave, form, pick, (M + "btnGenerateConfirmationLetter", "የፈቃድ ደብዳቤ"));
            Assert.Contains("ከ ጥር 1, 2017 እስከ ጥር 8, 2017 ድረስ የ 7 ቀናት የዓመት እረፍት ተፈቅዶልዎታል።", c.Html);
            Assert.Contains("ለ ፈቃደ ተስፋዬ", c.Html);
            // The remaining balance on the letter is 15 minus the updated 7 days, that is 8.
            Assert.Contains("ቀሪ የእረፍት ቀናት፦ 8", c.Html);
        }

        [Fact]
        public async Task ReturnFromAnnualLeave_IsConfirmed_AndTheLeaveLeavesBothLists()
        {
            var c = await Open(Return);
            string staff = Staff("ተመላሽ", DateTime.UtcNow.AddYears(-4));
            Insert("AgelgayPhone", "Agelgay_Id, Phone", staff, "0911000000");
            // The leave ran from 1 to 5 March 2025, already in the past, and is confirmed by both
            // boss and HR, so it should appear in the return lists.
            string id = Insert("AnnualLeave", "Agelgay_Id, Requested_Days, Start_Date, End_Date, Description, Boss_Confirmation, HR_Confirmation",
                staff, 4, new DateTime(2025, 3, 1), new DateTime(2025, 3, 5), "ቤተሰብ", "1", "1");
            await c.Get(Return);
            // A list option is written on one line as value then encoded text, here the staff name
            // followed by the requested days, 4.
            Assert.Contains("<option value=\"" + id + "\">ተመላሽ ተስፋዬ 4</option>", c.Html);
            // This button fills the list of leaves whose end date has passed; selecting from that
            // list only works after it is filled.
            await c.PostBack(Return, (M + "btnGotDeadLineAnnualLeaves", "ጊዜያቸው ያለፈ"));
            await c.PostBack(Return, ("__EVENTTARGET", M + "lbxAnualLeaveReturningDeadLinaPassedList"), (M + "lbxAnualLeaveReturningDeadLinaPassedList", id));
            Assert.Equal("0911000000", Value(c.Html, "txtPhoneNumber"));
            // 1 March 2025 is shown as Yekatit 22, 2017.
            Assert.Equal("የካቲት 22, 2017", Value(c.Html, "txtLeavingDateW"));
            await c.PostBack(Return, (M + "btnCloseW", "ዝጋ"));

            // The same leave is also selectable in the list of staff currently on leave, which
            // fills the decision, note and leaving date.
            await c.PostBack(Return, ("__EVENTTARGET", M + "lbxOnAnnualLeaveList"), (M + "lbxOnAnnualLeaveList", id));
            Assert.Equal("ተፈቅዷል", Value(c.Html, "txtBossDecision"));
            Assert.Equal(new[] { "ቤተሰብ", "የካቲት 22, 2017" }, new[] { Value(c.Html, "txtNote"), Value(c.Html, "txtLeavingDate") });
            await c.PostBack(Return, (M + "lbxOnAnnualLeaveList", id), (M + "btnUnconfirnedConfirm", "መመለሱን አረጋግጥ"));
            Assert.Equal("በትክክል ተረጋገጦ ተፈጸሟል", Note(c.Html));
            // The return date is compared with today's UTC date, so a run close to midnight can
            // differ from a server's local date.
            Assert.Equal(DateTime.UtcNow.Date.ToString("yyyy-MM-dd"), Db.Scalar("SELECT date(Returned_Date) FROM AnnualLeave WHERE Id = @p0", id));
            // Once the return is confirmed, no option with this id is rendered in either list.
            Assert.DoesNotContain("<option value=\"" + id + "\">", await c.Get(Return));
        }

        [Fact]
        public async Task DutyServices_AreAssigned_Selected_AndUpdated_AlsoOnTheOlderPage()
        {
            var c = await Open(Duty);
            string staff = Staff("ዘማሪ", DateTime.UtcNow.AddYears(-2));
            Exec("DELETE FROM AgelglotMedib WHERE Id = @p0", Insert("AgelglotMedib", "Agelglot_Medib_Name", "ጊዜያዊ"));   // ids no longer match list positions
            string kidase = Insert("AgelglotMedib", "Agelglot_Medib_Name", "ቅዳሴ"), mezmur = Insert("AgelglotMedib", "Agelglot_Medib_Name", "መዝሙር");
            await c.Get(Duty);
            // Medeb type 2 and the morning shift go with every save on this page; only the end
            // date and ticked services change between posts.
            var form = Fields(("rbxMedebAyinet", "2"), ("cbxAgelgaySim", staff), ("txtStartDate", "መስከረም 1, 2018"), ("txtEndDate", ""), ("cbxAgelglotDirsha", "ጠዋት"));
            // The empty end date makes the first save incomplete.
            await Post(c, Duty, form, Tick(c.Html, kidase), (M + "btnSave", "መዝግብ"));
            Assert.Equal("መረጃው አልተሟላም", Note(c.Html));
            form[M + "txtEndDate"] = "ነሐሴ 30, 2017";
            await Post(c, Duty, form, Tick(c.Html, kidase), (M + "btnSave", "መዝግብ"));
            // Nehase 30, 2017 is before Meskerem 1, 2018, so the date check refuses it.
            Assert.Equal("ያስገቡት ቀን ከዕውነት የራቀ ነው", Note(c.Html));
            form[M + "txtEndDate"] = "መስከረም 30, 2018";
            // Two services are ticked, so two service rows should be linked to the one allocation.
            await Post(c, Duty, form, Tick(c.Html, kidase), Tick(c.Html, mezmur), (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            string id = Db.Scalar("SELECT Id FROM MedebegnaAllocation WHERE Agelgay_Id = @p0", staff).ToString();
            // Meskerem 1 and Meskerem 30, 2018 are stored as 2025-09-11 and 2025-10-10.
            Assert.Equal(new object[] { "2", "2025-09-11", "2025-10-10", "ጠዋት" }, Rows(
                "SELECT Medeb_Ayinet, date(Start_Date), date(End_Date), Agelglot_Dirsha FROM MedebegnaAllocation WHERE Id = @p0", id).Single());
            // The list text joins the service names with a comma in insertion order, then the
            // staff name.
            Assert.Contains(">ቅዳሴ, መዝሙር ዘማሪ ተስፋዬ</option>", c.Html);

            var pick = (M + "lbxMediboch", id);
            await c.PostBack(Duty, ("__EVENTTARGET", M + "lbxMediboch"), pick);
            // The checkbox ticks come from the stored links, matched by record id, so the gap left
            // by the deleted service would expose a position-based lookup.
            Assert.Matches("checked=\"checked\"[^>]*value=\"" + kidase + "\"", c.Html);
            Assert.Matches("checked=\"checked\"[^>]*value=\"" + mezmur + "\"", c.Html);
            Assert.Equal("መስከረም 30, 2018", Value(c.Html, "txtEndDate"));
            form[M + "txtEndDate"] = "";
            // The update posts only mezmur ticked, so a success replaces the links with that one
            // service.
            await Post(c, Duty, form, pick, Tick(c.Html, mezmur), (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("አልተሻሻለም፣ መረጃው አልተሟላም", Note(c.Html));
            form[M + "txtEndDate"] = "ጥቅምት 15, 2018";
            await Post(c, Duty, form, pick, Tick(c.Html, mezmur), (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            // Tikimt 15, 2018 is stored as 2025-10-25.
            Assert.Equal("2025-10-25", Db.Scalar("SELECT date(End_Date) FROM MedebegnaAllocation WHERE Id = @p0", id));
            Assert.Equal(new object[] { long.Parse(mezmur) }, Rows("SELECT Agelglot_Medib_Id FROM MedebegnaAllocationMedib WHERE Allocation_Id = @p0", id).Select(r => r[0]).ToArray());

            // The older page is reached through the menu on Default.aspx rather than by its path
            // alone.
            await c.Get(MenuLink(await c.Get("Default.aspx"), OldDuty));
            await Post(c, OldDuty, Fields(("cbxAgelgaySim", staff), ("txtStartDate", "ሕዳር 1, 2018"), ("txtEndDate", "ሕዳር 5, 2018"), ("cbxAgelglotDirsha", "ሌሊት")), Tick(c.Html, kidase), (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            // Rows saved by the older page carry no Medeb_Ayinet, which is how they are told apart
            // from the newer page's rows.
            Assert.Equal(new object[] { "ሌሊት", long.Parse(kidase) }, Rows("SELECT Agelglot_Dirsha, (SELECT Agelglot_Medib_Id FROM MedebegnaAllocationMedib " +
                "WHERE Allocation_Id = m.Id) FROM MedebegnaAllocation m WHERE Agelgay_Id = @p0 AND Medeb_Ayinet IS NULL", staff).Single());
            string old = Db.Scalar("SELECT Id FROM MedebegnaAllocation WHERE Agelgay_Id = @p0 AND Medeb_Ayinet IS NULL", staff).ToString();
            // The start date lacks its comma, so parsing fails and the post throws.
            await Assert.ThrowsAnyAsync<Exception>(() => Post(c, OldDuty, Fields(("cbxAgelgaySim", staff), ("txtStartDate", "ሕዳር 1 2018"),
                ("txtEndDate", "ሕዳር 5, 2018")), (M + "lbxMediboch", old), Tick(c.Html, mezmur), (M + "btnUpdate", "አሻሽል")));   // a failed update keeps the services
            // A single link row, still kidase, shows that the services were not removed or
            // replaced by mezmur.
            Assert.Single(Rows("SELECT Id FROM MedebegnaAllocationMedib WHERE Allocation_Id = @p0", old));
            // The page is fetched again after the failed post so the next save starts from a fresh
            // form.
            await c.Get(OldDuty);
            await Post(c, OldDuty, Fields(("cbxAgelgaySim", staff), ("txtStartDate", "ሕዳር 10, 2018"), ("txtEndDate", "ሕዳር 15, 2018"), ("cbxAgelglotDirsha", "")), (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            // An empty shift is stored as NULL, not as an empty string; Hidar 10, 2018 is
            // 2025-11-19.
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT Agelglot_Dirsha FROM MedebegnaAllocation WHERE Agelgay_Id = @p0 AND date(Start_Date) = '2025-11-19'", staff));
        }

        [Fact]
        public async Task Appointment_IsRecorded_Updated_AndItsLetterPrinted()
        {
            var c = await Open(Shumet);
            string staff = Staff("ሹም", DateTime.UtcNow.AddYears(-6));
            string post = Insert("AgelglotShumet", "Agelglot_Shumet_Name", "የሰንበት ትምህርት ቤት ሰብሳቢ");
            await c.Get(Shumet);
            // The allocator field is filled in before anything is posted.
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtAllocator"));
            var form = Fields(("cbxShumetAyinet", post), ("cbxAgelgaySim", staff), ("txtStartDate", "መስከረም 1, 2018"), ("txtEndDate", "ነሐሴ 1, 2017"), ("txtNote", "ለሁለት ዓመት"));
            await Post(c, Shumet, form, (M + "btnSave", "መዝግብ"));
            // An end date of Nehase 1, 2017 falls before the Meskerem 1, 2018 start and is
            // refused.
            Assert.Equal("ያስገቡት ቀን ትክክል አይደለም!", Note(c.Html));
            form[M + "txtEndDate"] = "ነሐሴ 30, 2019";
            await Post(c, Shumet, form, (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            string id = Db.Scalar("SELECT Id FROM ShumetShiret WHERE Agelgay_Id = @p0", staff).ToString();
            Assert.Contains("<option value=\"" + id + "\">የሰንበት ትምህርት ቤት ሰብሳቢ - ሹም ተስፋዬ</option>", c.Html);
            // A second save with an empty end date is accepted, which gives an open-ended
            // appointment.
            form[M + "txtEndDate"] = "";
            await Post(c, Shumet, form, (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            // The second appointment, any id other than the first, stores a NULL end date.
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT End_Date FROM ShumetShiret WHERE Agelgay_Id = @p0 AND Id <> @p1", staff, id));
            // The end date is restored so the form again matches the first appointment before it
            // is updated.
            form[M + "txtEndDate"] = "ነሐሴ 30, 2019";

            var pick = (M + "lbxShumetInformation", id);
            await c.PostBack(Shumet, ("__EVENTTARGET", M + "lbxShumetInformation"), pick);
            Assert.Equal("ነሐሴ 30, 2019", Value(c.Html, "txtEndDate"));
            form[M + "txtNote"] = "ተራዝሟል";
            await Post(c, Shumet, form, pick, (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            // Only the description changes; the start date stays 2025-09-11.
            Assert.Equal(new object[] { "ተራዝሟል", "2025-09-11" }, Rows("SELECT Description, date(Start_Date) FROM ShumetShiret WHERE Id = @p0", id).Single());

            await Post(c, Shumet, form, pick, (M + "btnGenerateLetter", "የሹመት ደብዳቤ"));
            Assert.Contains("ከ መስከረም 1, 2018 ጀምሮ የሰንበት ትምህርት ቤት ሰብሳቢ ሆነው መሾምዎን እናሳውቃለን።", c.Html);
            Assert.Contains("ለ ሹም ተስፋዬ", c.Html);
            // The allocator's name must appear in the letter part of the page, so only the text
            // after rvForLetter is searched.
            Assert.Contains("ስርዓት አስተዳዳሪ", c.Html.Substring(c.Html.IndexOf("rvForLetter", StringComparison.Ordinal)));
        }

        [Fact]
        public async Task Representation_IsRecorded_Updated_AndItsLetterPrintedOnceConfirmed()
        {
            var c = await Open(Wukilna);
            string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ሒሳብ");
            // This staff member is inserted with a service department, which the page copies into
            // txtAgelglotZerf when the staff member is chosen.
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Yesira_Zerf", "ወኪል", "ተስፋዬ", zerf);
            string training = Insert("AbnetTemhrtDereja", "Abnet_Temhrt_Dereja_Name", "ዜማ");
            await c.Get(Wukilna);
            await c.PostBack(Wukilna, ("__EVENTTARGET", M + "cbxTewokayFullName"), (M + "cbxTewokayFullName", staff));
            Assert.Equal("ሒሳብ", Value(c.Html, "txtAgelglotZerf"));
            // A postback from the end-date box with an empty start date must show no note at all.
            await c.PostBack(Wukilna, ("__EVENTTARGET", M + "txtEndDate"), (M + "txtStartDate", ""), (M + "txtEndDate", "መስከረም 20, 2018"));
            Assert.Equal("", Note(c.Html));
            var form = Fields(("cbxTewokayFullName", staff), ("cbxReasonForRepresentation", "ሕመም"), ("txtFirstName", "ሰላም"), ("txtMiddleName", ""),
                ("txtAgelglotZerf", "ሒሳብ"), ("txtStartDate", "መስከረም 1, 2018"), ("txtEndDate", "መስከረም 20, 2018"));
            await Post(c, Wukilna, form, (M + "btnSave", "መዝግብ"));
            // The empty middle name makes the save incomplete.
            Assert.Equal("አልተመዘገበም! መረጃው አልተሟላም", Note(c.Html));
            form[M + "txtMiddleName"] = "ገብሩ";
            // The training tick is looked up in the page returned by the failed save, which must
            // still list the training checkboxes.
            await Post(c, Wukilna, form, Tick(c.Html, training), (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            string id = Db.Scalar("SELECT Id FROM Wukilna WHERE Tewokay_Id = @p0", staff).ToString();
            Assert.Equal(new object[] { "ሕመም", long.Parse(zerf), "2025-09-11", long.Parse(training) }, Rows("SELECT Reason, Agelglot_Zerf, date(Start_Date), " +
                "(SELECT Abnet_Temhrt_Dereja_Id FROM WukilnaAbnetTemhrt WHERE Wukilna_Id = w.Id) FROM Wukilna w WHERE Id = @p0", id).Single());

            var pick = (M + "lbxRepresentationInformation", id);
            await c.PostBack(Wukilna, ("__EVENTTARGET", M + "lbxRepresentationInformation"), pick);
            Assert.Matches("checked=\"checked\"[^>]*value=\"" + training + "\"", c.Html);
            form[M + "txtFirstName"] = "ሰሎሞን";
            await Post(c, Wukilna, form, pick, (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            // No training is ticked on the update, so the stored training links drop to 0.
            Assert.Equal(new object[] { "ሰሎሞን", 0L }, Rows("SELECT First_Name, (SELECT COUNT(*) FROM WukilnaAbnetTemhrt WHERE Wukilna_Id = w.Id) FROM Wukilna w WHERE Id = @p0", id).Single());

            await Post(c, Wukilna, form, pick, (M + "btnGenerateConfirmationLetter", "የውክልና ደብዳቤ"));
            // Without both confirmations the letter is refused.
            Assert.Equal("ይቅርታ ይህን ለማድረግ የሚያስችል በቂ መረጃ የለዎትም", Note(c.Html));
            Exec("UPDATE Wukilna SET Boss_Confirmation = '1', HR_Confirmation = '1' WHERE Id = @p0", id);
            await Post(c, Wukilna, form, pick, (M + "btnGenerateConfirmationLetter", "የውክልና ደብዳቤ"));
            Assert.Contains("ወኪል ተስፋዬ", c.Html.Substring(c.Html.IndexOf("rvRepresentationLetter", StringComparison.Ordinal)));
        }

        [Fact]
        public async Task OfficeOrResidence_IsAllocatedFromTheHousesOfItsType_ButNotWithoutAHouse_AndKeepsItsHouseOnUpdate()
        {
            const string page = "Registrations/Allocation/OfficeHomeAllocations.aspx";
            var c = await Open(page);
            string staff = Staff("ቢንያም", new DateTime(2015, 1, 1));
            Insert("House", "House_Type, House_Unique_Name", 1, "ቢ-77");
            Insert("House", "House_Type, House_Unique_Name", 2, "መ-77");
            await c.Get(page);
            // Choosing type 2 reloads the house drop-down, which should list only the house of
            // House_Type 1.
            await c.PostBack(page, ("__EVENTTARGET", M + "cbxMedebaAyinet"), (M + "cbxMedebaAyinet", "2"));
            // The house code serves as both the option value and its text.
            Assert.Contains("<option value=\"ቢ-77\">ቢ-77</option>", c.Html);
            Assert.DoesNotContain("መ-77", c.Html);
            // No house is posted, so the save is refused.
            await c.PostBack(page, (M + "cbxAgelgaySim", staff), (M + "btnSave", "መዝግብ"));
            Assert.Equal("አልተመዘገበም! መረጃ አልተሟላም", Note(c.Html));
            await c.PostBack(page, (M + "cbxAgelgaySim", staff), (M + "cbxOfficeHome", "ቢ-77"), (M + "txtNote", "የሂሳብ ቢሮ"), (M + "btnSave", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            Assert.Equal(new object[] { "2", "ቢ-77", "የሂሳብ ቢሮ" },
                Db.Rows("SELECT Medib_Ayinet, House_Code, Description FROM HouseAllocation WHERE Agelgay_Id = @p0", staff).Single());
            var pick = (M + "lbxBetBiroInformation", Db.Scalar("SELECT Id FROM HouseAllocation WHERE Agelgay_Id = @p0", staff).ToString());
            await c.PostBack(page, ("__EVENTTARGET", M + "lbxBetBiroInformation"), pick);
            // Selecting the allocation marks its house as the selected option.
            Assert.Contains("<option selected=\"selected\" value=\"ቢ-77\">ቢ-77</option>", c.Html);
            // Switching the type away and back while the allocation stays selected must leave the
            // update button enabled.
            await c.PostBack(page, pick, ("__EVENTTARGET", M + "cbxMedebaAyinet"), (M + "cbxMedebaAyinet", "1"));
            await c.PostBack(page, pick, ("__EVENTTARGET", M + "cbxMedebaAyinet"), (M + "cbxMedebaAyinet", "2"));
            Assert.DoesNotMatch("name=\"" + Regex.Escape(M + "btnUpdate") + "\"[^>]*disabled", c.Html);
            await c.PostBack(page, pick, (M + "cbxMedebaAyinet", "2"), (M + "cbxAgelgaySim", staff), (M + "txtNote", "የገንዘብ ቢሮ"), (M + "btnUpdate", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            // The house code is unchanged while the description is updated.
            Assert.Equal(new object[] { "ቢ-77", "የገንዘብ ቢሮ" }, Db.Rows("SELECT House_Code, Description FROM HouseAllocation WHERE Id = @p0", pick.Item2).Single());
        }

        [Fact]
        public async Task RegistrationTypeCombo_OpensTheLeavePromotionCaseAndRepresentationPages()
        {
            const string page = "Registrations/HumanResourceRegistration/AgelgayInformationRegistration.aspx";
            var c = await Open(page);
            foreach (var (type, list) in new[] { ("2", "lbxAnnualLeaveInformation"), ("3", "lbxEdgetZewuwurInformation"), ("4", "lbxSinbetTuretaMptEgedaList"),
                ("5", "lbxRepresentationInformation") })
            {
                // Each registration type starts from a fresh GET so no earlier selection carries
                // over.
                await c.Get(page);
                await c.PostBack(page, ("__EVENTTARGET", M + "cbxRegistrationType"), (M + "cbxRegistrationType", type));
                // The list control of the page for that type must be rendered, found by its name
                // attribute.
                Assert.Contains("name=\"" + M + list + "\"", c.Html);
            }
        }

        /// <summary>A staff member "first ተስፋዬ" employed on the given date.</summary>
        private static string Staff(string first, DateTime employed) =>
            Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Yekitir_Ken", first, "ተስፋዬ", employed.Date);

        /// <summary>The checkbox whose value is given, ticked.</summary>
        private static (string, string) Tick(string html, string value) =>
            (Regex.Match(html, "name=\"([^\"]*\\$\\d+)\"[^>]*value=\"" + value + "\"").Groups[1].Value, value);
    }
}
