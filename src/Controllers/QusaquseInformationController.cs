using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Items (ቁሳቁስ, table Quse): a type, a number unique within the type, and the quantity in stock.</summary>
    public class QusaquseInformationController : AssetRecordController
    {
        public QusaquseInformationController() : base("Quse", new[] { "Reciept_Date", "Fabrication_Date" }, "Quse_Type", "Quse_Source", "Name",
            "Quse_Unique_Number", "Quantity", "Quality", "Reciept_Date", "Fabrication_Date", "Fabrication_Company", "Description", "Store_Keeper") { }

        /// <summary>All items: [0] id, [1] "name (number)".</summary>
        public DataTable LoadQuseInformation()
        {
            return Db.GetDataTable("SELECT Id, Name || ' (' || IFNULL(Quse_Unique_Number, '') || ')' FROM Quse ORDER BY Id");
        }

        /// <summary>[1] type, [2] source, [3] name, [4] number, [5] quantity, [6] quality, [7] receipt date, [8] fabrication date,
        /// [9] fabrication company, [10] description, [11] store keeper.</summary>
        public DataTable LoadQuseInformationForUpdate(int quseId) { return Row(quseId); }

        /// <summary>True when an item of this type already has this number.</summary>
        public bool IsQuseCodeExist(int quseType, string uniqueNumber) { return IsQuseCodeExistnForUpdate(0, quseType, uniqueNumber); }

        /// <summary>True when an item other than quseId of this type already has this number.</summary>
        public bool IsQuseCodeExistnForUpdate(int quseId, int quseType, string uniqueNumber)
        {
            return (long)Db.ExecuteScalar("SELECT COUNT(*) FROM Quse WHERE Quse_Type = @Type AND IFNULL(Quse_Unique_Number, '') = @Number AND Id <> @Id",
                SqliteDatabase.Parameters("@Type", quseType, "@Number", uniqueNumber ?? "", "@Id", quseId)) > 0;
        }

        public bool SaveQuseData(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateQuseData(Dictionary<string, string> data) { return Change(data); }

        /// <summary>The items of a type: [0] id, [1] "name|number".</summary>
        public DataTable LoadAssetNameAndCodWithType(int quseType)
        {
            return Db.GetDataTable("SELECT Id, Name || '|' || IFNULL(Quse_Unique_Number, '') FROM Quse WHERE Quse_Type = @Type ORDER BY Id",
                SqliteDatabase.Parameters("@Type", quseType));
        }

        /// <summary>As LoadAssetNameAndCodWithType: [0] id, [1] "name|number".</summary>
        public DataTable LoadQuseNamesWithGiventQuseType(int quseType) { return LoadAssetNameAndCodWithType(quseType); }

        /// <summary>[0] id and [1] quantity in stock of the item with this number; 0 and 0 when there is none.</summary>
        public int[] GetQuseIDAndAvailaileblaAmountForGivenCode(string code)
        {
            DataTable item = Db.GetDataTable("SELECT Id, Quantity FROM Quse WHERE Quse_Unique_Number = @Code ORDER BY Id LIMIT 1",
                SqliteDatabase.Parameters("@Code", code));
            return item.Rows.Count == 0 ? new[] { 0, 0 } : new[] { System.Convert.ToInt32(item.Rows[0][0]), System.Convert.ToInt32(item.Rows[0][1]) };
        }

        /// <summary>Sets the quantity in stock of item quseId.</summary>
        public bool SetQuseQuantity(int quseId, int quantity)
        {
            return Db.TryExecute("UPDATE Quse SET Quantity = @Quantity WHERE Id = @Id", SqliteDatabase.Parameters("@Quantity", quantity, "@Id", quseId));
        }

        /// <summary>Adds the returned quantity to the stock of item quseId. True = changed.</summary>
        public bool SetReturnedQuseQuantity(int quseId, int returnedQuantity)
        {
            return Db.TryExecute("UPDATE Quse SET Quantity = Quantity + @Quantity WHERE Id = @Id", SqliteDatabase.Parameters("@Quantity", returnedQuantity, "@Id", quseId));
        }
    }
}
