using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.LookUpControllers
{
    /// <summary>Service appointment titles (table AgelglotShumet).</summary>
    public class AgelglotShumetController : LookupController
    {
        public AgelglotShumetController() : base("AgelglotShumet", "Agelglot_Shumet_Name", "Agelglot_shumet_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadAgelglotShumetData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadAgelglotShumetData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveAgelgilotShumetData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateAgelgilotShumetData(Dictionary<string, string> data) { return Update(data); }
    }
}
