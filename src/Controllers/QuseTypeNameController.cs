using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Common asset names (table QuseTypeName).</summary>
    public class QuseTypeNameController : LookupController
    {
        public QuseTypeNameController() : base("QuseTypeName", "Quse_Type_Name", "Quse_Type_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadQuseTypeNameData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadQuseTypeNameData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveQuseTypeNameData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateQuseTypeNameData(Dictionary<string, string> data) { return Update(data); }
    }
}
