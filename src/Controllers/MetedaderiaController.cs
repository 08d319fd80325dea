/*
 * Keeps the Metedaderia livelihoods entirely through LookupController: each public method hands
 * its call to the base list, row, name check, insert or update built from the table and two
 * columns.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Livelihoods (table Metedaderia).</summary>
    public class MetedaderiaController : LookupController
    {
        /// <summary>
        /// Insert and Update read Metedaderia_Name and Metedaderia_Description from the page's
        /// dictionary; a missing key throws.
        /// </summary>
        public MetedaderiaController() : base("Metedaderia", "Metedaderia_Name", "Metedaderia_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadMetedaderiaData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadMetedaderiaData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveMetedaderiaData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateMetedaderiaData(Dictionary<string, string> data) { return Update(data); }
    }
}
