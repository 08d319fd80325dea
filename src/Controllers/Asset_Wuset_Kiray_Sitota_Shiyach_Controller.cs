using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Asset transactions (table AssetTransaction): Transaction_Type 1 lend (ውሰት), 2 gift (ስጦታ), 3 rent-out (ኪራይ), 4 sale (ሽያጭ)
    /// of an item or a house (Quse_Type 1) to a customer; Boss_Confirmation 1 when the boss has confirmed it.</summary>
    public class Asset_Wuset_Kiray_Sitota_Shiyach_Controller : AssetRecordController
    {
        private const string Columns = "Transaction_Type, Quse_Type, Quse_Name, Quse_Code, Quantity, Start_Date, Returning_Date, Full_Name, " +
            "Gender, Country, Region, Zone, Woreda, Kebele, House_Number, Phone_Data, Requested_Date, Description, Recievier_Storekeeper_Name";

        public Asset_Wuset_Kiray_Sitota_Shiyach_Controller() : base("AssetTransaction", new[] { "Start_Date", "Returning_Date", "Requested_Date" },
            Columns.Split(new[] { ", " }, System.StringSplitOptions.None)) { }

        /// <summary>All transactions: [0] id, [1] "customer: item (code)".</summary>
        public DataTable LoadTransactionInformation() { return Transactions("1 = 1"); }

        /// <summary>[1] transaction type, [2] item type, [3] item name, [4] code, [5] quantity, [6] start date, [7] returning date,
        /// [8] customer's full name, [9] gender, [10] country, [11] region, [12] zone, [13] woreda, [14] kebele, [15] house number,
        /// [16] phone, [17] requested date, [18] description, [19] store keeper, [20] boss confirmation ("1" confirmed), [21] boss comment,
        /// [22] boss date, [23] boss, [24] finance confirmation, [25] finance date, [26] finance comment, [27] returned quantity,
        /// [28] returned date, [29] "1" once returned.</summary>
        public DataTable LoadTransactionInformation(int transactionId) { return Transaction(transactionId, Columns); }

        /// <summary>The permission letter: [0] customer, [1] transaction type, [2] item type name, [3] code, [4] item name, [5] quantity,
        /// [6] start date, [7] returning date, [8] store keeper's name, [9] confirming boss's name.</summary>
        public DataTable LoadTransactionInformationForPermissionLetter(int transactionId)
        {
            return Letter(transactionId, Name("s") + ", " + Name("b"));
        }

        public bool SaveTransactionData(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateTransactionData(Dictionary<string, string> data) { return Change(data); }

        /// <summary>Transactions waiting for the boss: [0] id, [1] "customer: item (code)".</summary>
        public DataTable LoadBossUnconfirmedTransactions() { return Transactions("Boss_Confirmation IS NULL"); }

        /// <summary>The boss approves ('1') or refuses a transaction not decided yet (keys Id, Confirmation_Type, Boss_Comment,
        /// Confirmation_Date, UserID); approving one of an item (not a house) lowers the item's stock (found by its code, as the
        /// return finds it) by the transaction's quantity, in the same transaction. True = decided now.</summary>
        public bool SendBossConfirmationData(Dictionary<string, string> data)
        {
            return Decision("Boss", "1 = 1", data, data["Confirmation_Type"] == "1" ? "UPDATE Quse SET Quantity = Quantity - (SELECT Quantity FROM " +
                "AssetTransaction WHERE Id = @Id) WHERE Id = (SELECT q.Id FROM Quse q JOIN AssetTransaction t ON q.Quse_Unique_Number = t.Quse_Code " +
                "WHERE t.Id = @Id AND t.Quse_Type <> 1 ORDER BY q.Id LIMIT 1)" : null);
        }

        /// <summary>Approved rents and sales (the kinds finance takes a payment for) finance has not confirmed: [0] id, [1] "customer: item (code)".</summary>
        public DataTable LoadFinanceUnconfirmedTransactions() { return Transactions("Boss_Confirmation = 1 AND Finance_Confirmation IS NULL AND Transaction_Type IN (3, 4)"); }

        /// <summary>Finance confirms ('1') the payment of an approved transaction (keys Id, Confirmation_Type, Finance_Comment,
        /// Confirmation_Date, UserID). True = confirmed now.</summary>
        public bool SendFinanceConfirmationData(Dictionary<string, string> data) { return Decision("Finance", "Boss_Confirmation = 1", data); }

        /// <summary>Approved loans and rents not returned yet: [0] id, [1] "customer: item (code)".</summary>
        public DataTable LoadBorrowedAndRentedListTransactions() { return Transactions(Outstanding); }

        /// <summary>Those whose returning date has passed: [0] id, [1] "customer: item (code)".</summary>
        public DataTable LoadDeadLinePassedBorrowedAndRentedAssetList() { return Transactions(Outstanding + " AND Returning_Date < date('now')"); }

        /// <summary>As LoadTransactionInformation(int), with [2] the item type's name.</summary>
        public DataTable LoadTransactionInformationForReturn(int transactionId)
        {
            return Transaction(transactionId, Columns.Replace("Quse_Type, ", "(SELECT Quse_Type_Name FROM QuseTypeName WHERE Id = Quse_Type), "));
        }

        /// <summary>Records the return of data["Id"]: Quantity returned, Remainig_Quanity, Comment, Returning_Date (Ethiopian text)
        /// and the receiving store keeper's id SkReturner_Name. True = recorded now.</summary>
        public bool SaveRetuns(Dictionary<string, string> data)
        {
            return UpdateWhere("Returned_Date IS NULL", data["Id"], "Returned_Quantity", data["Quantity"], "Remaining_Quantity", data["Remainig_Quanity"],
                "Returning_Comment", data["Comment"], "Returned_Date", AgelgayInformationController.Gregorian(data["Returning_Date"]), "Returner_UserID", data["SkReturner_Name"]);
        }

        /// <summary>Records the return of the rented house of transaction transactionId (its code assetCode). True = recorded now.</summary>
        public bool SaveHouseRetuns(int transactionId, string returningDate, string assetCode, string comment, int userId)
        {
            return UpdateWhere("Returned_Date IS NULL AND Quse_Code = @Quse_Code", transactionId, "Quse_Code", assetCode, "Returning_Comment", comment,
                "Returned_Date", AgelgayInformationController.Gregorian(returningDate), "Returner_UserID", userId);
        }

        /// <summary>The return letter: [0] customer, [1] transaction type, [2] item type name, [3] code, [4] item name, [5] quantity taken,
        /// [6] start date, [7] returning date, [8] receiving store keeper's name, [9] quantity returned, [10] returned date.</summary>
        public DataTable LoadTransactionInformationForReturningInformationLetter(int transactionId)
        {
            return Letter(transactionId, Name("r") + ", t.Returned_Quantity, t.Returned_Date");
        }

        private const string Outstanding = "Transaction_Type IN (1, 3) AND Boss_Confirmation = 1 AND Returned_Date IS NULL";

        private DataTable Transactions(string condition)
        {
            return Db.GetDataTable("SELECT Id, Full_Name || ': ' || IFNULL(Quse_Name, '') || ' (' || IFNULL(Quse_Code, '') || ')' FROM AssetTransaction WHERE " +
                condition + " ORDER BY Id");
        }

        private DataTable Transaction(int transactionId, string columns)
        {
            return Db.GetDataTable("SELECT Id, " + columns + ", Boss_Confirmation, Boss_Comment, Boss_Confirmation_Date, Boss_UserID, Finance_Confirmation, " +
                "Finance_Confirmation_Date, Finance_Comment, Returned_Quantity, Returned_Date, CASE WHEN Returned_Date IS NULL THEN 0 ELSE 1 END " +
                "FROM AssetTransaction WHERE Id = @Id", SqliteDatabase.Parameters("@Id", transactionId));
        }

        private DataTable Letter(int transactionId, string columns)
        {
            return Db.GetDataTable("SELECT t.Full_Name, t.Transaction_Type, q.Quse_Type_Name, t.Quse_Code, t.Quse_Name, t.Quantity, t.Start_Date, " +
                "t.Returning_Date, " + columns + " FROM AssetTransaction t LEFT JOIN QuseTypeName q ON q.Id = t.Quse_Type " +
                "LEFT JOIN Agelgay s ON s.Id = t.Recievier_Storekeeper_Name LEFT JOIN Agelgay b ON b.Id = t.Boss_UserID " +
                "LEFT JOIN Agelgay r ON r.Id = t.Returner_UserID WHERE t.Id = @Id", SqliteDatabase.Parameters("@Id", transactionId));
        }
    }
}
