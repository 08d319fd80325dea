using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.AllocationControllers
{
    /// <summary>Residences and offices given to staff (table HouseAllocation).</summary>
    public class OfficeHomeAllocationsControllers
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private static readonly string[] Columns = { "Medib_Ayinet", "Agelgay_Id", "House_Code", "Description" };

        /// <summary>All allocations: [0] id, [1] house or office code, [2] staff id.</summary>
        public DataTable LoadAllocatedouseInformation()
        {
            return _db.GetDataTable("SELECT Id, House_Code, Agelgay_Id FROM HouseAllocation ORDER BY Id");
        }

        /// <summary>One allocation: [0] id, [1] type (1 residence, 2 office), [2] staff id, [3] house code, [4] description.</summary>
        public DataTable LoadAllocatedouseInformation(int allocationId)
        {
            return _db.GetDataTable("SELECT Id, Medib_Ayinet, Agelgay_Id, House_Code, Description FROM HouseAllocation WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", allocationId));
        }

        /// <summary>Adds an allocation (keys Medib_Ayinet, Agelgay_Sim, House_Code, Description). True = saved.</summary>
        public bool SaveAlloacatedHouseData(Dictionary<string, string> data)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql("HouseAllocation", Columns), Values(data));
        }

        /// <summary>Changes the allocation data["Id"], with the same keys as SaveAlloacatedHouseData. True = updated.</summary>
        public bool UpdateAlloacatedHouseData(Dictionary<string, string> data)
        {
            var values = Values(data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("HouseAllocation", new[] { "Medib_Ayinet", "Agelgay_Id", "Description" }), values);
        }

        private static Dictionary<string, object> Values(Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters("@Medib_Ayinet", data["Medib_Ayinet"], "@Agelgay_Id", data["Agelgay_Sim"],
                "@House_Code", data["House_Code"], "@Description", data["Description"]);
        }
    }
}
