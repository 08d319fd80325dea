/*
 * Tests the HR report pages and, directly, the ReportCode loader classes behind them. Page tests
 * post a date range and a generate button, then read the viewer's table with Listed. Loader tests
 * call a loader with a sector Id (0 for all sectors) and Ethiopian start and end texts built by
 * Eth. Seed inserts one shared set of sectors, a boss and eight staff once per process under a
 * lock; tests needing other records insert their own. The constructor points DataDirectory at the
 * fixture's database file so that direct loader calls reach the same data as the pages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.ReportCode;
using ZENNORIA.Supporting_Tools;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>HR reports: the report pages over a date range and the ReportCode loaders behind them. Records
    /// are dated in 1960 (Ethiopian 1952), which no other test uses, so each report's rows are exactly the seeded ones.</summary>
    [Collection("site")]
    public class HrReportTests
    {
        /// <summary>
        /// The button id most report pages use; the baptism and parish-council pages use their own.
        /// </summary>
        private const string Generate = "btnGenerateReport";

        /// <summary>The loaders called directly open the site's database (App.config's "ZENNORIA" under DataDirectory);
        /// opening it here also makes it from schema.sql when no page has been asked for yet.</summary>
        public HrReportTests()
        {
            // This must run before SqliteDatabase opens a connection, because its connection
            // string is resolved against DataDirectory. xUnit builds a new instance for each test,
            // so it runs every time, always with the same value.
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetDirectoryName(SiteFixture.DatabaseFile));
            new SqliteDatabase().OpenConnection().Dispose();
        }

        [Fact]
        public async Task AgelgayList_ListsTheStaffOfEachStatus_InTheRange_ForAllSectorsOrOne()
        {
            var s = Seed();
            var c = await Open("Reports/AgelgayList.aspx");
            // Choosing information type 1 with an autopostback fills the department drop-down,
            // which must then list sector A.
            await c.PostBack("Reports/AgelgayList.aspx", ("__EVENTTARGET", M + "cbxInformatonType"), (M + "cbxInformatonType", "1"));
            Assert.Contains("<option value=\"" + s.A + "\">", c.Html);
            // Status 0 must list staff 1 to 7; each status 1 to 7 lists only the staff with that
            // index. The HR person and the boss are not expected, since neither has an employment
            // date or a sector.
            var expected = new[] { new[] { s.Names[1], s.Names[2], s.Names[3], s.Names[4], s.Names[5], s.Names[6], s.Names[7] },
                new[] { s.Names[1] }, new[] { s.Names[2] }, new[] { s.Names[3] }, new[] { s.Names[4] }, new[] { s.Names[5] }, new[] { s.Names[6] }, new[] { s.Names[7] } };
            for (int status = 0; status < 8; status++)
            {
                // Sector 0 means all sectors; the range covers the employment dates Seed gives.
                await c.PostBack("Reports/AgelgayList.aspx", Form(("cbxAgelgayStatus", status.ToString()), ("cbxDepartement", "0"), ("txtStartDate", Eth("1959-12-01")),
                    ("txtEndDate", Eth("1960-12-31")), (Generate, "x")));
                Assert.Equal(expected[status], Listed(c.Html).Select(r => r[0]));
            }
            await c.PostBack("Reports/AgelgayList.aspx", Form(("cbxAgelgayStatus", "0"), ("cbxDepartement", s.A), ("txtStartDate", Eth("1959-12-01")),
                ("txtEndDate", Eth("1960-12-31")), (Generate, "x")));
            // With sector A selected, only its staff are listed: the odd indexes 1, 3, 5 and 7.
            Assert.Equal(new[] { s.Names[1], s.Names[3], s.Names[5], s.Names[7] }, Listed(c.Html).Select(r => r[0]));

            // Clear resets the form. The regex then reads the first option marked selected inside
            // the department select, tempered so it cannot run past </select>.
            await c.PostBack("Reports/AgelgayList.aspx", Form(("cbxAgelgayStatus", "0"), ("cbxDepartement", s.A), ("btnClear", "x")));
            string department = Regex.Match(c.Html, "(?s)name=\"" + Regex.Escape(M + "cbxDepartement") + "\"[^>]*>(?:(?!</select>).)*?selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
            await c.PostBack("Reports/AgelgayList.aspx", Form(("cbxAgelgayStatus", "0"), ("cbxDepartement", department), (Generate, "x")));   // as the browser posts the cleared form
            // Staff 2 is in sector B, so its presence shows the cleared form no longer filters by
            // sector A.
            Assert.Contains(s.Names[2], Listed(c.Html).Select(r => r[0]));
        }

        [Fact]
        public async Task FamilyReport_ListsTheFamilyRegisteredInTheRange_AndAnEmptyStartMeansFromTheDefault()
        {
            string staff = Staff("ቤተሰብ አገልጋይ", null, null), wife = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "ባለቤት");
            // Only the last registration lies after the end. With the start left empty, the report
            // must fall back to its default start and include both earlier members.
            foreach (var (name, registered) in new[] { ("ሣራ", "1930-05-05"), ("ሔዋን", "1960-06-01"), ("ሩት", "1964-01-01") })
                Insert("AgelgayFamily", "Family_Relationship, Agelgay_Id, Family_First_Name, Family_Last_Name, Family_Gender, Family_Birth_Date, Registration_Date", wife, staff, name, "ከበደ", "0", "1950-01-01", registered);
            var c = await Open("Reports/AgelgayFamilyistReport.aspx");
            var rows = Listed(await Report(c, "Reports/AgelgayFamilyistReport.aspx", Generate, ("txtStartDate", ""), ("txtEndDate", Eth("1963-01-01"))));
            // The report panel becomes visible, and its heading shows the default start in place
            // of the empty one.
            Assert.Contains("ttForReport\" style=\"display:block;\"", c.Html);
            Assert.Contains("ከ ሰኔ 1, 1900 እስከ " + Eth("1963-01-01"), c.Html);
            Assert.Equal(new[] { "ሣራ ከበደ", "ሔዋን ከበደ" }, rows.Select(r => r[1]));
            // These are cells 0 to 3 and 6: staff name, member's full name, relationship name,
            // gender text for code "0", and the registration date in Ethiopian.
            Assert.Equal(new[] { "ቤተሰብ አገልጋይ", "ሔዋን ከበደ", "ባለቤት", "ሴት", Eth("1960-06-01") }, rows[1].Take(4).Append(rows[1][6]));
        }

        [Fact]
        public async Task AnnualLeaveReport_ListsTheLeavesHrCarriedOut_InTheRange()
        {
            var s = Seed();
            var c = await Open("Reports/AmetEreftListReport.aspx");
            var rows = Listed(await Report(c, "Reports/AmetEreftListReport.aspx", Generate, ("txtStartDate", Eth("1960-01-01")), ("txtEndDate", Eth("1960-12-31"))));
            // Only staff 2's HR-carried leave is listed; staff 1's leave has only the boss's
            // confirmation. The "5" is 20 available minus 15 requested days. The HR and boss
            // columns show the names of the users stored on the row.
            Assert.Equal(new[] { s.Names[2], s.Sector(s.B), Eth("1960-02-01"), Eth("1960-02-20"), "5", "", s.Names[0], s.Boss }, rows.Single());
        }

        [Fact]
        public async Task PromotionAndTransferReport_ListsThemWithBothSectors()
        {
            var s = Seed();
            // This change is HR-confirmed and has type 2, shown with its text. The next insert is
            // only boss-confirmed and must not appear.
            Insert("EdgetZiwuwur", "Agelgay_Id, Change_Type, Current_Sira_Zerf, Next_Sira_Zerf, Edget_Date, HR_Confirmation, HR_UserID, Boss_UserID",
                s.Ids[1], "2", s.A, s.B, "1960-07-01", "1", s.Ids[0], s.BossId);
            Insert("EdgetZiwuwur", "Agelgay_Id, Change_Type, Current_Sira_Zerf, Next_Sira_Zerf, Edget_Date, Boss_Confirmation", s.Ids[1], "1", s.A, s.B, "1960-07-02", "1");
            var c = await Open("Reports/EdgetnaZiwuwuwrochReport.aspx");
            var rows = Listed(await Report(c, "Reports/EdgetnaZiwuwuwrochReport.aspx", Generate, ("txtStartDate", Eth("1960-06-01")), ("txtEndDate", Eth("1960-08-01"))));
            Assert.Equal(new[] { s.Names[1], "ዝውውር", s.Sector(s.A), s.Sector(s.B), Eth("1960-07-01"), s.Names[0], s.Boss }, rows.Single());
        }

        [Fact]
        public async Task BaptismReport_ListsTheChildrenBaptisedInTheRange()
        {
            // The range ends fall exactly on the first two baptism days, so both ends are
            // inclusive; the third is a year later.
            Insert("EletKirstina", "Father_Full_Name, Baby_Full_Name, Baby_Gender, Baby_Birth_Date, Baby_Kirstna_Date", "ዘካርያስ", "ዮሐንስ", "1", "1960-02-01", "1960-03-12");
            Insert("EletKirstina", "Father_Full_Name, Baby_Full_Name, Baby_Gender, Baby_Kirstna_Date", "ኢያቄም", "ማርያም", "0", "1960-04-10");
            Insert("EletKirstina", "Father_Full_Name, Baby_Full_Name, Baby_Kirstna_Date", "ሌላ", "ሌላ", "1961-04-10");
            var c = await Open("Reports/EletKirstnaList.aspx");
            var rows = Listed(await Report(c, "Reports/EletKirstnaList.aspx", "btnGenerateAbalReport", ("txtStartDate", Eth("1960-03-12")), ("txtEndDate", Eth("1960-04-10"))));
            // The second child has no birth date, so the empty birth cell leaves two spaces in the
            // joined text.
            Assert.Equal(new[] { "ዮሐንስ ወንድ " + Eth("1960-02-01") + " " + Eth("1960-03-12"), "ማርያም ሴት  " + Eth("1960-04-10") },
                rows.Select(r => string.Join(" ", r[2], r[4], r[5], r[6])));
        }

        [Fact]
        public async Task ReferenceReport_ListsTheReferencesRegisteredInTheRange()
        {
            string staff = Staff("ዋስ ያለው", null, null);
            Insert("AgelgayReference", "Agelgay_Id, Reference_First_Name, Reference_Last_Name, Reference_Birth_Date, Reference_Phone, Registration_Date",
                staff, "ታደሰ", "ወልዴ", "1930-01-01", "0911000000", "1960-09-09");
            // The second reference was registered years after the range and must not be listed.
            Insert("AgelgayReference", "Agelgay_Id, Reference_First_Name, Reference_Birth_Date, Registration_Date", staff, "ሌላ", "1930-01-01", "1965-09-09");
            var c = await Open("Reports/Ethiopian_ReferenceLetterReport.aspx");
            var rows = Listed(await Report(c, "Reports/Ethiopian_ReferenceLetterReport.aspx", Generate, ("txtStartDate", Eth("1960-01-01")), ("txtEndDate", Eth("1960-12-31"))));
            Assert.Equal(new[] { "ዋስ ያለው", "ታደሰ ወልዴ", "0911000000", Eth("1960-09-09") }, new[] { rows.Single()[0], rows.Single()[1], rows.Single()[4], rows.Single()[6] });
        }

        [Fact]
        public async Task ParishCouncilReports_ListTheMembersWithTheirPhones_AndTheirFamilies()
        {
            string member = Insert("SebekaGubaeAbal", "Abal_First_Name, Abal_Last_Name, Abal_Gender, Abal_Birth_Date, Registration_Date", "ገብረ", "ማርያም", "0", "1930-01-01", "1960-05-05");
            Insert("SebekaGubaeAbal", "Abal_First_Name, Abal_Birth_Date, Registration_Date", "ሌላ አባል", "1930-01-01", "1966-05-05");
            Insert("SebekaGubaeAbalPhone", "Abal_Id, Phone", member, "0911");
            Insert("SebekaGubaeAbalPhone", "Abal_Id, Phone", member, "0922");
            string son = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "ወንድ ልጅ");
            Insert("SebekaGubaeAbalFamily", "Abal_Id, Family_Relationship, Family_First_Name, Family_Gender, Family_Birth_Date, Registration_Date", member, son, "ዳዊት", "0", "1955-01-01", "1960-05-06");
            var c = await Open("Reports/SebekaGubaeListReport.aspx");
            var range = new[] { ("txtStartDate", Eth("1960-01-01")), ("txtEndDate", Eth("1960-12-31")) };
            var rows = Listed(await Report(c, "Reports/SebekaGubaeListReport.aspx", "btnGenerateAbalReport", range));
            // The member's two phones come out in one cell, joined with no separator; the member
            // registered outside the range is left out.
            Assert.Equal(new[] { "ገብረ ማርያም", "ወንድ", "09110922", Eth("1960-05-05") }, new[] { rows.Single()[0], rows.Single()[3], rows.Single()[4], rows.Single()[7] });
            // The same range on the family button lists the member's family: member name, family
            // name, relationship.
            rows = Listed(await Report(c, "Reports/SebekaGubaeListReport.aspx", "btnGenerateFamilyReport", range));
            Assert.Equal(new[] { "ገብረ ማርያም", "ዳዊት", "ወንድ ልጅ" }, rows.Single().Take(3));
        }

        [Fact]
        public async Task RepresentationReport_ListsTheRepresentationsHrCarriedOut_InTheRange()
        {
            var s = Seed();
            var c = await Open("Reports/WukilnaListReport.aspx");
            // A one-day range whose both ends equal the representation's start date still lists
            // it. The columns are staff 7, the representative's name, sector A, reason, start,
            // end, HR and boss.
            var rows = Listed(await Report(c, "Reports/WukilnaListReport.aspx", Generate, ("txtStartDate", Eth("1960-04-01")), ("txtEndDate", Eth("1960-04-01"))));
            Assert.Equal(new[] { s.Names[7], "የተወከለ ሰው", s.Sector(s.A), "ጉዞ", Eth("1960-04-01"), Eth("2099-01-01"), s.Names[0], s.Boss }, rows.Single());
        }

        [Fact]
        public void Loaders_KeepTheRangeByDay_BothEndsIncluded_AndOneSectorWhenGiven()
        {
            var s = Seed();
            string inSector = Staff("በዘርፍ", s.B, null), otherSector = Staff("ከዘርፍ ውጭ", s.A, null);
            // These are death records (type 6). One is a minute before midnight the day before the
            // range, one on the start day, one at 18:00 on the end day, and one the day after.
            foreach (var (id, day) in new[] { (inSector, "1961-03-09 23:59:00"), (inSector, "1961-03-10"), (otherSector, "1961-03-20 18:00:00"), (inSector, "1961-03-21") })
                Insert("Sinbet_Egeda_Mot_Tureta", "Agelgay_Id, Type, Start_Date, HR_Confirmation", id, "6", day, "1");
            // The range is compared by whole days, so the 18:00 record on the end day is kept and
            // the late one on the day before is dropped.
            var all = new DeathListReport().GetDeathListReport(0, Eth("1961-03-10"), Eth("1961-03-20"));
            Assert.Equal(new[] { Eth("1961-03-10"), Eth("1961-03-20") }, all.Select(r => r.DeathDate));
            // With sector B and the range moved one day earlier, both in-sector records are listed
            // and the sector-A record is not; Distinct collapses the repeated name.
            Assert.Equal(new[] { "በዘርፍ" }, new DeathListReport().GetDeathListReport(int.Parse(s.B), Eth("1961-03-09"), Eth("1961-03-20")).Select(r => r.EmployeeName).Distinct());
        }

        [Fact]
        public void Loaders_NameHrAndBossRightInBothBranches_AndGiveEachStatusItsText()
        {
            var s = Seed();
            // The all-sectors branch and a one-sector branch are separate paths through the
            // loader, so both are checked; staff 2 is in sector B.
            foreach (int sector in new[] { 0, int.Parse(s.B) })
            {
                var leave = new AnnualLeaveReportsList().GetAnnualLeaveReportsList(sector, Eth("1960-02-01"), Eth("1960-02-01")).Single();
                Assert.Equal((s.Names[0], s.Boss), (leave.AssuredHRName, leave.AssuredBossName));
            }
            // Over the seeded range, staff 1 to 7 come back in order, each with the status text
            // for its index; Trim removes padding around the text.
            var texts = new ZENNORIA.ReportCode.HRReportCodess.AllEmployeeInformation().GetAllEmployeeInformation(0, Eth("1959-12-01"), Eth("1960-12-31"))
                .Select(e => e.ActivnessStatus.Trim());
            Assert.Equal(new[] { "ስራ ገበታቸው ላይ የሚገኙ", "ዓመት እረፍት ላይ ያሉ", "ለጊዜው የታገዱ", "የተሰናበቱ/የተቀየሩ", "ጡረታ የወጡ", "በሞት የተለዩ", "የተወከሉ" }, texts);
        }

        [Fact]
        public void Loaders_ReadTheRangeMonthFirst_OnADayFirstServer()
        {
            var s = Seed();
            var culture = Thread.CurrentThread.CurrentCulture;
            // This is a day-first culture, to show that the Ethiopian range texts still resolve to
            // the right Gregorian days.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                string start = Eth("1960-03-01"), end = Eth("1960-04-01");
                // The range opens on the day the seeded suspension, dismissal, retirement and
                // death start and closes on the representation's start, so each loader returns
                // exactly one seeded staff member.
                Assert.Equal(new[] { s.Names[6] }, new DeathListReport().GetDeathListReport(0, start, end).Select(r => r.EmployeeName));
                Assert.Equal(new[] { s.Names[3] }, new LegizewYetageduListReport().GetLegizewYetageduListReport(0, start, end).Select(r => r.EmployeeName));
                Assert.Equal(new[] { s.Names[5] }, new PensionListReport().GetPensionListReport(0, start, end).Select(r => r.EmployeeName));
                Assert.Equal(new[] { s.Names[4] }, new YetesenabetuAgelgayochReportList().GetYetesenabetuAgelgayochReportList(0, start, end).Select(r => r.EmployeeName));
                Assert.Equal(new[] { s.Names[7] }, new WukilnaListReport().GetWukilnalist(0, start, end).Select(r => r.TewokayName));
            }
            finally
            {
                // The original culture is restored even when an assertion fails, so later tests on
                // this thread are not affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AgeColumns_CountCompletedYears()
        {
            DateTime today = DateTime.UtcNow.Date;
            string staff = Staff("የዕድሜ አገልጋይ", null, null), son = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "የዕድሜ ልጅ");
            // One birth date is 96 years ago plus 10 days, so the birthday has not come yet: 95
            // completed years. The other is 20 years and 7 months ago: 20.
            foreach (var (born, registered) in new[] { (today.AddYears(-96).AddDays(10), "1967-05-05"), (today.AddYears(-20).AddMonths(-7), "1967-05-06") })
            {
                // Each birth date is stored for a member, that member's family, a staff family
                // member and a reference, so all four age columns are checked.
                string member = Insert("SebekaGubaeAbal", "Abal_First_Name, Abal_Birth_Date, Registration_Date", "የዕድሜ አባል", born, registered);
                Insert("SebekaGubaeAbalFamily", "Abal_Id, Family_Relationship, Family_First_Name, Family_Birth_Date, Registration_Date", member, son, "የዕድሜ ቤተሰብ", born, registered);
                Insert("AgelgayFamily", "Family_Relationship, Agelgay_Id, Family_First_Name, Family_Last_Name, Family_Birth_Date, Registration_Date", son, staff, "የዕድሜ", "ቤተሰብ", born, registered);
                Insert("AgelgayReference", "Agelgay_Id, Reference_First_Name, Reference_Birth_Date, Registration_Date", staff, "የዕድሜ ዋስ", born, registered);
            }
            string start = Eth("1967-01-01"), end = Eth("1967-12-31");
            Assert.Equal(new[] { 95, 20 }, new SebekaGubaeAbalatListReport().GetSebekaGubaeAbalatListReport(start, end).Select(r => r.Age));
            Assert.Equal(new[] { 95, 20 }, new SebekaGubaeAbaltFamilyListReport().GetSebekaGubaeAbaltFamilyListReport(start, end).Select(r => r.Age));
            Assert.Equal(new[] { 95, 20 }, new AgelgayFamilyListReport().GetAgelgayFamilyList(start, end).Select(r => r.Age));
            Assert.Equal(new[] { 95, 20 }, new AgelgayReferenceListReport().GetAgelgayReferenceListReport(start, end).Select(r => r.ReferenceAge));
        }

        /// <summary>Staff of every status, employed in 1960: [0] HR, [1] at work and [2] on annual leave (sector A / B), [3] suspended,
        /// [4] dismissed, [5] retired, [6] dead, [7] standing in for someone; a boss. Sectors A: 1, 3, 5, 7; B: 2, 4, 6. Seeded once.</summary>
        private static Seeded Seed()
        {
            // The lock and the static cache make every test reuse one set of rows in the shared
            // database; a second call returns the cached Ids without inserting.
            lock (Lock)
            {
                if (seeded != null) return seeded;
                var s = new Seeded { A = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "የሪፖርት ዘርፍ ሀ"), B = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "የሪፖርት ዘርፍ ለ") };
                s.BossId = Staff(s.Boss, null, null);
                // Staff 0 gets no sector and no employment date. Odd indexes go to sector A and
                // even ones to B, all employed on the same 1960 day.
                s.Ids = Enumerable.Range(0, 8).Select(i => Staff(s.Names[i], i == 0 ? null : i % 2 == 1 ? s.A : s.B, i == 0 ? null : "1960-01-10")).ToArray();
                // Staff 2's leave is HR-carried with HR and boss users recorded. Staff 1's leave
                // has only the boss's confirmation, so the HR reports leave it out.
                Insert("AnnualLeave", "Agelgay_Id, Available_Days, Requested_Days, Start_Date, End_Date, HR_Confirmation, HR_UserID, Boss_UserID", s.Ids[2], 20, 15, "1960-02-01", "1960-02-20", "1", s.Ids[0], s.BossId);
                Insert("AnnualLeave", "Agelgay_Id, Available_Days, Requested_Days, Start_Date, Boss_Confirmation", s.Ids[1], 20, 5, "1960-03-01", "1");
                // Types 3 to 6 line up with staff 3 to 6, so each suspension-kind status falls on
                // the staff member of the same index.
                for (int type = 3; type <= 6; type++)
                    Insert("Sinbet_Egeda_Mot_Tureta", "Agelgay_Id, Type, Reason, Start_Date, HR_Confirmation, HR_UserID, Boss_UserID", s.Ids[type], type.ToString(), "ምክንያት", "1960-03-01", "1", s.Ids[0], s.BossId);
                Insert("Wukilna", "Tewokay_Id, First_Name, Middle_Name, Agelglot_Zerf, Start_Date, End_Date, Reason, HR_Confirmation, HR_UserID, Boss_UserID",
                    s.Ids[7], "የተወከለ", "ሰው", s.A, "1960-04-01", "2099-01-01", "ጉዞ", "1", s.Ids[0], s.BossId);
                return seeded = s;
            }
        }

        private static readonly object Lock = new object();
        private static Seeded seeded;

        private sealed class Seeded
        {
            /// <summary>
            /// Boss is the name given to the boss's staff row; BossId is that row's Id.
            /// </summary>
            public string A, B, BossId, Boss = "የሪፖርት ኃላፊ";
            public string[] Ids, Names = { "የሪፖርት ሰው ሀብት", "በሥራ ላይ", "በእረፍት ላይ", "የታገደ", "የተሰናበተ", "ጡረተኛ", "ያረፈ", "ተወካይ" };
            /// <summary>
            /// Any Id other than A gets sector B's name.
            /// </summary>
            public string Sector(string id) => id == A ? "የሪፖርት ዘርፍ ሀ" : "የሪፖርት ዘርፍ ለ";
        }

        /// <summary>
        /// Inserts a staff member with an optional sector and employment date; nulls go in as
        /// DBNull, and Agelgay_Demoz is always 1000.
        /// </summary>
        private static string Staff(string name, string sector, string employed) =>
            Insert("Agelgay", "Agelgay_First_Name, Agelgay_Yesira_Zerf, Agelgay_Yekitir_Ken, Agelgay_Demoz", name, (object)sector ?? DBNull.Value, (object)employed ?? DBNull.Value, 1000);

        /// <summary>The Ethiopian text of a Gregorian day ("yyyy-MM-dd"), as the date boxes take it.</summary>
        internal static string Eth(string day) =>
            new DateConverter().ConvertToEthiopian2(DateTime.ParseExact(day, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));

        /// <summary>
        /// Logs in as admin before fetching the page, so c.Html holds the page as that user sees
        /// it.
        /// </summary>
        private static async Task<WebFormsClient> Open(string page)
        {
            var c = new WebFormsClient();
            await c.LogIn("admin", "admin123");
            await c.Get(page);
            return c;
        }

        /// <summary>
        /// Prefixes each control id with M to make the posted field name.
        /// </summary>
        internal static (string, string)[] Form(params (string Id, string Value)[] fields) => fields.Select(f => (M + f.Id, f.Value)).ToArray();

        /// <summary>
        /// The button is posted with a dummy value so the postback counts as pressing it.
        /// </summary>
        private static Task<string> Report(WebFormsClient c, string page, string button, params (string Id, string Value)[] fields) =>
            c.PostBack(page, Form(fields.Append((button, "x")).ToArray()));

        /// <summary>The report viewer's table rows, each as its cells' text.</summary>
        internal static List<string[]> Listed(string html)
        {
            // Cuts the HTML at the first "_rvr" so that tables before the viewer are not matched.
            // If the viewer is absent, IndexOf gives -1 and Substring throws.
            string report = html.Substring(html.IndexOf("_rvr", StringComparison.Ordinal));
            // Only rows whose first child is a td are taken, so header rows made of th cells are
            // skipped. Each cell's inner HTML is trimmed and HTML-decoded.
            return Regex.Matches(report, "<tr>\\s*(<td.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(d => WebUtility.HtmlDecode(d.Groups[1].Value.Trim())).ToArray()).ToList();
        }
    }
}
