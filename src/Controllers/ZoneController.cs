using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationCOntroller
{
    /// <summary>Zones of a region (table Zone).</summary>
    public class ZoneController : LookupController
    {
        public ZoneController() : base("Zone", "Zone_Name", "Zone_Code", "Zone_City", "Zone_Region", "Zone_Location", "Zone_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable loadZoneDdata() { return List(); }

        /// <summary>[1] name, [2] code, [3] city, [4] region id, [5] location, [6] description.</summary>
        public DataTable loadZoneDdata(int id) { return Row(id); }

        /// <summary>The zones of one region: [0] id, [1] name.</summary>
        public DataTable loadZoneRegionData(int regionId)
        {
            return Db.GetDataTable("SELECT Id, Zone_Name FROM Zone WHERE Zone_Region = @Region ORDER BY Id",
                SqliteDatabase.Parameters("@Region", regionId));
        }

        /// <summary>As the Zone page reads it: true when the region already has a zone of this name or code.</summary>
        public bool IsGivenDataUnique(string name, string code, int regionId)
        {
            return (long)Db.ExecuteScalar("SELECT COUNT(*) FROM Zone WHERE Zone_Region = @Region AND (Zone_Name = @Name OR Zone_Code = @Code)",
                SqliteDatabase.Parameters("@Region", regionId, "@Name", name, "@Code", code)) > 0;
        }

        public bool SaveZone(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateZoneData(Dictionary<string, string> data) { return Update(data); }
    }
}
