/*
 * Reads and writes the service posts of table AgelglotMedib by passing each call unchanged to the
 * members inherited from LookupController, which the constructor sets up with the table and its
 * name and description columns.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.LookUpControllers
{
    /// <summary>Service posts (table AgelglotMedib).</summary>
    public class AgelelglotMedibController : LookupController
    {
        public AgelelglotMedibController() : base("AgelglotMedib", "Agelglot_Medib_Name", "Agelglot_Medib_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadAgelglotMedibData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadAgelglotMedibData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        /// <summary>
        /// Returns the result of the inherited Insert for the dictionary as given.
        /// </summary>
        public bool SaveAgelgilotMedibData(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>
        /// Returns the result of the inherited Update for the dictionary as given.
        /// </summary>
        public bool UpdateAgelgilotMedibData(Dictionary<string, string> data) { return Update(data); }
    }
}
