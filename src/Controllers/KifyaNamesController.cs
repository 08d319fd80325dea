using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.LookUpControllers
{
    /// <summary>Payment reason names (table KifyaNames).</summary>
    public class KifyaNamesController : LookupController
    {
        public KifyaNamesController() : base("KifyaNames", "Kifya_Type__Name", "Name_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadKifyaNames() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadKifyaNamesInformation(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveKifyaNamesData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateKifyaNameData(Dictionary<string, string> data) { return Update(data); }
    }
}
