using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Woredas of a zone (table Woreda).</summary>
    public class WoredaController : LookupController
    {
        public WoredaController() : base("Woreda", "Woreda_Name", "Woreda_Region", "Woreda_Zone", "Woreda_Town", "Woreda_Location", "Woreda_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable loadWoredaData() { return List(); }

        /// <summary>[1] name, [2] region id, [3] zone id, [4] town, [5] location, [6] description.</summary>
        public DataTable loadWoredaDdata(int id) { return Row(id); }

        /// <summary>The woredas of one zone: [0] id, [1] name (none for the placeholder zone -1).</summary>
        public DataTable loadWoredaZoneData(int zoneId)
        {
            return Db.GetDataTable("SELECT Id, Woreda_Name FROM Woreda WHERE Woreda_Zone = @Zone ORDER BY Id",
                SqliteDatabase.Parameters("@Zone", zoneId));
        }

        /// <summary>As the Woreda page reads it: true when the zone already has a woreda of this name.</summary>
        public bool IsGivenDataUnique(string name, string zone)
        {
            return (long)Db.ExecuteScalar("SELECT COUNT(*) FROM Woreda WHERE Woreda_Name = @Name AND Woreda_Zone = @Zone",
                SqliteDatabase.Parameters("@Name", name, "@Zone", zone)) > 0;
        }

        public bool SaveWoredaData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateWorerdaData(Dictionary<string, string> data) { return Update(data); }
    }
}
