using System.Collections.Generic;
using System.Data;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Holdings (ይዞታ, table Yizota): land and plots with their address.</summary>
    public class YizotaInformationController : AssetRecordController
    {
        public YizotaInformationController() : base("Yizota", new[] { "Yizota_Owing_Date", "Registration_Date" }, "Yizota_Type", "Yizota_Areae",
            "Yizota_Country", "Yizota_Region", "Yizota_Zone", "Yizota_Woreda", "Yizota_Kebele", "Yizota_Owing_Date", "Yizota_Description",
            "Registration_Date", "Store_Keeper_Name") { }

        /// <summary>All holdings: [0] id, [1] "type (area)".</summary>
        public DataTable LoadYizotaInformation()
        {
            return Db.GetDataTable("SELECT Id, Yizota_Type || ' (' || IFNULL(Yizota_Areae, '') || ')' FROM Yizota ORDER BY Id");
        }

        /// <summary>[1] type, [2] area, [3] country, [4] region, [5] zone, [6] woreda, [7] kebele, [8] owning date, [9] description,
        /// [10] registration date, [11] store keeper.</summary>
        public DataTable LoadYizotaInformation(int yizotaId) { return Row(yizotaId); }

        public bool SaveYizotaData(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateYizotaData(Dictionary<string, string> data) { return Change(data); }
    }
}
