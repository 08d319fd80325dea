using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.Registration
{
    /// <summary>Regions (table Region).</summary>
    public class RegionController : LookupController
    {
        public RegionController() : base("Region", "Region_Name", "Region_Code", "Region_City", "Region_Location", "Region_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable loadRegonDdata() { return List(); }

        /// <summary>[1] name, [2] code, [3] city, [4] location, [5] description.</summary>
        public DataTable loadRegionData(int id) { return Row(id); }

        /// <summary>True when neither the name nor the code is used yet.</summary>
        public bool IsGivenRegionUnique(string name, string code)
        {
            return (long)Db.ExecuteScalar("SELECT COUNT(*) FROM Region WHERE Region_Name = @Name OR Region_Code = @Code",
                SqliteDatabase.Parameters("@Name", name, "@Code", code)) == 0;
        }

        public bool SaveRegion(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateRegionData(Dictionary<string, string> data) { return Update(data); }
    }
}
