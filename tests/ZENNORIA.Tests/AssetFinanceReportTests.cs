/*
 * Checks the asset, allocation and finance report pages end to end, and checks two ReportCode
 * loaders directly. Each page test seeds rows with Insert and opens the page with a
 * WebFormsClient. It then posts the form through Report, which adds the 1950 range and the
 * generate button, and compares the rows that Listed reads from the returned HTML. Other rows
 * store the id that Staff returns, but the pages show the staff name, so the tests compare names.
 * The loader test calls GebiListReport and QusaquseListReport itself, on the database that the
 * constructor sets up.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.ReportCode.AssetReortCodes;
using ZENNORIA.ReportCode.Finance;
using static ZENNORIA.Tests.HrReportTests;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Asset, allocation and finance reports: the report pages over a date range and the ReportCode
    /// loaders behind them. Records are dated in 1950 (Ethiopian 1942), which no other test uses, so each report lists
    /// exactly the seeded ones.</summary>
    [Collection("site")]
    public class AssetFinanceReportTests
    {
        private const string Generate = "btnGenerateReport";
        /// <summary>
        /// The range that every page report uses is the first and last day of 1950 passed through
        /// Eth, so rows dated 1949 or 1951 and later fall outside it.
        /// </summary>
        private static readonly string From = Eth("1950-01-01"), To = Eth("1950-12-31");

        /// <summary>The loaders called directly open the site's database; opening it here also makes it from schema.sql.</summary>
        public AssetFinanceReportTests()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetDirectoryName(SiteFixture.DatabaseFile));
            new SqliteDatabase().OpenConnection().Dispose();
        }

        [Fact]
        public async Task HouseLists_ByType_AndTheHousesForRent_AllRentedOrNot()
        {
            string keeper = Staff("ቤት ጠባቂ");
            // This house fills every listed field so that the type-1 row can be compared whole;
            // its House_Status "0" appears there as the status text.
            Insert("House", "House_Type, House_Unique_Name, House_Status, House_Area, Location, Store_Keeper_Name, Registration_Date", 1, "ቢ-50", "0", "40", "ፒያሳ", keeper, "1950-02-01");
            Insert("House", "House_Type, House_Unique_Name, Registration_Date", 2, "መ-50", "1950-03-01");
            string rented = Insert("House", "House_Type, House_Unique_Name, House_Status, Registration_Date", 4, "ኪ-50", "2", "1950-04-01");
            Insert("House", "House_Type, House_Unique_Name, Registration_Date", 4, "ኪ-51", "1950-05-01");
            // This house has type 1 but was registered in 1951, so it is outside the range and
            // appears in no list below.
            Insert("House", "House_Type, House_Unique_Name, Registration_Date", 1, "ቢ-51", "1951-01-09");
            // Only ኪ-50 gets a price row (linked by House_Id) and a type-3 transaction. That is
            // why the rent lists give it prices 100 and 2500 and the renter's name and phone,
            // while ኪ-51's price columns stay empty.
            Insert("AssetPrice", "Asset_Type_Name, House_Id, Renting_Price_Per_Day, Renting_Price_Per_Month, Asset_Code", 1, rented, 100, 2500, "ኪ-50");
            Insert("AssetTransaction", "Transaction_Type, Quse_Type, Quse_Code, Full_Name, Phone_Data, Start_Date, Boss_Confirmation, Boss_UserID, Recievier_Storekeeper_Name",
                3, 1, "ኪ-50", "ተከራይ ሰው", "0911", "1950-04-10", 1, keeper, keeper);
            const string page = "Reports/AssetListReport.aspx";
            var c = await Open(page);
            // Type "0" lists every type, giving the four 1950 houses in the order they were
            // inserted; column 1 holds the house name.
            Assert.Equal(new[] { "ቢ-50", "መ-50", "ኪ-50", "ኪ-51" }, Listed(await Report(c, page, ("cbxHouseType", "0"))).Select(r => r[1]));
            // Type "1" keeps only ቢ-50, because ቢ-51 is dated 1951; the keeper column shows the
            // staff name, not the id that was stored.
            Assert.Equal(new[] { "ቢሮ", "ቢ-50", "አዲስ", "40", "ፒያሳ", "ቤት ጠባቂ", Eth("1950-02-01") }, Listed(await Report(c, page, ("cbxHouseType", "1"))).Single());
            // The report tooltip renders with display:block only in a request where it was shown,
            // so this confirms that a report was produced.
            Assert.Contains("ttForReport\" style=\"display:block;\"", c.Html);

            // This posts only the changed combo as the event target, as its auto-postback would,
            // without the generate button. The page must then render the rent-status combo that
            // the following reports post.
            await c.PostBack(page, ("__EVENTTARGET", M + "cbxHouseType"), (M + "cbxHouseType", "4"));
            Assert.Contains("name=\"" + M + "cbxRentStatus\"", c.Html);
            var all = Listed(await Report(c, page, ("cbxHouseType", "4"), ("cbxRentStatus", "0")));
            // Rent status "0" lists both type-4 houses. Joining columns 0, 2, 3, 4 and 7 with
            // spaces turns ኪ-51's two empty price columns into the three spaces between its status
            // text and its rent label.
            Assert.Equal(new[] { "ኪ-50 አሮጌና መታደስ ያለበት 100 2500 ተከራይቷል", "ኪ-51 አሮጌና መታደስ ያለበት   አልተከራየም" }, all.Select(r => string.Join(" ", r[0], r[2], r[3], r[4], r[7])));
            // Status "1" keeps only the rented ኪ-50, and the Where filter skips column 1. The
            // keeper appears twice because the transaction stores it as both Boss_UserID and
            // Recievier_Storekeeper_Name.
            Assert.Equal(new[] { "ኪ-50", "100", "2500", "ተከራይ ሰው", "0911", "ቤት ጠባቂ", "ቤት ጠባቂ", Eth("1950-04-10") },
                Listed(await Report(c, page, ("cbxHouseType", "4"), ("cbxRentStatus", "1"))).Single().Where((v, i) => i != 1));
            // Status "2" keeps only the house without a rent, ኪ-51.
            Assert.Equal("ኪ-51", Listed(await Report(c, page, ("cbxHouseType", "4"), ("cbxRentStatus", "2"))).Single()[0]);
        }

        [Fact]
        public async Task ItemList_ByTypeAndSource()
        {
            string keeper = Staff("ዕቃ ጠባቂ"), cloth = Insert("QuseTypeName", "Quse_Type_Name", "አልባሳት 50"), cup = Insert("QuseTypeName", "Quse_Type_Name", "ጽዋ 50");
            Item(cloth, "1", "ካባ", "1950-02-02", keeper);
            Item(cloth, "3", "ጥምጣም", "1950-03-03", keeper);
            Item(cup, "3", "ጽዋ", "1950-04-04", keeper);
            // This item is dated 1951, so it stays out of every report here, even when both
            // filters are "0".
            Item(cup, "3", "ሌላ ጽዋ", "1951-04-04", keeper);
            const string page = "Reports/AssetReports/QusaquseListReport.aspx";
            var c = await Open(page);
            Assert.Contains("<option value=\"" + cloth + "\">አልባሳት 50</option>", c.Html);
            // With both filters at "0" the report lists the three 1950 items; column 3 holds the
            // item name.
            Assert.Equal(new[] { "ካባ", "ጥምጣም", "ጽዋ" }, Listed(await Report(c, page, ("cbxQuseType", "0"), ("cbxSourceType", "0"))).Select(r => r[3]));
            // Source "3" drops ካባ, the only item whose source is 1.
            Assert.Equal(new[] { "ጥምጣም", "ጽዋ" }, Listed(await Report(c, page, ("cbxQuseType", "0"), ("cbxSourceType", "3"))).Select(r => r[3]));
            Assert.Equal(new[] { "ካባ", "ጥምጣም" }, Listed(await Report(c, page, ("cbxQuseType", cloth), ("cbxSourceType", "0"))).Select(r => r[3]));
            // The single cloth item with source 3 is compared whole; its unique number "ጥ-50" and
            // its quantity "2" come from the Item helper.
            Assert.Equal(new[] { "አልባሳት 50", "በስጦታ  የመጣ", "ጥ-50", "ጥምጣም", "2", Eth("1950-03-03"), "ዕቃ ጠባቂ" },
                Listed(await Report(c, page, ("cbxQuseType", cloth), ("cbxSourceType", "3"))).Single());

            // This posts the clear button together with a narrowed choice, so the response carries
            // the cleared combos.
            await c.PostBack(page, Form(("cbxQuseType", cloth), ("cbxSourceType", "3"), ("btnClear", "x")));
            // For each combo, the regex takes the value of the first option marked selected inside
            // that select, and the tempered part stops it at </select>. When no option is marked,
            // the failed match gives an empty value.
            string[] chosen = new[] { "cbxQuseType", "cbxSourceType" }.Select(id =>   // as the browser posts the cleared form
                Regex.Match(c.Html, "(?s)name=\"" + Regex.Escape(M + id) + "\"[^>]*>(?:(?!</select>).)*?selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value).ToArray();
            await c.PostBack(page, Form(("cbxQuseType", chosen[0]), ("cbxSourceType", chosen[1]), (Generate, "x")));
            // The source-3 choice had excluded ካባ, so listing it again shows that clearing widened
            // the filters.
            Assert.Contains("ካባ", Listed(c.Html).Select(r => r[3]));
        }

        [Fact]
        public async Task ItemTransactions_OfEachKind_ApprovedInTheRange()
        {
            string boss = Staff("ፈቃጅ ኃላፊ"), bowl = Insert("QuseTypeName", "Quse_Type_Name", "ሳህን 50");
            Insert("AssetPrice", "Asset_Type_Name, Saling_Price, Asset_Code", bowl, 300, "ሳ-4");
            // There is one approved transaction of each kind from 1 to 4 dated 1950, plus a kind-4
            // transaction dated 1951 that the range keeps out.
            foreach (var (kind, code, approved) in new[] { (1, "ሳ-1", "1950-02-01"), (2, "ሳ-2", "1950-03-01"), (3, "ሳ-3", "1950-04-01"), (4, "ሳ-4", "1950-05-01"), (4, "ሳ-5", "1951-05-01") })
                Insert("AssetTransaction", "Transaction_Type, Quse_Type, Quse_Code, Quse_Name, Full_Name, Quantity, Boss_Confirmation, Boss_Confirmation_Date, Boss_UserID",
                    kind, bowl, code, "ሳህን", "ደንበኛ " + kind, 2, 1, approved, boss);
            // Boss_Confirmation 0 keeps this transaction out of every list, even though its date
            // and type match.
            Insert("AssetTransaction", "Transaction_Type, Quse_Type, Quse_Code, Full_Name, Boss_Confirmation, Boss_Confirmation_Date", 1, bowl, "ሳ-6", "ያልተፈቀደ", 0, "1950-02-01");
            const string page = "Reports/AssetReports/QusaquseTransactionListReport.aspx";
            var c = await Open(page);
            var all = Listed(await Report(c, page, ("cbxTransactionType", "0"), ("cbxQuseType", "0")));
            // Only ሳ-1 to ሳ-4 come back, because ሳ-5 is outside the range and ሳ-6 is unapproved.
            Assert.Equal(new[] { "ሳ-1", "ሳ-2", "ሳ-3", "ሳ-4" }, all.Select(r => r[2]));
            // The kind-4 row is the only one with a price: 300, taken from the AssetPrice row
            // whose Asset_Code is ሳ-4. Take(11) compares just the first eleven columns.
            Assert.Equal(new[] { "ሽያጭ", "ሳህን 50", "ሳ-4", "ሳህን", "ደንበኛ 4", "", "2", Eth("1950-05-01"), "", "ፈቃጅ ኃላፊ", "300" }, all[3].Take(11));
            // Each kind with the bowl type gives exactly its own code; kind 1 leaves out the
            // unapproved ሳ-6, and kind 4 leaves out the 1951 ሳ-5.
            for (int kind = 1; kind <= 4; kind++)
                Assert.Equal("ሳ-" + kind, Listed(await Report(c, page, ("cbxTransactionType", kind.ToString()), ("cbxQuseType", bowl))).Single()[2]);
        }

        [Fact]
        public async Task HoldingsList_ListsTheHoldingsRegisteredInTheRange()
        {
            string keeper = Staff("ይዞታ ጠባቂ"), region = Insert("Region", "Region_Name", "ክልል 50");
            // The kebele and the region name are shown together as one column, kebele first. The
            // 1940 owning date does not keep the holding out, so the range is not applied to that
            // date.
            Insert("Yizota", "Yizota_Type, Yizota_Areae, Yizota_Region, Yizota_Kebele, Yizota_Owing_Date, Yizota_Description, Store_Keeper_Name, Registration_Date",
                "1", "2 ሄክታር", region, "03", "1940-01-01", "ከጥንት", keeper, "1950-06-06");
            // This holding was registered in 1952, outside the range.
            Insert("Yizota", "Yizota_Type, Registration_Date", "3", "1952-06-06");
            const string page = "Reports/AssetReports/YizotaBotawichListReport.aspx";
            var c = await Open(page);
            // No combo fields are passed, so only the two dates and the button are posted.
            Assert.Equal(new[] { "ቤተ ክርስትያኑ ያረፈበት", "2 ሄክታር", "03 ክልል 50", Eth("1940-01-01"), "ከጥንት", "ይዞታ ጠባቂ", Eth("1950-06-06") }, Listed(await Report(c, page)).Single());
        }

        [Fact]
        public async Task IncomeList_ByPaymentType_AndAnEmptyStartMeansFromTheDefault()
        {
            string clerk = Staff("ገንዘብ ያዥ"), tithe = Insert("KifyaNames", "Kifya_Type__Name", "አስራት 50"), gift = Insert("KifyaNames", "Kifya_Type__Name", "ስጦታ 50");
            // Only this payment fills Kirstina_Sim, Note and Fainance_Name; in its row the fourth
            // column comes back empty.
            Insert("LiyuLiyuKifyawoch", "Full_Name, Kefiya_Reason, Kirstina_Sim, Amount, Payement_Date, Note, Fainance_Name", "ከፋይ አንድ", tithe, "ወልደ ማርያም", 150, "1950-02-02", "የጥር", clerk);
            Insert("LiyuLiyuKifyawoch", "Full_Name, Kefiya_Reason, Amount, Payement_Date", "ከፋይ ሁለት", gift, 70, "1950-03-03");
            // This gift payment is dated 1951, so it stays outside every range used here.
            Insert("LiyuLiyuKifyawoch", "Full_Name, Kefiya_Reason, Amount, Payement_Date", "ከፋይ ሦስት", gift, 70, "1951-03-03");
            const string page = "Reports/FInance/GebiListReport.aspx";
            var c = await Open(page);
            Assert.Contains("<option value=\"" + tithe + "\">አስራት 50</option>", c.Html);
            Assert.Equal(new[] { "ከፋይ አንድ", "ከፋይ ሁለት" }, Listed(await Report(c, page, ("cbxKifyaType", "0"))).Select(r => r[1]));
            Assert.Equal(new[] { "አስራት 50", "ከፋይ አንድ", "ወልደ ማርያም", "", "150", Eth("1950-02-02"), "የጥር", "ገንዘብ ያዥ" }, Listed(await Report(c, page, ("cbxKifyaType", tithe))).Single());
            // With an empty start date and To as the end, the report still lists the 1950 gift
            // payment and leaves out the 1951 one; the next assertion checks the default start
            // that the page shows.
            var before = Listed(await c.PostBack(page, Form(("cbxKifyaType", gift), ("txtStartDate", ""), ("txtEndDate", To), (Generate, "x"))));
            Assert.Contains("ከ ሰኔ 1, 1900 እስከ " + To, c.Html);
            Assert.Equal(new[] { "ከፋይ ሁለት" }, before.Select(r => r[1]));
        }

        [Fact]
        public async Task WithdrawalList_ByReason_OfTheWithdrawalsFinanceCarriedOut()
        {
            string clerk = Staff("ወጪ ጠያቂ"), boss = Staff("ወጪ ፈቃጅ");
            // Only the first two withdrawals have Finance_Confirmation "1". The third was approved
            // by the boss but not by finance, and it appears in no list.
            Insert("LiyuLiyuWochiwoch", "Date, Withdrawal_Reason, Amount, UserID, Boss_Confirmation, Boss_UserID, Finance_Confirmation, Finance_Confirmation_Date, Finance_UserID",
                "1950-01-05", 1, 500, clerk, "1", boss, "1", "1950-01-10", clerk);
            Insert("LiyuLiyuWochiwoch", "Date, Withdrawal_Reason, Withdrawal_Other_Rarson, Amount, Finance_Confirmation, Finance_Confirmation_Date", "1950-02-05", 5, "ጥገና", 80, "1", "1950-02-10");
            Insert("LiyuLiyuWochiwoch", "Date, Withdrawal_Reason, Amount, Boss_Confirmation, Finance_Confirmation_Date", "1950-03-05", 1, 90, "1", "1950-03-10");
            const string page = "Reports/FInance/WochiListReport.aspx";
            var c = await Open(page);
            // Reason "0" lists both finance-confirmed withdrawals; for reason 5 the row shows its
            // Withdrawal_Other_Rarson text, "ጥገና", in the reason column.
            Assert.Equal(new[] { "ግዢ", "ጥገና" }, Listed(await Report(c, page, ("cbxWochType", "0"))).Select(r => r[0]));
            // The clerk appears twice, as UserID and as Finance_UserID, and the date shown is
            // Finance_Confirmation_Date, not Date.
            Assert.Equal(new[] { "ግዢ", "500", "ወጪ ጠያቂ", "ወጪ ፈቃጅ", "ወጪ ጠያቂ", Eth("1950-01-10") }, Listed(await Report(c, page, ("cbxWochType", "1"))).Single());
            await Report(c, page, ("cbxWochType", ""));                                  // no reason chosen: no report, and no error
            Assert.Contains("ttForReport\" style=\"display:none;\"", c.Html);
        }

        [Fact]
        public async Task StaffAllocationList_ByService()
        {
            string mass = Insert("AgelglotMedib", "Agelglot_Medib_Name", "ቅዳሴ 50"), choir = Insert("AgelglotMedib", "Agelglot_Medib_Name", "መዝሙር 50");
            // These are a kind-1 allocation with both services, a kind-2 allocation with choir
            // only, and a 1951 allocation that the range keeps out.
            Allocation(Staff("መደበኛ አገልጋይ"), "1", "1950-02-01", mass, choir);
            Allocation(Staff("ወርሃዊ አገልጋይ"), "2", "1950-03-01", choir);
            Allocation(Staff("ሌላ ዓመት አገልጋይ"), "1", "1951-03-01", mass);
            const string page = "Reports/AgelglotAllocationListReport.aspx";
            var c = await Open(page);
            Assert.Contains("<option value=\"" + mass + "\">ቅዳሴ 50</option>", c.Html);
            // Choosing choir lists both 1950 staff, because the first allocation holds two
            // services.
            Assert.Equal(new[] { "መደበኛ አገልጋይ", "ወርሃዊ አገልጋይ" }, Listed(await Report(c, page, ("cbxAgelglotName", choir))).Select(r => r[0]));
            // The mass row joins all of the allocation's services with ", " in insertion order,
            // and it shows the helper's fixed end date, shift and registration date.
            Assert.Equal(new[] { "መደበኛ አገልጋይ", "መደበኛ", "ቅዳሴ 50, መዝሙር 50", "ጠዋት", Eth("1950-02-01"), Eth("1950-02-28"), Eth("1950-01-20") },
                Listed(await Report(c, page, ("cbxAgelglotName", mass))).Single());
            // Category "0" gives 2 rows, one per allocation; if rows were counted per service, the
            // two-service allocation would make it 3.
            Assert.Equal(2, Listed(await Report(c, page, ("cbxAgelglotName", "0"))).Count);
            await Report(c, page, ("cbxAgelglotName", ""));                              // no category chosen
            // An empty category gives the page's incomplete-data note instead of a report.
            Assert.Equal("ይቅርታ መረጃው አልተሟላም!", Note(c.Html));
        }

        [Fact]
        public async Task HouseAndOfficeAllocationList_ByTheHousesType()
        {
            // Both houses were registered in 1949 yet their 1950 allocations are listed, so the
            // range is applied to Allocation_Date; the 1949 allocation is left out.
            Insert("House", "House_Type, House_Unique_Name, Location, Registration_Date", 1, "ቢሮ-50", "ቅጽር ግቢ", "1949-01-01");
            Insert("House", "House_Type, House_Unique_Name, Registration_Date", 2, "ማረፊያ-50", "1949-01-01");
            foreach (var (name, kind, house, day) in new[] { ("ቢሮ ያለው", "2", "ቢሮ-50", "1950-02-02"), ("ቤት ያለው", "1", "ማረፊያ-50", "1950-03-03"), ("ቀድሞ ያለው", "2", "ቢሮ-50", "1949-03-03") })
                Insert("HouseAllocation", "Medib_Ayinet, Agelgay_Id, House_Code, Allocation_Date", kind, Staff(name), house, day);
            const string page = "Reports/HouseAllocationListReport.aspx";
            var c = await Open(page);
            // Value "0" lists both allocations that fall within 1950.
            Assert.Equal(new[] { "ቢሮ ያለው", "ቤት ያለው" }, Listed(await Report(c, page, ("cbxMedibType", "0"))).Select(r => r[0]));
            // Combo value "1" returns the office allocation stored with Medib_Ayinet "2", and
            // value "2" returns the house stored with "1", so the combo values and the stored
            // kinds are swapped.
            Assert.Equal(new[] { "ቢሮ ያለው", "ቢሮና ልዩ ልዩ አገልግሎቶች", "ቢሮ-50", "ቅጽር ግቢ", Eth("1950-02-02") }, Listed(await Report(c, page, ("cbxMedibType", "1"))).Single());
            Assert.Equal(new[] { "ቤት ያለው", "ማረፊያ ቤት" }, Listed(await Report(c, page, ("cbxMedibType", "2"))).Single().Take(2));
        }

        [Fact]
        public async Task AppointmentList_ByType()
        {
            string boss = Staff("ሿሚ"), head = Insert("AgelglotShumet", "Agelglot_Shumet_Name", "አስተዳዳሪ 50"), clerk = Insert("AgelglotShumet", "Agelglot_Shumet_Name", "ጸሐፊ 50");
            string holder = Staff("ተሿሚ አንድ");
            Insert("AgelgayPhone", "Agelgay_Id, Phone", holder, "0912");
            // Only this holder has a phone, which is shown last in the row; the boss column shows
            // the name of the Boss_UserID staff.
            Insert("ShumetShiret", "Shumet_Ayinet, Agelgay_Id, Start_Date, End_Date, Boss_UserID", head, holder, "1950-02-02", "1952-02-02", boss);
            Insert("ShumetShiret", "Shumet_Ayinet, Agelgay_Id, Start_Date, End_Date", clerk, Staff("ተሿሚ ሁለት"), "1950-04-04", "1950-09-09");
            // This appointment starts in 1953, outside the range. The second appointment ends
            // within 1950 and is still listed.
            Insert("ShumetShiret", "Shumet_Ayinet, Agelgay_Id, Start_Date", clerk, Staff("ተሿሚ ሦስት"), "1953-04-04");
            const string page = "Reports/AllocationReports/ShumetShiret.aspx";
            var c = await Open(page);
            Assert.Contains("<option value=\"" + head + "\">አስተዳዳሪ 50</option>", c.Html);
            // Column 1 holds the holder's name.
            Assert.Equal(new[] { "ተሿሚ አንድ", "ተሿሚ ሁለት" }, Listed(await Report(c, page, ("cbxShumetType", "0"))).Select(r => r[1]));
            Assert.Equal(new[] { "አስተዳዳሪ 50", "ተሿሚ አንድ", Eth("1950-02-02"), Eth("1952-02-02"), "ሿሚ", "0912" }, Listed(await Report(c, page, ("cbxShumetType", head))).Single());
        }

        /// <summary>
        /// Every allocation gets the same End_Date, shift and Registration_Date; only the kind,
        /// staff and start vary, with one MedebegnaAllocationMedib row per service id.
        /// </summary>
        private static void Allocation(string staff, string kind, string start, params string[] services)
        {
            string id = Insert("MedebegnaAllocation", "Medeb_Ayinet, Agelgay_Id, Start_Date, End_Date, Agelglot_Dirsha, Registration_Date", kind, staff, start, "1950-02-28", "ጠዋት", "1950-01-20");
            foreach (string service in services)
                Insert("MedebegnaAllocationMedib", "Allocation_Id, Agelglot_Medib_Id", id, service);
        }

        [Fact]
        public void Loaders_TakeBothBoundsInclusively_AndTypeZeroForAllTypes()
        {
            // Dates in January 1952 keep the 1950 rows of the other tests out. Payments on the
            // days just before and after the range are left out while those on its first and last
            // day are listed, so both bounds are inclusive.
            string type = Insert("KifyaNames", "Kifya_Type__Name", "ወሰን 52"), other = Insert("KifyaNames", "Kifya_Type__Name", "ሌላ ወሰን 52");
            foreach (var (name, day, reason) in new[] { ("ቀድሞ", "1952-01-09", type), ("መጀመሪያ", "1952-01-10", type), ("መጨረሻ", "1952-01-20", other), ("ኋላ", "1952-01-21", type) })
                Insert("LiyuLiyuKifyawoch", "Full_Name, Kefiya_Reason, Amount, Payement_Date", name, reason, 1, day);
            string from = Eth("1952-01-10"), to = Eth("1952-01-20");
            Assert.Equal(new[] { "መጀመሪያ", "መጨረሻ" }, new GebiListReport().GetGebiListReport(0, from, to).Select(r => r.PayerFullName));
            Assert.Equal(new[] { "መጀመሪያ" }, new GebiListReport().GetGebiListReport(int.Parse(type), from, to).Select(r => r.PayerFullName));

            string kind = Insert("QuseTypeName", "Quse_Type_Name", "ወሰን ዕቃ 52");
            Item(kind, "2", "ቀን መጀመሪያ", "1952-01-10", null);
            Item(kind, "4", "ቀን መጨረሻ", "1952-01-20", null);
            Item(kind, "2", "ቀን ኋላ", "1952-01-21", null);
            var list = new QusaquseListReport();
            // The third argument is the source, and 0 keeps every source, so both in-range items
            // of this type come back.
            Assert.Equal(new[] { "ቀን መጀመሪያ", "ቀን መጨረሻ" }, list.GetHouseListReports(int.Parse(kind), "", 0, from, to).Select(r => r.QuseName));
            // Source 2 keeps only the first item, and its Source column holds the source's text,
            // not its number.
            Assert.Equal(new[] { "በስዕለት የገባ" }, list.GetHouseListReports(int.Parse(kind), "", 2, from, to).Select(r => r.Source));
            // Type 0 spans all types; within this range only the 1952-01-20 item has source 4.
            Assert.Equal(new[] { "ቀን መጨረሻ" }, list.GetHouseListReports(0, "", 4, from, to).Select(r => r.QuseName));
        }

        /// <summary>
        /// The unique number is the name's first character plus "-50", and the quantity is always
        /// 2; the item list compares both.
        /// </summary>
        private static void Item(string type, string source, string name, string received, string keeper) =>
            Insert("Quse", "Quse_Type, Quse_Source, Name, Quse_Unique_Number, Quantity, Reciept_Date, Store_Keeper", type, source, name, name.Substring(0, 1) + "-50", 2, received, keeper);

        /// <summary>
        /// This returns the new staff row's id, which the other rows store, while the pages show
        /// the first name given here.
        /// </summary>
        private static string Staff(string name) => Insert("Agelgay", "Agelgay_First_Name", name);

        /// <summary>Generates the page's report over 1950 with the given combo choices.</summary>
        private static Task<string> Report(WebFormsClient c, string page, params (string Id, string Value)[] fields) =>
            c.PostBack(page, Form(fields.Concat(new[] { ("txtStartDate", From), ("txtEndDate", To), (Generate, "x") }).ToArray()));
    }
}
