/*
 * Keeps the Maereg ranks and titles through LookupController, which builds the insert, update and
 * name check from the table and columns given to the base constructor; the two loaders query the
 * table themselves.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Ranks and titles (table Maereg); Maereg_Type "0" is spiritual, any other secular.</summary>
    public class MaeregController : LookupController
    {
        /// <summary>
        /// Maereg_Name comes first, so it is the name IsNameUnused checks; Insert and Update read
        /// all three columns as dictionary keys.
        /// </summary>
        public MaeregController() : base("Maereg", "Maereg_Name", "Maereg_Type", "Maereg_Description") { }

        /// <summary>[0] id, [1] type, [2] name.</summary>
        public DataTable LoadMaeregData()
        {
            // Type comes before name here, unlike List().
            return Db.GetDataTable("SELECT Id, Maereg_Type, Maereg_Name FROM Maereg ORDER BY Id");
        }

        /// <summary>[1] type, [2] name, [3] description.</summary>
        public DataTable LoadMaeregData(int id)
        {
            return Db.GetDataTable("SELECT Id, Maereg_Type, Maereg_Name, Maereg_Description FROM Maereg WHERE Id = @Id",
                Global.DatabaseController.DataAccessLayer.SqliteDatabase.Parameters("@Id", id));
        }

        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveMaeregData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateMaeregData(Dictionary<string, string> data) { return Update(data); }
    }
}
