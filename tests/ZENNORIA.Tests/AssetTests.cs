/*
 * Exercises the asset registration pages through an Upload client. Each test seeds lookup rows
 * with Insert, loads a page, and posts control values through Do. Some of these posts name a
 * control in __EVENTTARGET, which acts as that control's change postback and fills dependent
 * lists. Later posts rely on what those postbacks filled, so the order of Do calls matters, and
 * several posts repeat earlier selections. Each step is checked against the page's message or box
 * values, and against rows read with Rows or Db.Scalar, where posted calendar dates appear as ISO
 * days.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Assets: items, houses, holdings, prices, purchase requests, transactions and their permission letters.</summary>
    [Collection("site")]
    public class AssetTests
    {
        private const string Folder = "Registrations/AssetRegistration/";
        /// <summary>
        /// The page messages for a successful save and a successful update.
        /// </summary>
        private const string Saved = "በትክክል ተመዝግቧል", Updated = "በትክክል ተሻሽሏል";

        [Fact]
        public async Task Item_IsRegistered_Selected_AndUpdated_ButNotTwiceUnderOneNumber()
        {
            const string page = Folder + "AlbasatInformation.aspx";
            var c = await Upload.Open(page);
            string lamp = Insert("QuseTypeName", "Quse_Type_Name", "መብራት");
            await c.Get(page);
            // The item's field list is kept for the update below, so the same source, quality and
            // receipt date are posted again.
            var item = new[] { ("cbxQusType", lamp), ("cbxQusSourceType", "3"), ("txtName", "የጠረጴዛ መብራት"), ("txtQusUniqueNumber", "MB-01"),
                ("txtQuantity", "12"), ("cbxQusQuality", "1"), ("txtRecieptDate", "መስከረም 1, 2017") };
            await Do(c, page, item.Append(("btnSave", "መዝግብ")).ToArray());
            Assert.Equal(Saved, Note(c.Html));
            // A second item of the same type with its own number is accepted.
            await Do(c, page, ("cbxQusType", lamp), ("txtName", "የወለል መብራት"), ("txtQusUniqueNumber", "MB-02"), ("txtQuantity", "3"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // A second item under number MB-01 is rejected with the duplicate-number message.
            await Do(c, page, ("cbxQusType", lamp), ("txtName", "ሌላ መብራት"), ("txtQusUniqueNumber", "MB-01"), ("txtQuantity", "1"), ("btnSave", "መዝግብ"));
            Assert.Equal("ይህ መለያ ቁጥሩ በዚህ ቤት ዓይት በሌላ ስለተያዘ መመዝገብ አልተቻለም", Note(c.Html));
            // An empty name fails as incomplete.
            await Do(c, page, ("cbxQusType", lamp), ("txtName", ""), ("txtQusUniqueNumber", "MB-03"), ("txtQuantity", "1"), ("btnSave", "መዝግብ"));
            Assert.Equal("መረጃ አልተሟላም", Note(c.Html));
            // Two rows exist for the type, so neither rejected post stored anything. The receipt
            // date is stored as 2024-09-11, and Store_Keeper is 1.
            var rows = Rows("SELECT Id, Name, CAST(Quantity AS TEXT), Quse_Source, date(Reciept_Date), CAST(Store_Keeper AS TEXT) FROM Quse " +
                "WHERE Quse_Type = @p0 ORDER BY Id", lamp);
            Assert.Equal(2, rows.Count);
            Assert.Equal(new object[] { "የጠረጴዛ መብራት", "12", "3", "2024-09-11", "1" }, rows[0].Skip(1));
            string id = rows[0][0].ToString();
            // The option text is the name followed by the number in brackets.
            Assert.Contains("<option value=\"" + id + "\">የጠረጴዛ መብራት (MB-01)</option>", c.Html);

            // Change postback on the list, which loads the chosen item into the boxes.
            await Do(c, page, ("__EVENTTARGET", M + "lbxQusaqusInformation"), ("lbxQusaqusInformation", id));
            Assert.Equal("MB-01", Value(c.Html, "txtQusUniqueNumber"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtRecieptDate"));
            // Skip(1) drops the type, so it is posted once. txtQuantity appears twice, 12 and then
            // 10, and the stored 10 shows the later value is the one saved.
            await Do(c, page, item.Skip(1).Concat(new[] { ("cbxQusType", lamp), ("txtQuantity", "10"), ("lbxQusaqusInformation", id), ("btnUpdate", "አሻሽል") }).ToArray());
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("10", Db.Scalar("SELECT CAST(Quantity AS TEXT) FROM Quse WHERE Id = @p0", id));
        }

        [Fact]
        public async Task House_IsRegistered_Selected_AndUpdated_ButNotTwiceUnderOneNumber()
        {
            const string page = Folder + "HouseIformation.aspx";
            var c = await Upload.Open(page);
            // The date box's value on a fresh page. It is compared later with the box after a
            // saved row is loaded.
            string today = Value(c.Html, "txtRegistrationDate");
            // No registration date is posted, so the row gets today's UTC day, as checked below.
            await Do(c, page, ("cbxHouseType", "4"), ("txtUniqueNumber", "ቤ-101"), ("cbxHouseStatus", "1"), ("txtHouseArea", "120"), ("txtLocation", "ፒያሳ"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // With a date posted, ጥር 10, 2016 is stored as 2024-01-19.
            await Do(c, page, ("cbxHouseType", "1"), ("txtUniqueNumber", "ቤ-102"), ("txtRegistrationDate", "ጥር 10, 2016"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // Reusing ቤ-101 for the same house type is rejected.
            await Do(c, page, ("cbxHouseType", "4"), ("txtUniqueNumber", "ቤ-101"), ("btnSave", "መዝግብ"));
            Assert.Equal("ይህ መለያ ቁጥሩ በዚህ ቤት ዓይት በሌላ ስለተያዘ መመዝገብ አያቻልም", Note(c.Html));
            var row = Rows("SELECT Id, House_Area, Location, date(Registration_Date), CAST(House_Type AS TEXT), House_Status FROM House WHERE House_Unique_Name = @p0", "ቤ-101").Single();
            Assert.Equal(new object[] { "120", "ፒያሳ", DateTime.UtcNow.ToString("yyyy-MM-dd"), "4", "1" }, row.Skip(1));
            Assert.Equal("2024-01-19", Db.Scalar("SELECT date(Registration_Date) FROM House WHERE House_Unique_Name = @p0", "ቤ-102"));

            string id = row[0].ToString();
            await Do(c, page, ("__EVENTTARGET", M + "lbxHouseInformation"), ("lbxHouseInformation", id));
            Assert.Equal("ፒያሳ", Value(c.Html, "txtLocation"));
            // Loading the house also shows the store keeper's name.
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtStoreKeeperName"));
            // The row was saved today, so the box shows the same text it had when the page opened.
            Assert.Equal(today, Value(c.Html, "txtRegistrationDate"));
            // Updating the area to 150 under the same number and type is accepted.
            await Do(c, page, ("cbxHouseType", "4"), ("txtUniqueNumber", "ቤ-101"), ("txtHouseArea", "150"), ("lbxHouseInformation", id), ("btnUpdate", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("150", Db.Scalar("SELECT House_Area FROM House WHERE Id = @p0", id));
        }

        [Fact]
        public async Task Holding_IsRegistered_Selected_AndUpdated_ButNotWithAFutureOwningDate()
        {
            const string page = Folder + "YizotaBotawochInformation.aspx";
            var c = await Upload.Open(page);
            string region = Insert("Region", "Region_Name", "ቤኒሻንጉል");
            string zone = Insert("Zone", "Zone_Name, Zone_Region", "መተከል", region);
            string woreda = Insert("Woreda", "Woreda_Name, Woreda_Zone", "ቡለን", zone);
            await c.Get(page);
            // The region's change postback fills the zone list.
            await Do(c, page, ("__EVENTTARGET", M + "cbxRegion"), ("cbxRegion", region));
            Assert.Contains("<option value=\"" + zone + "\">መተከል</option>", c.Html);
            await Do(c, page, ("cbxYizotaType", "3"), ("txtArea", "2 ሄክታር"), ("cbxCountry", "1"), ("cbxRegion", region), ("cbxZone", zone),
                ("txtKebele", "03"), ("txtOwningDate", "መስከረም 1, 2000"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // An owning date in the future is rejected, and no row is stored for it.
            await Do(c, page, ("cbxYizotaType", "2"), ("txtArea", "ግማሽ ሄክታር"), ("txtOwningDate", "መስከረም 1, 2030"), ("btnSave", "መዝግብ"));
            Assert.Equal("ያስገቡት ቀን ከዕውነት የራቀ ነው", Note(c.Html));
            var row = Rows("SELECT Id, CAST(Yizota_Region AS TEXT), CAST(Yizota_Zone AS TEXT), date(Yizota_Owing_Date), date(Registration_Date), Yizota_Type " +
                "FROM Yizota WHERE Yizota_Areae = @p0", "2 ሄክታር").Single();
            // The owning date መስከረም 1, 2000 is stored as 2007-09-12, and the registration date as
            // today's UTC day.
            Assert.Equal(new object[] { region, zone, "2007-09-12", DateTime.UtcNow.ToString("yyyy-MM-dd"), "3" }, row.Skip(1));
            Assert.Empty(Rows("SELECT Id FROM Yizota WHERE Yizota_Areae = @p0", "ግማሽ ሄክታር"));

            string id = row[0].ToString();
            // The woreda is set directly in the row. The page is then fetched again, so loading
            // the holding shows the zone and woreda already selected.
            Exec("UPDATE Yizota SET Yizota_Woreda = @p0 WHERE Id = @p1", woreda, id);
            await c.Get(page);
            await Do(c, page, ("__EVENTTARGET", M + "lbxYizotaInformation"), ("lbxYizotaInformation", id));
            Assert.Equal("መስከረም 1, 2000", Value(c.Html, "txtOwningDate"));
            Assert.Contains("<option selected=\"selected\" value=\"" + zone + "\">መተከል</option>", c.Html);
            Assert.Contains("<option selected=\"selected\" value=\"" + woreda + "\">ቡለን</option>", c.Html);
            // The update changes only the area, which is read back with the same zone and woreda.
            await Do(c, page, ("cbxYizotaType", "3"), ("txtArea", "3 ሄክታር"), ("txtOwningDate", "መስከረም 1, 2000"), ("lbxYizotaInformation", id), ("btnUpdate", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { "3 ሄክታር", zone, woreda }, Rows("SELECT Yizota_Areae, CAST(Yizota_Zone AS TEXT), CAST(Yizota_Woreda AS TEXT) FROM Yizota WHERE Id = @p0", id).Single());
        }

        [Fact]
        public async Task Price_IsSetAndRevised_ForAnItemAndAHouse()
        {
            const string page = Folder + "AssetPriceMaintinance.aspx";
            var c = await Upload.Open(page);
            string tent = Insert("QuseTypeName", "Quse_Type_Name", "ድንኳን");
            string item = Insert("Quse", "Quse_Type, Name, Quse_Unique_Number, Quantity", tent, "ትልቅ ድንኳን", "DN-01", "2");
            string house = Insert("House", "House_Type, House_Unique_Name", "4", "ቤ-201"), house2 = Insert("House", "House_Type, House_Unique_Name", "4", "ቤ-202");
            await c.Get(page);
            // The panel used next is where new prices are saved. btnWaitingTransactions later
            // opens the revision panel.
            await Do(c, page, ("btnConfmedTransactions", "x"));
            // The item type's change postback fills cbxAssetNameWithCode.
            await Do(c, page, ("__EVENTTARGET", M + "cbxAssetType"), ("cbxAssetType", tent));
            await Do(c, page, ("cbxAssetType", tent), ("cbxAssetNameWithCode", item), ("txtSellingPrice", "9000"), ("txtDailyRentingPrice", "400"),
                ("txtEstimationDate", "መስከረም 1, 2017"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // Type "1" switches the panel to houses, chosen through cbxHouseCode and priced by the
            // month.
            await Do(c, page, ("__EVENTTARGET", M + "cbxAssetType"), ("cbxAssetType", "1"));
            await Do(c, page, ("cbxAssetType", "1"), ("cbxHouseCode", house), ("txtMonthlyRentingPrice", "5000"), ("txtEstimationDate", "መስከረም 1, 2030"), ("btnSave", "መዝግብ"));
            // An estimation date in the future is rejected with its own message.
            Assert.Equal("ይቅርታ መያስገቡት ከእውነት የራቀ ነው!", Note(c.Html));
            await Do(c, page, ("cbxAssetType", "1"), ("cbxHouseCode", house), ("txtMonthlyRentingPrice", "5000"), ("txtEstimationDate", "መስከረም 1, 2017"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            await Do(c, page, ("btnClear", "x"));                                       // Clear empties the date, which may stay empty
            await Do(c, page, ("__EVENTTARGET", M + "cbxAssetType"), ("cbxAssetType", "1"));
            await Do(c, page, ("cbxAssetType", "1"), ("cbxHouseCode", house2), ("txtMonthlyRentingPrice", "3000"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));

            // Revision panel: choosing the type, then the item, shows the current price and
            // estimation date.
            await Do(c, page, ("btnWaitingTransactions", "x"));
            await Do(c, page, ("__EVENTTARGET", M + "cbxQuseTypePriceImprovement"), ("cbxQuseTypePriceImprovement", tent));
            await Do(c, page, ("__EVENTTARGET", M + "cbxImprovementAssetNameWithCode"), ("cbxQuseTypePriceImprovement", tent), ("cbxImprovementAssetNameWithCode", item));
            Assert.Equal("9000", Value(c.Html, "txtOldSallingPrice"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtOldEstimatedDate"));
            // New prices and date. The columns hold reals, so they read back as "9500.0" and
            // "450.0".
            await Do(c, page, ("txtNewSallingPrice", "9500"), ("txtNewDailyRentingPrice", "450"), ("txtNewPriceImprovedDate", "ጥቅምት 1, 2017"), ("btnUpdateImprove", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            await Do(c, page, ("btnWaitingTransactions", "x"));
            await Do(c, page, ("__EVENTTARGET", M + "cbxQuseTypePriceImprovement"), ("cbxQuseTypePriceImprovement", "1"));
            // The same revision for a house, which shows its monthly price.
            await Do(c, page, ("__EVENTTARGET", M + "cbxImprovementHouseCode"), ("cbxQuseTypePriceImprovement", "1"), ("cbxImprovementHouseCode", house));
            Assert.Equal("5000", Value(c.Html, "txtOldMonthlyRentingPrice"));
            await Do(c, page, ("txtNewMonthlyRentingPrice", "5500"), ("txtNewPriceImprovedDate", "ጥቅምት 1, 2017"), ("btnUpdateImprove", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            // The revision date ጥቅምት 1, 2017 is stored as 2024-10-11.
            Assert.Equal(new object[] { "9500.0", "450.0", "2024-10-11" },
                Rows("SELECT CAST(Saling_Price AS TEXT), CAST(Renting_Price_Per_Day AS TEXT), date(Price_Estimation_Date) FROM AssetPrice WHERE Quse_Id = @p0", item).Single());
            // A house's price row holds the house's unique name in Asset_Code.
            Assert.Equal("5500.0", Db.Scalar("SELECT CAST(Renting_Price_Per_Month AS TEXT) FROM AssetPrice WHERE House_Id = @p0 AND Asset_Code = @p1", house, "ቤ-201"));

            string estimate = Db.Scalar("SELECT Id FROM AssetPrice WHERE House_Id = @p0", house2).ToString();   // updated from the house box alone
            await Do(c, page, ("btnConfmedTransactions", "x"));
            // Selecting the saved estimate refills the entry panel. The update then changes its
            // monthly price from 3000 to 3200.
            await Do(c, page, ("__EVENTTARGET", M + "lbxAssetPriceInformation"), ("lbxAssetPriceInformation", estimate));
            await Do(c, page, ("cbxAssetType", "1"), ("cbxHouseCode", house2), ("txtMonthlyRentingPrice", "3200"), ("lbxAssetPriceInformation", estimate), ("btnUpdate", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("3200.0", Db.Scalar("SELECT CAST(Renting_Price_Per_Month AS TEXT) FROM AssetPrice WHERE Id = @p0", estimate));
        }

        [Fact]
        public async Task SavedPrice_OpensWithItsOwnDescription()
        {
            const string page = Folder + "AssetPriceMaintinance.aspx";
            var c = await Upload.Open(page);
            // The price row is inserted with its own Description, so the page has to read it back
            // from the row.
            string price = Insert("AssetPrice", "Asset_Type_Name, Saling_Price, Description, Price_Estimation_Date, Asset_Name, Asset_Code",
                "1", "700", "የገበያ ግምት", "2024-09-11", "ቤ-211", "ቤ-211");
            await c.Get(page);
            await Do(c, page, ("btnConfmedTransactions", "x"));
            // Loading the row fills txtDescription with the stored text.
            await Do(c, page, ("__EVENTTARGET", M + "lbxAssetPriceInformation"), ("lbxAssetPriceInformation", price));
            Assert.Equal("የገበያ ግምት", Value(c.Html, "txtDescription"));
        }

        [Fact]
        public async Task PurchaseRequest_IsMade_Selected_AndUpdated()
        {
            const string page = Folder + "AssetPurchaseRequest.aspx";
            var c = await Upload.Open(page);
            string book = Insert("QuseTypeName", "Quse_Type_Name", "መጻሕፍት");
            await c.Get(page);
            // An empty quantity fails as incomplete.
            await Do(c, page, ("cbxAssetType", book), ("txtAssetName", "ግብረ ሕማማት"), ("txtQuantity", ""), ("btnSave", "መዝግብ"));
            Assert.Equal("መረጃ አልተሟላም", Note(c.Html));
            await Do(c, page, ("cbxAssetType", book), ("txtAssetName", "ግብረ ሕማማት"), ("txtQuantity", "6"), ("txtRequestReason", "ለሰሙነ ሕማማት"),
                ("txtRequestedDate", "ጥቅምት 1, 2017"), ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // The requested date is stored as 2024-10-11. UserID and Store_Keeper both hold 1.
            var row = Rows("SELECT Id, CAST(Quantity AS TEXT), date(Requested_Date), CAST(UserID AS TEXT), CAST(Store_Keeper AS TEXT) FROM AssetPurchaseRequest " +
                "WHERE Asset_Type = @p0", book).Single();
            Assert.Equal(new object[] { "6", "2024-10-11", "1", "1" }, row.Skip(1));
            string id = row[0].ToString();
            // The option text is the type, then the name, then the quantity in brackets.
            Assert.Contains("<option value=\"" + id + "\">መጻሕፍት: ግብረ ሕማማት (6)</option>", c.Html);
            await Do(c, page, ("__EVENTTARGET", M + "lbxRequestedAssetInformation"), ("lbxRequestedAssetInformation", id));
            Assert.Equal("ለሰሙነ ሕማማት", Value(c.Html, "txtRequestReason"));
            // The selected request is updated to quantity 8.
            await Do(c, page, ("cbxAssetType", book), ("txtQuantity", "8"), ("lbxRequestedAssetInformation", id), ("btnUpdate", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("8", Db.Scalar("SELECT CAST(Quantity AS TEXT) FROM AssetPurchaseRequest WHERE Id = @p0", id));

            // Only opens the page; nothing further is asserted.
            await Upload.Open(Folder + "ShiyachSitotaEqawoch.aspx");
        }

        [Fact]
        public async Task Lend_Gift_RentOut_AndSale_AreRecorded_WhenTheStockAllows()
        {
            const string page = Folder + "Asset_Wuset_Kiray_Sitota_SHiyach.aspx";
            var c = await Upload.Open(page);
            string pot = Insert("QuseTypeName", "Quse_Type_Name", "ድስት");
            // Item DS-01 has a stock of 5 and sells at 800. House ቤ-301 rents at 3000 a month.
            string item = Insert("Quse", "Quse_Type, Name, Quse_Unique_Number, Quantity", pot, "ትልቅ ድስት", "DS-01", "5");
            string house = Insert("House", "House_Type, House_Unique_Name", "4", "ቤ-301");
            Insert("AssetPrice", "Asset_Type_Name, Quse_Id, Saling_Price, Asset_Name, Asset_Code", pot, item, "800", "ትልቅ ድስት", "DS-01");
            Insert("AssetPrice", "Asset_Type_Name, House_Id, Renting_Price_Per_Month, Asset_Name, Asset_Code", "1", house, "3000", "ቤ-301", "ቤ-301");
            await c.Get(page);
            // Customer fields that go with every recorded transaction.
            var customer = new[] { ("rbxGender", "1"), ("cbxCountry", "1"), ("txtPhoneNumber", "0911223344") };

            // Replays the page's cascade in order: the kind's change postback, then the type's,
            // then the item or house box's, each repeating the earlier choices, and finally the
            // save with the customer and kind fields.
            async Task Record(string type, string quseType, string combo, string value, params (string, string)[] fields)
            {
                await Do(c, page, ("__EVENTTARGET", M + "rbxTransactionType"), ("rbxTransactionType", type));
                await Do(c, page, ("__EVENTTARGET", M + "cbxQusType"), ("rbxTransactionType", type), ("cbxQusType", quseType));
                await Do(c, page, ("__EVENTTARGET", M + combo), ("rbxTransactionType", type), ("cbxQusType", quseType), (combo, value));
                await Do(c, page, customer.Concat(fields).Concat(new[] { ("rbxTransactionType", type), ("cbxQusType", quseType), (combo, value),
                    ("btnSendKirayWuset", "መዝግብ") }).ToArray());
            }
            // A loan of 6 exceeds the stock of 5, and the message quotes the 5 available.
            await Record("1", pot, "cbxQuseNameAndCode", "ትልቅ ድስት|DS-01", ("txtFullName", "አበበ በሶ"), ("txtRequestedAmount", "6"),
                ("txtStartate", "ጥቅምት 5, 2017"), ("txtReturningDate", "ጥቅምት 10, 2017"));
            Assert.Equal("የጠየቁት የእቃ መጠን ልክ የለም፣ ለጊዜው ያለው ቁጥር 5 ብቻ ነው", Note(c.Html));
            await Record("1", pot, "cbxQuseNameAndCode", "ትልቅ ድስት|DS-01", ("txtFullName", "አበበ በሶ"), ("txtRequestedAmount", "2"),
                ("txtStartate", "ጥቅምት 5, 2017"), ("txtReturningDate", "ጥቅምት 10, 2017"));
            Assert.Equal(Saved, Note(c.Html));
            // A gift is posted without a returning date.
            await Record("2", pot, "cbxQuseNameAndCode", "ትልቅ ድስት|DS-01", ("txtFullName", "ማርታ ገብሩ"), ("txtRequestedAmount", "1"), ("txtStartate", "ጥቅምት 6, 2017"));
            Assert.Equal(Saved, Note(c.Html));
            // For a sale the item box takes the item's id, while for a loan and a gift it takes
            // "name|code".
            await Record("4", pot, "cbxQuseNameAndCode", item, ("txtFullName", "ዳዊት ታደሰ"), ("txtRequestedAmount", "1"), ("txtStartate", "ጥቅምት 7, 2017"));
            Assert.Equal(Saved, Note(c.Html));
            // A house rent is posted without a quantity.
            await Record("3", "1", "cbxHouseNameAndCode", house, ("txtFullName", "ሰላም ንግድ"), ("txtStartate", "ጥቅምት 8, 2017"));
            Assert.Equal(Saved, Note(c.Html));

            // IFNULL yields empty text, so the gift and sale rows have no returning date and the
            // house row has no quantity, leaving double spaces.
            Assert.Equal(new[] { "1 DS-01 2 2024-10-15 2024-10-20 አበበ በሶ", "2 DS-01 1 2024-10-16  ማርታ ገብሩ", "4 DS-01 1 2024-10-17  ዳዊት ታደሰ",
                "3 ቤ-301  2024-10-18  ሰላም ንግድ" }, Rows("SELECT Transaction_Type || ' ' || Quse_Code || ' ' || IFNULL(Quantity, '') || ' ' || date(Start_Date) || ' ' || " +
                "IFNULL(date(Returning_Date), '') || ' ' || Full_Name FROM AssetTransaction WHERE Quse_Code IN (@p0, @p1) ORDER BY Id", "DS-01", "ቤ-301").Select(r => r[0]));
        }

        [Fact]
        public async Task PermissionLetter_IsPrintedForEachKind_OnlyOnceTheBossConfirmed()
        {
            const string page = Folder + "Asset_Wuset_Kiray_Sitota_SHiyach.aspx";
            string[] titles = { "የንብረት ውሰት ፈቃድ ደብዳቤ", "የንብረት ስጦታ ፈቃድ ደብዳቤ", "የንብረት ኪራይ ፈቃድ ደብዳቤ", "የንብረት ሽያጭ ፈቃድ ደብዳቤ" };
            var c = await Upload.Open(page);
            // One boss-approved transaction for each kind, 1 to 4, with codes ቤ-401 to ቤ-404.
            // ids[i] holds kind i + 1.
            var ids = Enumerable.Range(1, 4).Select(type => Insert("AssetTransaction", "Transaction_Type, Quse_Type, Quse_Name, Quse_Code, Quantity, Start_Date, " +
                "Returning_Date, Full_Name, Boss_Confirmation, Boss_UserID", type.ToString(), "1", "ቤ-40" + type, "ቤ-40" + type, "1", "2024-10-15", "2024-10-20",
                "ደንበኛ " + type, "1", "1")).ToList();
            string region = Insert("Region", "Region_Name", "አፋር"), zone = Insert("Zone", "Zone_Name, Zone_Region", "አሳይታ", region);
            string woreda = Insert("Woreda", "Woreda_Name, Woreda_Zone", "ዱብቲ", zone);
            // An undecided transaction that carries a region, zone and woreda.
            string waiting = Insert("AssetTransaction", "Transaction_Type, Quse_Type, Full_Name, Region, Zone, Woreda", "1", "1", "ያልጸደቀ ደንበኛ", region, zone, woreda);
            await c.Get(page);
            // Loading it selects its zone and woreda in their boxes.
            await Do(c, page, ("__EVENTTARGET", M + "lbxAssetKirayWusetInformation"), ("lbxAssetKirayWusetInformation", waiting));
            Assert.Contains("<option selected=\"selected\" value=\"" + zone + "\">አሳይታ</option>", c.Html);
            Assert.Contains("<option selected=\"selected\" value=\"" + woreda + "\">ዱብቲ</option>", c.Html);
            // Without boss confirmation, no letter is produced and the not-enough-information
            // message is shown.
            await Do(c, page, ("lbxAssetKirayWusetInformation", waiting), ("btnGenerateConfirmationLetter", "x"));
            Assert.Equal("ይህን ለማድረግ በቂ መረጃ የለም!", Note(c.Html));
            for (int i = 0; i < 4; i++)
            {
                await Do(c, page, ("__EVENTTARGET", M + "lbxAssetKirayWusetInformation"), ("lbxAssetKirayWusetInformation", ids[i]));
                await Do(c, page, ("lbxAssetKirayWusetInformation", ids[i]), ("btnGenerateConfirmationLetter", "x"));
                // The letter text runs from the report viewer's element to the end, with tags and
                // whitespace runs turned into spaces.
                string letter = Regex.Replace(Regex.Match(c.Html, "id=\"ctl00_MainContent_rvPermissionLetter\".*", RegexOptions.Singleline).Value, "<[^>]+>|\\s+", " ");
                Assert.Contains(titles[i], letter);
                Assert.Contains("ለ ደንበኛ " + (i + 1), letter);
                Assert.Contains("ኪራይ ቤቶች፣ ንብረት፦ ቤ-40" + (i + 1), letter);
                // Kinds 1 and 3 (even i) show the start and returning dates; kinds 2 and 4 show
                // only the start.
                Assert.Contains("ከ ጥቅምት 5, 2017 " + (i % 2 == 0 ? "እስከ ጥቅምት 10, 2017" : "ጀምሮ"), letter);
            }
        }

        [Fact]
        public async Task OtherButtons_AndTheApprovedWithdrawalsChoice_OpenTheirPages()
        {
            // On each page, the other button leads to CommonAssetNames.aspx, seen in the returned
            // form's action.
            foreach (string page in new[] { "AlbasatInformation.aspx", "AssetPurchaseRequest.aspx", "Asset_Wuset_Kiray_Sitota_SHiyach.aspx" })
            {
                var c = await Upload.Open(Folder + page);
                await Do(c, Folder + page, ("btnOtherAgelglotZeref", "ሌላ"));
                Assert.Contains("action=\"CommonAssetNames.aspx\"", c.Html);
            }
            const string withdrawals = "Registrations/Finances/LiyuliyuWochiwoch.aspx";
            var w = await Upload.Open(withdrawals);
            // Choosing withdrawal type "2" through its change postback leads to the finance
            // withdrawal confirmation page.
            await Do(w, withdrawals, ("__EVENTTARGET", M + "rbxWithdrawalType"), ("rbxWithdrawalType", "2"));
            Assert.Contains("action=\"FInanceWithdrawalConfirmation.aspx\"", w.Html);
        }

        /// <summary>Posts the page's hidden fields and the given ones (control ids, or "__" fields as they are).</summary>
        private static Task<string> Do(Upload c, string page, params (string Id, string Value)[] fields) =>
            c.Post(page, null, fields.Select(f => (f.Id.StartsWith("__") ? f.Id : M + f.Id, f.Value)).ToArray());
    }
}
