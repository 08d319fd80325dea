/*
 * Drives the confirmation pages end to end through a logged-in WebFormsClient. Each test seeds
 * rows with Insert, Exec or the Request and Transaction helpers, then fetches the page again so
 * its lists pick them up. It then selects entries with Pick and submits buttons with Press. Press
 * posts back every text box of the page's current HTML with chosen overrides, so each post depends
 * on the HTML left by the one before and the calls must keep their order. Results are checked in
 * the page's message through Note and Value, and in the stored rows through Rows, where posted
 * calendar dates appear as ISO days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.FinanceTests;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>The boss decides purchase requests, withdrawals and asset transactions; finance and the store keeper carry
    /// out what the boss decided, returns with their letters.</summary>
    [Collection("site")]
    public class AssetFinanceConfirmationTests
    {
        /// <summary>
        /// Messages are compared after trimming. Sent follows a recorded decision, NotSent follows
        /// the boss post on a request that was already decided, and Done follows finance or the
        /// store keeper carrying out a decided request.
        /// </summary>
        private const string Sent = "መልእክቱ በትክክል ተልኳል", NotSent = "ይቅርታ አልተላከም", Done = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
        /// <summary>
        /// Date of every seeded request. Request stores a decision one day later, and the finance
        /// page shows that day back as ጥር 11, 2016 in the withdrawal test.
        /// </summary>
        private static readonly DateTime Jan19 = new DateTime(2024, 1, 19);

        /// <summary>
        /// One case for each decision page: withdrawals, purchase requests and asset transactions.
        /// Each case names its table, its list box, and the ids of its comment and date boxes,
        /// which are named differently on the transaction page.
        /// </summary>
        [Theory]
        [InlineData("BossWithdrawalConfirmation", "LiyuLiyuWochiwoch", "lbxWithdrawalList", "txtBossComment", "txtBossConfirmationDate")]
        [InlineData("BossAssetPurchasingRequestConfirmation", "AssetPurchaseRequest", "lbxBossUnconfirmedAssetPurchaseRequestList", "txtBossComment", "txtBossConfirmationDate")]
        [InlineData("assetTransactions", "AssetTransaction", "lbxBossUnconfirmedInformation", "txtComment", "txtConfirmationDate")]
        public async Task Boss_ApprovesOne_RefusesAnotherWithAComment_AndADecidedRequestCannotBeDecidedAgain(string page, string table, string list, string comment, string date)
        {
            string url = "Confirmations/" + page + ".aspx";
            var c = await Open(url);                            // logged in: the site has made its database
            // Both rows are created after Open, so the Get on the next line is what brings them
            // into the list as options.
            string[] ids = { Request(table), Request(table) };
            await c.Get(url);
            var second = await Open(url);                       // another boss's page, opened before the decisions
            foreach (string id in ids) Assert.Contains("<option value=\"" + id + "\">", c.Html);

            // Approval ("1") needs no comment, so Boss_Comment stays null, as decided[0] shows
            // below.
            await Pick(c, url, list, ids[0]);
            await Press(c, url, "btnConfirm", (list, ids[0]), ("rbxConfirmationType", "1"), (date, "ጥር 10, 2016"));
            Assert.Equal(Sent, Note(c.Html).Trim());
            await Pick(c, url, list, ids[1]);
            // A refusal ("0") without a comment only gets a prompt and stores nothing. The repeat
            // on the next Press, with a comment, is recorded.
            await Press(c, url, "btnConfirm", (list, ids[1]), ("rbxConfirmationType", "0"), (date, "ጥር 10, 2016"));
            Assert.Equal("እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ", Note(c.Html).Trim());
            await Press(c, url, "btnConfirm", (list, ids[1]), ("rbxConfirmationType", "0"), (comment, "በጀት የለም"), (date, "ጥር 10, 2016"));
            Assert.Equal(Sent, Note(c.Html).Trim());
            // Once decided, neither request is offered to the boss any more.
            foreach (string id in ids) Assert.DoesNotContain("<option value=\"" + id + "\">", c.Html);
            // Rows come back in Id order, so decided[0] is the approval. The posted ጥር 10, 2016 is
            // stored as 2024-01-19, with Admin as the decider.
            var decided = Rows("SELECT CAST(Boss_Confirmation AS TEXT), Boss_Comment, date(Boss_Confirmation_Date), CAST(Boss_UserID AS TEXT) FROM " + table +
                " WHERE Id IN (@p0, @p1) ORDER BY Id", ids[0], ids[1]);
            Assert.Equal(new object[] { "1", DBNull.Value, "2024-01-19", Admin }, decided[0]);
            Assert.Equal(new object[] { "0", "በጀት የለም", "2024-01-19", Admin }, decided[1]);

            // The page opened earlier still offers ids[0]. Refusing it there yields NotSent and
            // the stored "1" stays, so a request is decided only once.
            await Pick(second, url, list, ids[0]);
            await Press(second, url, "btnConfirm", (list, ids[0]), ("rbxConfirmationType", "0"), (comment, "ይቅር"), (date, "ጥር 11, 2016"));
            Assert.Equal(NotSent, Note(second.Html).Trim());
            Assert.Equal("1", Rows("SELECT CAST(Boss_Confirmation AS TEXT) FROM " + table + " WHERE Id = @p0", ids[0]).Single()[0]);
        }

        [Fact]
        public async Task Finance_PaysAnApprovedWithdrawal_PrintsItsLetter_CancelsAnother_AndCannotPayARefusedOne()
        {
            // The url keeps the page's own spelling.
            const string url = "Confirmations/FInanceWithdrawalConfirmation.aspx", list = "lbxBossConfrmedWithdrawalRequestsWithdrawalList";
            var c = await Open(url);
            // Request gives every withdrawal reason "1" and amount 500. Two are approved and one
            // is refused.
            string paid = Request("LiyuLiyuWochiwoch", "1"), cancelled = Request("LiyuLiyuWochiwoch", "1"), refused = Request("LiyuLiyuWochiwoch", "0");
            await c.Get(url);
            // After this button, the list holds boss-decided withdrawals, including the refused
            // one, which shows its decision text when picked.
            await Press(c, url, "btnConfmedTransactions");
            await Pick(c, url, list, refused);
            Assert.Equal("አልተፈቀደም", Value(c.Html, "txtBossDecision"));
            // Paying the refused withdrawal returns the refusal message and leaves its finance
            // columns empty, as the final "||" row shows.
            await Press(c, url, "btnUnconfirnedConfirm", (list, refused));
            Assert.Equal("ሃላፊዎቸ ዝውውሩን አልፈቀዱም", Note(c.Html).Trim());

            // Picking fills the boxes from the row: reason "1" is shown by name, 500 as the
            // amount, and the decision date Jan19 + 1 day as ጥር 11, 2016.
            await Pick(c, url, list, paid);
            Assert.Equal(new[] { "ግዢ", "500", "ተፈቅዷል", "ጥር 11, 2016" }, new[] { "txtWochiReason", "txtAmount", "txtBossDecision", "txtBossConfirmationDate" }
                .Select(id => Value(c.Html, id)));
            // Paying stores Finance_Confirmation "1" with the posted date, which becomes
            // 2024-01-21 in the check at the end.
            await Press(c, url, "btnUnconfirnedConfirm", (list, paid), ("txtHRConfirmationDate", "ጥር 12, 2016"));
            Assert.Equal(Done, Note(c.Html).Trim());
            await Press(c, url, "btnGenerateConfirmationLetter");
            // Tags and whitespace runs are replaced by spaces, so letter text spread over several
            // elements can be matched as one sentence.
            Assert.Contains("ለ ግዢ የሚውል 500 ብር ወጪ እንዲደረግ ተፈቅዷል።", Regex.Replace(c.Html, "<[^>]+>|\\s+", " "));

            await Pick(c, url, list, cancelled);
            // Cancelling stores Finance_Confirmation "0" with the date, where paying stored "1".
            // Both rows then leave the list.
            await Press(c, url, "btnCancelRequest", (list, cancelled), ("txtHRConfirmationDate", "ጥር 12, 2016"));
            Assert.Equal("የዝውውር ሂደቱ  ተቁርጧል", Note(c.Html).Trim());
            Assert.DoesNotContain("<option value=\"" + paid + "\">", c.Html);
            Assert.DoesNotContain("<option value=\"" + cancelled + "\">", c.Html);
            // IFNULL and concatenation turn each row into one string. The refused row has all
            // three columns null, giving "||".
            Assert.Equal(new[] { "1|2024-01-21|" + Admin, "0|2024-01-21|" + Admin, "||" }, Rows("SELECT IFNULL(Finance_Confirmation, '') || '|' || " +
                "IFNULL(date(Finance_Confirmation_Date), '') || '|' || IFNULL(Finance_UserID, '') FROM LiyuLiyuWochiwoch WHERE Id IN (@p0, @p1, @p2) ORDER BY Id",
                paid, cancelled, refused).Select(r => r[0]));
        }

        [Fact]
        public async Task Finance_RecordsThePaymentOfAnApprovedSale_AndOfARentPricedByItsDays()
        {
            const string url = "Confirmations/FinanceAssetTransaction.aspx", list = "lbxFinanceUnconfirmedInformation";
            var c = await Open(url);
            // A new item type with price row KW-01: 300 to buy, 20 a day to rent. Transaction
            // gives each transaction 2 items, from 2024-01-14 to 2024-01-19.
            string type = Insert("QuseTypeName", "Quse_Type_Name", "ወንበሮች");
            Insert("AssetPrice", "Asset_Type_Name, Saling_Price, Renting_Price_Per_Day, Asset_Name, Asset_Code", type, "300", "20", "የእንጨት ወንበር", "KW-01");
            string sale = Transaction("4", type, "KW-01", "ገዢ ታደሰ", "1"), rent = Transaction("3", type, "KW-01", "ተከራይ ሙሉ", "1");
            await c.Get(url);

            await Pick(c, url, list, sale);
            Assert.Equal(new[] { "ሽያጭ", "ገዢ ታደሰ", "የእንጨት ወንበር", "2", "300", "ተፈቅዷል" },
                new[] { "txtTransactionType", "txtCustomerName", "txtQuseName", "txtQuseQuantity", "txtSallingPrice", "txtBossDecision" }.Select(id => Value(c.Html, id)));
            // Confirming before any total is entered fails with the missing-amount message.
            await Press(c, url, "btnConfirm", (list, sale), ("rbxConfirmationType", "1"), ("txtPayementDate", "ጥር 12, 2016"));
            Assert.Equal("እባክዎትን የክፍያ መጠን ወይም ጠቅላላ ዋጋ ያስገቡ", Note(c.Html).Trim());
            // No button is posted here. __EVENTTARGET on txtTotalPrice1 acts as its change
            // postback, and the page replaces the posted 1 with price × quantity.
            await Press(c, url, null, (list, sale), ("__EVENTTARGET", M + "txtTotalPrice1"), ("txtTotalPrice1", "1"));
            Assert.Equal("600", Value(c.Html, "txtTotalPrice1"));                        // 300 × 2
            await Press(c, url, "btnConfirm", (list, sale), ("rbxConfirmationType", "1"), ("txtTotalPrice1", "600"), ("txtPayementDate", "ጥር 12, 2016"));
            Assert.Equal(Sent, Note(c.Html).Trim());

            await Pick(c, url, list, rent);
            Assert.Equal(new[] { "ኪራይ", "5", "20" }, new[] { "txtTransactionType", "txtNumberOfDays", "txtDailyRentPrice" }.Select(id => Value(c.Html, id)));
            await Press(c, url, null, (list, rent), ("__EVENTTARGET", M + "txtTotalPrice1"), ("txtTotalPrice1", "1"));
            Assert.Equal("200", Value(c.Html, "txtTotalPrice1"));                        // 20 a day × 2 × 5 days
            // No total is passed, yet the post succeeds: Press carries over the 200 the page has
            // just put in txtTotalPrice1.
            await Press(c, url, "btnConfirm", (list, rent), ("rbxConfirmationType", "1"), ("txtPayementDate", "ጥር 12, 2016"));
            Assert.Equal(Sent, Note(c.Html).Trim());

            // Both transactions end finance-confirmed on 2024-01-21 by Admin.
            Assert.Equal(new[] { "1|2024-01-21|" + Admin, "1|2024-01-21|" + Admin }, Rows("SELECT Finance_Confirmation || '|' || date(Finance_Confirmation_Date) || " +
                "'|' || Finance_UserID FROM AssetTransaction WHERE Id IN (@p0, @p1) ORDER BY Id", sale, rent).Select(r => r[0]));
            // Each payment is also written to LiyuLiyuKifyawoch, with the transaction kind as
            // Kefiya_Reason (4 for the sale, 3 for the rent) and the computed total as Amount.
            Assert.Equal(new[] { "ገዢ ታደሰ|4|600|2024-01-21|" + Admin, "ተከራይ ሙሉ|3|200|2024-01-21|" + Admin }, Rows("SELECT Full_Name || '|' || Kefiya_Reason || " +
                "'|' || Amount || '|' || date(Payement_Date) || '|' || Fainance_Name FROM LiyuLiyuKifyawoch WHERE Full_Name IN ('ገዢ ታደሰ', 'ተከራይ ሙሉ') ORDER BY Id")
                .Select(r => r[0]));
        }

        [Fact]
        public async Task Finance_ListsOnlyTheApprovedRentsAndSales_NotTheLoansAndGiftsItTakesNoPaymentFor()
        {
            const string url = "Confirmations/FinanceAssetTransaction.aspx";
            var c = await Open(url);
            string type = Insert("QuseTypeName", "Quse_Type_Name", "ድንኳኖች");
            // Kinds "1" to "4", all boss-approved, each with its own code. ids[i] holds kind i +
            // 1.
            string[] ids = new[] { "1", "2", "3", "4" }.Select(kind => Transaction(kind, type, "DN-0" + kind, "ደንበኛ " + kind, "1")).ToArray();
            await c.Get(url);
            // Only kinds 3 and 4 reach the finance list, the rent and the sale.
            Assert.Equal(new[] { false, false, true, true }, ids.Select(id => c.Html.Contains("<option value=\"" + id + "\">")));
        }

        [Fact]
        public async Task StoreKeeper_CarriesOutAnApprovedPurchaseRequest_AndCancelsARefusedOne()
        {
            const string url = "Confirmations/StoreKeeperPurchaseConfirmation.aspx", list = "lbxSKeepersUnconfirmedInformation";
            var c = await Open(url);
            // One approved, one refused and one undecided purchase request.
            string approved = Request("AssetPurchaseRequest", "1"), refused = Request("AssetPurchaseRequest", "0"), waiting = Request("AssetPurchaseRequest");
            await c.Get(url);
            // The waiting view lists undecided requests. The confirmed view, pressed next, lists
            // decided ones, refused included.
            await Press(c, url, "btnWaitingTransactions");
            Assert.Contains("<option value=\"" + waiting + "\">", c.Html);
            await Press(c, url, "btnConfmedTransactions");
            await Pick(c, url, list, approved);
            Assert.Equal("ተፈቅዷል", Value(c.Html, "txtBossDecition"));
            // Carrying out the approved request stores Purchase_Confirmation "1" with the posted
            // date, and the request leaves the list.
            await Press(c, url, "btnUnconfirnedConfirm", (list, approved), ("txtStoreKeeperConfirmationDate", "ጥር 12, 2016"));
            Assert.Equal(Done, Note(c.Html).Trim());
            // A refused request shows its decision and a cancel button. Cancelling stores
            // Purchase_Confirmation "0" instead of carrying it out.
            await Pick(c, url, list, refused);
            Assert.Equal("አልተፈቀደም", Value(c.Html, "txtBossDecition"));
            Assert.Contains("name=\"" + M + "btnCancelRequest\"", c.Html);
            await Press(c, url, "btnCancelRequest", (list, refused), ("txtStoreKeeperConfirmationDate", "ጥር 12, 2016"));
            Assert.Equal("የዝውውር ሂደቱ ተቋርጧል", Note(c.Html).Trim());
            Assert.DoesNotContain("name=\"" + M + "btnCancelRequest\"", c.Html);   // nothing is left to cancel
            Assert.DoesNotContain("<option value=\"" + approved + "\">", c.Html);
            Assert.Equal(new[] { "1|2024-01-21|" + Admin, "0|2024-01-21|" + Admin }, Rows("SELECT Purchase_Confirmation || '|' || date(Purchase_Date) || '|' || " +
                "Purchase_UserID FROM AssetPurchaseRequest WHERE Id IN (@p0, @p1) ORDER BY Id", approved, refused).Select(r => r[0]));
        }

        [Fact]
        public async Task StoreKeeper_RecordsTheReturnOfALentItem_AndOfARentedHouse_WithTheirLetters_AndOverdueItemsAreListed()
        {
            const string url = "Confirmations/ReturningAsset.aspx", list = "lbxBorrowedAndRentedList", overdueList = "lbxDeadlinePassedBorrowedAndRentedList";
            var c = await Open(url);
            string type = Insert("QuseTypeName", "Quse_Type_Name", "ድምጽ ማጉያ");
            // Item KR-01 starts with a stock of 3. Returning the loan of 2 below raises it to 5.
            string item = Insert("Quse", "Quse_Type, Name, Quse_Unique_Number, Quantity", type, "የእንጨት ወንበር", "KR-01", "3");
            // Three loans of KR-01 and one rent of a house. Type "1" makes Transaction leave the
            // house's Quantity null. All are due on 2024-01-19.
            string lent = Transaction("1", type, "KR-01", "ተዋሽ አበበ", "1"), house = Transaction("3", "1", "ቤ-KR", "ተከራይ ቤት", "1"),
                stillOut = Transaction("1", type, "KR-01", "ተዋሽ ካሳ", "1"), late = Transaction("1", type, "KR-01", "ዘጋቢ ካሳ", "1");
            // Moving the house's return date a year past today keeps it off the overdue list. The
            // loans, due 2024-01-19, stay on it.
            Exec("UPDATE AssetTransaction SET Returning_Date = @p0 WHERE Id = @p1", DateTime.Today.AddYears(1).ToString("yyyy-MM-dd"), house);
            await c.Get(url);
            await Press(c, url, "btnDeadlinePassedTransactions");
            // Only the overdue select is kept, so an id that also appears in the main list cannot
            // satisfy the checks.
            string overdue = Options(c.Html, overdueList);
            Assert.Contains("<option value=\"" + lent + "\">", overdue);
            Assert.DoesNotContain("<option value=\"" + house + "\">", overdue);

            await Pick(c, url, list, lent);
            // Quantity 2 and 5 days follow from Transaction's 2 items between 2024-01-14 and
            // 2024-01-19.
            Assert.Equal(new[] { "ውሰት", "2", "5" }, new[] { "txtUnconfirnedTransactionType", "txtUnconfirnedQuseQuantity", "txtUnconfirnedNumberOfDays" }
                .Select(id => Value(c.Html, id)));
            // Without the number of returned items, the save fails with the incomplete-data
            // message.
            await Press(c, url, "btnSaveReturns", (list, lent), ("txtComment", "ደህና ነው"), ("txtReturnigDate", "ጥር 12, 2016"));
            Assert.Equal("ይቅርታ መረጃው አልተሟላም", Note(c.Html).Trim());
            await Press(c, url, "btnSaveReturns", (list, lent), ("txtNumberOfReturnedQuantities", "2"), ("txtComment", "ደህና ነው"), ("txtReturnigDate", "ጥር 12, 2016"));
            Assert.Equal("ሂደቱ በትክክል ተፈጸሟል", Note(c.Html).Trim());
            // Returning all 2 items leaves Remaining_Quantity at 0. The posted date is stored as
            // 2024-01-21.
            Assert.Equal("2|0|ደህና ነው|2024-01-21|" + Admin, Rows("SELECT Returned_Quantity || '|' || Remaining_Quantity || '|' || Returning_Comment || '|' || " +
                "date(Returned_Date) || '|' || Returner_UserID FROM AssetTransaction WHERE Id = @p0", lent).Single()[0]);
            // 3 in stock + 2 returned = 5.
            Assert.Equal("5", Rows("SELECT CAST(Quantity AS TEXT) FROM Quse WHERE Id = @p0", item).Single()[0]);
            await Press(c, url, "btnGenerateConfirmationLetter");
            // Text strips tags and decodes entities, so the letter's sentence can be matched as
            // plain text.
            Assert.Contains("ተዋሽ አበበ በጥር 5, 2016 በውሰት የወሰዱትን 2 የእንጨት ወንበር (ድምጽ ማጉያ፣ KR-01) ውስጥ 2 በጥር 12, 2016 መልሰዋል።", Text(c.Html));

            await Pick(c, url, list, house);
            Assert.Equal("ኪራይ ቤቶች", Value(c.Html, "txtUnconfirnedQuseType"));
            // A house has no quantity box, and its Returned_Quantity stays null in the row checked
            // below.
            Assert.DoesNotContain("name=\"" + M + "txtUnconfirnedQuseQuantity\"", c.Html);
            await Press(c, url, "btnSaveReturns", (list, house), ("txtComment", "ቁልፍ ተመልሷል"), ("txtReturnigDate", "ጥር 12, 2016"));
            Assert.Equal("ሂደቱ በትክክል ተፈጸሟል", Note(c.Html).Trim());
            Assert.Equal("|ቁልፍ ተመልሷል|2024-01-21|" + Admin, Rows("SELECT IFNULL(Returned_Quantity, '') || '|' || Returning_Comment || '|' || " +
                "date(Returned_Date) || '|' || Returner_UserID FROM AssetTransaction WHERE Id = @p0", house).Single()[0]);
            await Press(c, url, "btnGenerateConfirmationLetter");
            Assert.Contains("ተከራይ ቤት በጥር 5, 2016 የተከራዩትን ቤ-KR (ኪራይ ቤቶች፣ ቤ-KR) በጥር 12, 2016 መልሰዋል።", Text(c.Html));
            // Both returned transactions leave the outstanding list.
            foreach (string id in new[] { lent, house }) Assert.DoesNotContain("<option value=\"" + id + "\">", Options(c.Html, list));

            await Pick(c, url, list, stillOut);                 // an overdue item picked after an outstanding one is the one returned
            // Switching to the overdue view while stillOut stays posted as the main list's
            // selection.
            await Press(c, url, "btnDeadlinePassedTransactions", (list, stillOut));
            // Change postback on the overdue list, selecting late there.
            await Press(c, url, null, (list, stillOut), (overdueList, late), ("__EVENTTARGET", M + overdueList));
            // Both lists carry a selection when saving. The dates checked next show which one is
            // returned.
            await Press(c, url, "btnSaveReturns", (list, stillOut), (overdueList, late), ("txtNumberOfReturnedQuantities", "2"), ("txtReturnigDate", "ጥር 12, 2016"));
            Assert.Equal("ሂደቱ በትክክል ተፈጸሟል", Note(c.Html).Trim());
            // Only late gets a return date, and stillOut stays out.
            Assert.Equal(new[] { "2024-01-21", "" }, new[] { late, stillOut }.Select(id => Rows("SELECT IFNULL(date(Returned_Date), '') FROM AssetTransaction WHERE Id = @p0", id).Single()[0]));
        }

        [Fact]
        public async Task Boss_ApprovingAnItemsLoan_LowersItsStock()
        {
            const string url = "Confirmations/assetTransactions.aspx", list = "lbxBossUnconfirmedInformation";
            var c = await Open(url);
            string type = Insert("QuseTypeName", "Quse_Type_Name", "ካባ");
            // Stock of 5 and a loan of 2, so approval leaves 3.
            string item = Insert("Quse", "Quse_Type, Name, Quse_Unique_Number, Quantity", type, "የእንጨት ወንበር", "KB-21", "5");
            // A null boss value leaves the loan waiting for the boss's decision.
            string lent = Transaction("1", type, "KB-21", "ተዋሽ ካሳ", null);
            await c.Get(url);
            await Pick(c, url, list, lent);
            await Press(c, url, "btnConfirm", (list, lent), ("rbxConfirmationType", "1"), ("txtConfirmationDate", "ጥር 10, 2016"));
            Assert.Equal(Sent, Note(c.Html).Trim());
            Assert.Equal("3", Rows("SELECT CAST(Quantity AS TEXT) FROM Quse WHERE Id = @p0", item).Single()[0]);
        }

        /// <summary>A request waiting for the boss, or decided ("1" approved, "0" refused) on Jan 20, 2024 by the admin.</summary>
        private static string Request(string table, string decision = null)
        {
            // Withdrawals and purchase requests get their own columns. Any other table gets an
            // undecided house transaction (type "1"), which is how the asset-transaction case is
            // seeded.
            string id = table == "LiyuLiyuWochiwoch"
                ? Insert(table, "Date, Withdrawal_Reason, Amount, Description, UserID", Jan19, "1", "500", "ወንበር ግዢ", Admin)
                : table == "AssetPurchaseRequest"
                ? Insert(table, "Asset_Type, Quantity, Reason, Requested_Date, Asset_Name, Store_Keeper", "1", "3", "ለአዳራሹ", Jan19, "ወንበር", Admin)
                : Transaction("1", "1", "KB-01", "ደንበኛ ቦጋለ", null);
            // A decision sets the three Boss_ columns in one update. The column names are the same
            // in each table passed here.
            if (decision != null)
                Exec("UPDATE " + table + " SET Boss_Confirmation = @p0, Boss_Confirmation_Date = @p1, Boss_UserID = @p2 WHERE Id = @p3", decision, Jan19.AddDays(1), Admin, id);
            // The id is returned as text, in the form the option values are matched against.
            return id;
        }

        /// <summary>A transaction of 2 items from Jan 14 to Jan 19, 2024.</summary>
        private static string Transaction(string kind, string type, string code, string customer, string boss) =>
            Insert("AssetTransaction", "Transaction_Type, Quse_Type, Quse_Name, Quse_Code, Quantity, Start_Date, Returning_Date, Full_Name, Requested_Date, Boss_Confirmation",
                kind, type, type == "1" ? code : "የእንጨት ወንበር", code, type == "1" ? (object)DBNull.Value : "2", "2024-01-14", "2024-01-19", customer, "2024-01-10", boss);

        /// <summary>
        /// Selects id in the list by posting the list's name as __EVENTTARGET, as the list's change
        /// postback does, with no button.
        /// </summary>
        private static Task<string> Pick(WebFormsClient c, string url, string list, string id) =>
            Press(c, url, null, (list, id), ("__EVENTTARGET", Prefix(url) + list));

        /// <summary>Posts the page's text boxes as a browser does, with the given fields and the button if any.</summary>
        private static Task<string> Press(WebFormsClient c, string url, string button, params (string Id, string Value)[] fields)
        {
            // Each text input in the current HTML is posted back with its decoded value, so
            // earlier entries and values filled by the page carry over. ToDictionary throws if two
            // inputs share a name.
            var form = Regex.Matches(c.Html, "<input[^>]*type=\"text\"[^>]*>").Cast<Match>().Select(m => m.Value).ToDictionary(
                i => Regex.Match(i, "name=\"([^\"]+)\"").Groups[1].Value, i => WebUtility.HtmlDecode(Regex.Match(i, "value=\"([^\"]*)\"").Groups[1].Value));
            // Fields starting with "__" are posted under their own names; every other field gets
            // the page's control prefix.
            foreach (var f in fields) form[f.Id.StartsWith("__") ? f.Id : Prefix(url) + f.Id] = f.Value;
            // A pressed button is posted under its name. Any value works, so "x" is used.
            if (button != null) form[Prefix(url) + button] = "x";
            return c.PostBack(url, form.Select(f => (f.Key, f.Value)).ToArray());
        }

        /// <summary>
        /// Lazy match with Singleline, so the match runs across lines from the list's id to its own
        /// closing select tag and no further.
        /// </summary>
        private static string Options(string html, string list) => Regex.Match(html, list + "\"(.*?)</select>", RegexOptions.Singleline).Value;

        /// <summary>
        /// Each tag or whitespace run becomes one space, then entities are decoded.
        /// </summary>
        private static string Text(string html) => WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]+>|\\s+", " "));
    }
}
