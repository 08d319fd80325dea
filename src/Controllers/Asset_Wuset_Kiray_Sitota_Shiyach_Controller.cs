using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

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
        public DataTable LoadTransactionInformation()
        {
            return Db.GetDataTable("SELECT Id, Full_Name || ': ' || IFNULL(Quse_Name, '') || ' (' || IFNULL(Quse_Code, '') || ')' FROM AssetTransaction ORDER BY Id");
        }

        /// <summary>[1] transaction type, [2] item type, [3] item name, [4] code, [5] quantity, [6] start date, [7] returning date,
        /// [8] customer's full name, [9] gender, [10] country, [11] region, [12] zone, [13] woreda, [14] kebele, [15] house number,
        /// [16] phone, [17] requested date, [18] description, [19] store keeper, [20] boss confirmation ("1" confirmed).</summary>
        public DataTable LoadTransactionInformation(int transactionId)
        {
            return Db.GetDataTable("SELECT Id, " + Columns + ", Boss_Confirmation FROM AssetTransaction WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", transactionId));
        }

        /// <summary>The permission letter: [0] customer, [1] transaction type, [2] item type name, [3] code, [4] item name, [5] quantity,
        /// [6] start date, [7] returning date, [8] store keeper's name, [9] confirming boss's name.</summary>
        public DataTable LoadTransactionInformationForPermissionLetter(int transactionId)
        {
            return Db.GetDataTable("SELECT t.Full_Name, t.Transaction_Type, q.Quse_Type_Name, t.Quse_Code, t.Quse_Name, t.Quantity, t.Start_Date, " +
                "t.Returning_Date, " + Name("s") + ", " + Name("b") + " FROM AssetTransaction t LEFT JOIN QuseTypeName q ON q.Id = t.Quse_Type " +
                "LEFT JOIN Agelgay s ON s.Id = t.Recievier_Storekeeper_Name LEFT JOIN Agelgay b ON b.Id = t.Boss_UserID WHERE t.Id = @Id",
                SqliteDatabase.Parameters("@Id", transactionId));
        }

        public bool SaveTransactionData(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateTransactionData(Dictionary<string, string> data) { return Change(data); }
    }
}
