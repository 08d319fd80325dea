/*
 * Exercises the special-payment, offering and withdrawal-request pages through a logged-in client,
 * checking both the rendered HTML and the rows written to the database. Most tests follow the same
 * sequence: save a record, find its Id by querying the table, select it in the page's list box
 * with an __EVENTTARGET postback, then update it and read the row back. Post builds each postback
 * from a field dictionary, an optional button and extra name/value pairs. Disabled and Today give
 * the page state and the expected Ethiopian date text. Open, Insert, Rows, Value, Note, Fields and
 * the control-name prefix M come from StaffFamilyTests through using static.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using ZENNORIA.Supporting_Tools;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Finance: special payments, offerings, withdrawal requests and their letter.</summary>
    [Collection("site")]
    public class FinanceTests
    {
        /// <summary>
        /// Page paths are relative to the site root.
        /// </summary>
        private const string Payments = "Finances/Kifyaworch.aspx", Offerings = "Finances/Mebea.aspx";
        private const string Withdrawals = "Registrations/Finances/LiyuliyuWochiwoch.aspx";
        /// <summary>
        /// The notice texts Note is expected to return after a save, an update, or a refused
        /// incomplete form.
        /// </summary>
        private const string Saved = "በትክክል ተመዝግቧል", Updated = "በትክክል ተሻሽሏል", Incomplete = "አልተመዘገበም! መረጃው አልተሟላም";
        /// <summary>
        /// This is the admin user's staff Id as text, which the pages store in their "who recorded
        /// it" columns. Single throws unless exactly one admin user exists.
        /// </summary>
        internal static string Admin => Rows("SELECT CAST(Agelgay_ID AS TEXT) FROM Users WHERE UserName = 'admin'").Single()[0].ToString();

        [Fact]
        public async Task SpecialPayment_IsRecorded_Selected_AndUpdated()
        {
            var c = await Open(Payments);                       // logged in: the site has made its database
            // The kind is inserted after the first load, so the page is fetched again to have it
            // listed.
            string gift = Insert("KifyaNames", "Kifya_Type__Name", "ስጦታ ክፍያ");
            await c.Get(Payments);
            // A fresh form is prefilled with the logged-in user's name and with today's date in
            // the Ethiopian form Today builds.
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtFainanceName"));
            Assert.Equal(Today(), Value(c.Html, "txtPaymentDate"));
            // cbxPayingReason posts the inserted kind's Id, not its name.
            var form = Fields(("txtFirstName", "ተስፋዬ ገብሬ"), ("cbxPayingReason", gift), ("txtKirstnaSim", "ገብረ ሥላሴ"), ("txtAamount", "750"),
                ("txtPaymentDate", "ጥር 10, 2016"), ("txtDescription", "የዓመት"), ("txtFainanceName", "ስርዓት አስተዳዳሪ"));
            await Post(c, Payments, form, "btnSave");
            Assert.Equal(Saved, Note(c.Html));
            var row = Rows("SELECT Id, CAST(Kefiya_Reason AS TEXT), Kirstina_Sim, CAST(Amount AS TEXT), date(Payement_Date), Note, CAST(Fainance_Name AS TEXT) " +
                "FROM LiyuLiyuKifyawoch WHERE Full_Name = @p0", "ተስፋዬ ገብሬ").Single();
            // Skip(1) drops the Id. The typed Ethiopian date is stored as a Gregorian day, and
            // Fainance_Name holds the admin's staff Id rather than the name shown in the box.
            Assert.Equal(new object[] { gift, "ገብረ ሥላሴ", "750", "2024-01-19", "የዓመት", Admin }, row.Skip(1));
            string id = row[0].ToString();
            // Each list-box entry reads as name, a dash and the amount, with the row Id as its
            // value.
            Assert.Contains("<option value=\"" + id + "\">ተስፋዬ ገብሬ - 750</option>", c.Html);

            // Selecting an entry is a postback naming the list box as __EVENTTARGET and posting
            // its value; only the finance name goes along with it.
            await Post(c, Payments, Fields(("txtFainanceName", "ስርዓት አስተዳዳሪ")), null, ("__EVENTTARGET", M + "lbxLiyuLiyuKifyawochInformation"),
                (M + "lbxLiyuLiyuKifyawochInformation", id));
            Assert.Equal("ጥር 10, 2016", Value(c.Html, "txtPaymentDate"));
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtFainanceName"));
            // The kind chosen at save time is reselected in the drop-down, and the update button
            // becomes enabled.
            Assert.Contains("<option selected=\"selected\" value=\"" + gift + "\">", c.Html);
            Assert.False(Disabled(c.Html, "btnUpdate"));

            // The save form is reused with only the amount changed. The posted list-box value
            // tells the page which row to update.
            form[M + "txtAamount"] = "800";
            await Post(c, Payments, form, "btnUpdate", (M + "lbxLiyuLiyuKifyawochInformation", id));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("800", Rows("SELECT CAST(Amount AS TEXT) FROM LiyuLiyuKifyawoch WHERE Id = @p0", id).Single()[0]);
        }

        [Fact]
        public async Task Offering_UnknownGiverDisablesTheBaptismalName_IsRecorded_Selected_AndUpdated()
        {
            var c = await Open(Offerings);
            // Type 2 is the unknown-giver choice; changing it with an autopostback disables the
            // baptismal-name box.
            var form = Fields(("txtEntrance_Date", "መስከረም 1, 2017"), ("cbxMebeaType", "2"), ("txtMebeaName", "ጥላ"), ("txtIncomeAmount", "300"));
            await Post(c, Offerings, form, null, ("__EVENTTARGET", M + "cbxMebeaType"));
            Assert.True(Disabled(c.Html, "txtKirstnaSim"));
            await Post(c, Offerings, form, "btnSave");
            Assert.Equal(Saved, Note(c.Html));
            var row = Rows("SELECT Id, date(Date), CAST(Gebi_Type AS TEXT), Kirstina_Sim, CAST(Amount AS TEXT) FROM NiwayeMebea WHERE Mebea_Name = 'ጥላ'").Single();
            // No baptismal name was posted, so the column is null rather than an empty string.
            Assert.Equal(new object[] { "2024-09-11", "2", DBNull.Value, "300" }, row.Skip(1));
            string id = row[0].ToString();

            // An empty form is posted so that every field shown afterwards comes from the stored
            // row.
            await Post(c, Offerings, new Dictionary<string, string>(), null, ("__EVENTTARGET", M + "lbxMebeaInformation"), (M + "lbxMebeaInformation", id));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtEntrance_Date"));
            Assert.Contains("<option selected=\"selected\" value=\"2\">ያልታወቀ</option>", c.Html);
            form[M + "cbxMebeaType"] = "1";
            // Switching back to type 1 re-enables the box. The list-box value is posted again so
            // the selection is kept for the update.
            await Post(c, Offerings, form, null, ("__EVENTTARGET", M + "cbxMebeaType"), (M + "lbxMebeaInformation", id));
            Assert.False(Disabled(c.Html, "txtKirstnaSim"));
            form[M + "txtKirstnaSim"] = "ወለተ ገብርኤል";
            await Post(c, Offerings, form, "btnUpdate", (M + "lbxMebeaInformation", id));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { "1", "ወለተ ገብርኤል" }, Rows("SELECT CAST(Gebi_Type AS TEXT), Kirstina_Sim FROM NiwayeMebea WHERE Id = @p0", id).Single());
        }

        [Fact]
        public async Task Withdrawal_WithOtherReason_IsRequested_Selected_Updated_AndItsLetterWaitsForBossAndFinance()
        {
            var c = await Open(Withdrawals);
            // The requester box is prefilled with the logged-in user's name.
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtFinanceRequester"));
            var form = Fields(("txtWithdrawalDate", "ጥር 10, 2016"), ("cbxWithdrawingReason", "5"), ("txtWithdrawAmount", "1500"), ("txtDescription", "የጣሪያ ጥገና"));
            // Choosing reason 5 with an autopostback removes the reason drop-down from the page,
            // and its free-text reason box is filled in next instead.
            await Post(c, Withdrawals, form, null, ("__EVENTTARGET", M + "cbxWithdrawingReason"));
            Assert.DoesNotContain("name=\"" + M + "cbxWithdrawingReason\"", c.Html);
            form[M + "txtWithdrawalReason"] = "ጥገና";
            await Post(c, Withdrawals, form, "btnSave");
            Assert.Equal(Saved, Note(c.Html));
            var row = Rows("SELECT Id, date(Date), CAST(Withdrawal_Reason AS TEXT), Withdrawal_Other_Rarson, CAST(Amount AS TEXT), CAST(UserID AS TEXT) " +
                "FROM LiyuLiyuWochiwoch WHERE Description = 'የጣሪያ ጥገና'").Single();
            // Reason 5 is stored together with the typed text in Withdrawal_Other_Rarson, and
            // UserID holds the admin's staff Id.
            Assert.Equal(new object[] { "2024-01-19", "5", "ጥገና", "1500", Admin }, row.Skip(1));
            string id = row[0].ToString();

            var pick = (M + "lbxLiyuLiyuWochhiwochInformation", id);
            await Post(c, Withdrawals, new Dictionary<string, string>(), null, ("__EVENTTARGET", M + "lbxLiyuLiyuWochhiwochInformation"), pick);
            Assert.Equal("1500", Value(c.Html, "txtWithdrawAmount"));
            Assert.Equal("ጥገና", Value(c.Html, "txtWithdrawalReason"));
            Assert.Equal("የጣሪያ ጥገና", Value(c.Html, "txtDescription"));
            // The date is posted back exactly as the page rendered it. The drop-down is left out
            // because it is no longer on the page.
            form = Fields(("txtWithdrawalDate", Value(c.Html, "txtWithdrawalDate")), ("txtWithdrawalReason", "የጣሪያ ጥገና ሥራ"),
                ("txtWithdrawAmount", "1600"), ("txtDescription", "የጣሪያ ጥገና"));
            await Post(c, Withdrawals, form, "btnUpdate", pick);
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { "የጣሪያ ጥገና ሥራ", "1600" },
                Rows("SELECT Withdrawal_Other_Rarson, CAST(Amount AS TEXT) FROM LiyuLiyuWochiwoch WHERE Id = @p0", id).Single());

            // Only the boss's approval is written straight into the row, with the new staff member
            // as approver and a confirmation date.
            string boss = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ኃይሌ", "ገብሩ");
            Exec("UPDATE LiyuLiyuWochiwoch SET Boss_Confirmation = '1', Boss_UserID = @p0, Boss_Confirmation_Date = @p1 WHERE Id = @p2",
                boss, new DateTime(2024, 1, 20), id);
            // The entry is reselected so the page loads the row's new state before the letter
            // button is pressed.
            await Post(c, Withdrawals, new Dictionary<string, string>(), null, ("__EVENTTARGET", M + "lbxLiyuLiyuWochhiwochInformation"), pick);
            await Post(c, Withdrawals, new Dictionary<string, string>(), "btnGenerateLetter", pick);
            // While finance has not confirmed, the letter is refused with the incomplete-data
            // notice and no approval text is rendered.
            Assert.Equal("ይቅርታ መረጃው አልተሟላም!", Note(c.Html));
            Assert.DoesNotContain("ተፈቅዷል", c.Html);

            Exec("UPDATE LiyuLiyuWochiwoch SET Finance_Confirmation = '1' WHERE Id = @p0", id);
            await Post(c, Withdrawals, new Dictionary<string, string>(), "btnGenerateLetter", pick);
            // This takes the letter viewer's inner HTML, then replaces every tag and every run of
            // whitespace with one space. That lets phrases be matched even when markup splits
            // them.
            string text = Regex.Replace(Regex.Match(c.Html, "id=\"ctl00_MainContent_rvLetter\">(.*?)</div>\\s*</div>", RegexOptions.Singleline).Groups[1].Value,
                "<[^>]+>|\\s+", " ");
            // The letter must carry today's date, the updated reason and amount, the boss's
            // confirmation date converted to Ethiopian, the requester's name and the boss's first
            // and middle names.
            foreach (string line in new[] { "ቀን " + Today(), "ለ የጣሪያ ጥገና ሥራ የሚውል 1600 ብር ወጪ እንዲደረግ ተፈቅዷል።", "የፈቀዱበት ቀን፦ ጥር 11, 2016",
                "ስርዓት አስተዳዳሪ", "ኃይሌ ገብሩ" })
                Assert.Contains(line, text);
        }

        [Fact]
        public async Task Saves_WithoutTheirRequiredFields_AreRefused()
        {
            var c = await Open(Payments);
            // The payment omits the name and the kind; it must show the incomplete notice and
            // write no row, which the Note filter checks.
            await Post(c, Payments, Fields(("txtAamount", "20"), ("txtDescription", "ስም የሌለው ክፍያ"), ("txtFainanceName", "ስርዓት አስተዳዳሪ")), "btnSave");
            Assert.Equal(Incomplete, Note(c.Html).Trim());
            Assert.Empty(Rows("SELECT Id FROM LiyuLiyuKifyawoch WHERE Note = 'ስም የሌለው ክፍያ'"));

            await c.Get(Offerings);
            // The offering omits its type and amount, so it is refused in the same way.
            await Post(c, Offerings, Fields(("txtEntrance_Date", "መስከረም 1, 2017"), ("txtMebeaName", "ዓይነት የሌለው መባ")), "btnSave");
            Assert.Equal(Incomplete, Note(c.Html).Trim());
            Assert.Empty(Rows("SELECT Id FROM NiwayeMebea WHERE Mebea_Name = 'ዓይነት የሌለው መባ'"));

            await c.Get(Withdrawals);
            // The withdrawal omits the amount, so it is refused in the same way.
            await Post(c, Withdrawals, Fields(("txtWithdrawalDate", "መስከረም 1, 2017"), ("cbxWithdrawingReason", "1"), ("txtDescription", "መጠን የሌለው")), "btnSave");
            Assert.Equal(Incomplete, Note(c.Html).Trim());
            Assert.Empty(Rows("SELECT Id FROM LiyuLiyuWochiwoch WHERE Description = 'መጠን የሌለው'"));
        }

        [Fact]
        public async Task PaymentKinds_TheAssetPaymentsHaveTheirOwn_AndTheFirstKindAUserAddsCanBeChosen()
        {
            var c = await Open(Payments);
            string kind = Insert("KifyaNames", "Kifya_Type__Name", "የአባልነት ክፍያ 21");
            await c.Get(Payments);
            // Kinds 3 and 4 must appear with those fixed Ids whatever else is in the table, and
            // the kind inserted here must appear under its new Id.
            foreach (string option in new[] { "3\">የንብረት ኪራይና ውሰት ክፍያ", "4\">የንብረት ሽያጭ ክፍያ", kind + "\">የአባልነት ክፍያ 21" })
                Assert.Contains("<option value=\"" + option + "</option>", c.Html);
        }

        /// <summary>Posts the form, pressing the button if one is named, with more fields (e.g. __EVENTTARGET).</summary>
        private static Task<string> Post(WebFormsClient c, string page, Dictionary<string, string> form, string button, params (string, string)[] more) =>
            c.PostBack(page, form.Select(f => (f.Key, f.Value)).Concat(button == null ? more : more.Append((M + button, "x"))).ToArray());

        /// <summary>
        /// This matches an input whose name is M plus the id and which carries a disabled
        /// attribute. Because of the pattern's order, name must come before disabled in the tag.
        /// </summary>
        private static bool Disabled(string html, string id) => Regex.IsMatch(html, "<input[^>]*name=\"" + Regex.Escape(M + id) + "\"[^>]*disabled=");

        /// <summary>
        /// Today is formatted month-first with the invariant culture and then converted, giving the
        /// same Ethiopian text the pages show and store.
        /// </summary>
        private static string Today() => new DateConverter().ConvertToEthiopian2(DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
    }
}
