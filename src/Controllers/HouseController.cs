using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Houses (table House): House_Type 1 office, 2 residence, 4 for rent (as Reports/AssetListReport reads it); the unique name is the house's code.</summary>
    public class HouseController : AssetRecordController
    {
        public HouseController() : base("House", new[] { "Registration_Date" }, "House_Type", "House_Unique_Name", "House_Area", "House_Status",
            "Location", "Description", "Store_Keeper_Name", "Registration_Date") { }

        /// <summary>All houses: [0] id, [1] unique name, [2] house type.</summary>
        public DataTable LoadHousData()
        {
            return Db.GetDataTable("SELECT Id, House_Unique_Name, House_Type FROM House ORDER BY Id");
        }

        /// <summary>[1] type, [2] unique name, [3] area, [4] status, [5] location, [6] description, [7] store keeper's name,
        /// [8] registration date.</summary>
        public DataTable LoadHouseData(int houseId)
        {
            return Db.GetDataTable("SELECT h.Id, h.House_Type, h.House_Unique_Name, h.House_Area, h.House_Status, h.Location, h.Description, " +
                Name("a") + ", h.Registration_Date " +
                "FROM House h LEFT JOIN Agelgay a ON a.Id = h.Store_Keeper_Name WHERE h.Id = @Id", SqliteDatabase.Parameters("@Id", houseId));
        }

        /// <summary>True when a house other than houseId of this type already has this unique name.</summary>
        public bool IsHouseCodeExistForUpdate(int houseId, int houseType, string uniqueNumber)
        {
            return (long)Db.ExecuteScalar("SELECT COUNT(*) FROM House WHERE House_Type = @Type AND House_Unique_Name = @Name AND Id <> @Id",
                SqliteDatabase.Parameters("@Type", houseType, "@Name", uniqueNumber, "@Id", houseId)) > 0;
        }

        public bool SaveHouseData(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateHouseData(Dictionary<string, string> data) { return Change(data); }

        /// <summary>Houses for rent (type 4): [0] id, [1] "name|code" (both the unique name).</summary>
        public DataTable LoadRentHouseInformationToImprove()
        {
            return Db.GetDataTable("SELECT Id, House_Unique_Name || '|' || House_Unique_Name FROM House WHERE House_Type = 4 ORDER BY Id");
        }

        /// <summary>Houses for rent with no rent-out (transaction type 3) still open: [0] id, [1] "name|code".</summary>
        public DataTable LoadUnRentedHouseInformation()
        {
            return Db.GetDataTable("SELECT Id, House_Unique_Name || '|' || House_Unique_Name FROM House h WHERE House_Type = 4 AND NOT EXISTS " +
                "(SELECT 1 FROM AssetTransaction t WHERE t.Transaction_Type = 3 AND t.Quse_Type = 1 AND t.Quse_Code = h.House_Unique_Name " +
                "AND IFNULL(t.Boss_Confirmation, 1) = 1 AND t.Returned_Date IS NULL) ORDER BY Id");
        }
    }
}
