using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>House types (table HouseType).</summary>
    public class HouseTypeController : LookupController
    {
        public HouseTypeController() : base("HouseType", "House_Type_Name", "House_Type_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadHouseTypeData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadHouseTypeData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveHouseTypeData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateHouseTypeData(Dictionary<string, string> data) { return Update(data); }
    }
}
