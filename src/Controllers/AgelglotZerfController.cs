using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Service sectors (table AgelglotZerf).</summary>
    public class AgelglotZerfController : LookupController
    {
        public AgelglotZerfController() : base("AgelglotZerf", "Agelglot_Zerf_Name", "Agelglot_Zerf_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadAgelglotZerfData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadAgelglotZerfData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveAgelgilotzerfData(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateAgelgilotZerfData(Dictionary<string, string> data) { return Update(data); }

        /// <summary>The id of the sector with this name (0 when there is none).</summary>
        public int GetIdByName(string name)
        {
            return Convert.ToInt32(Db.ExecuteScalar("SELECT Id FROM AgelglotZerf WHERE Agelglot_Zerf_Name = @Name", SqliteDatabase.Parameters("@Name", name)));
        }

        /// <summary>The name of sector id ("" when there is none).</summary>
        public string GetSiraZerfByValue(int id)
        {
            return Convert.ToString(Db.ExecuteScalar("SELECT Agelglot_Zerf_Name FROM AgelglotZerf WHERE Id = @Id", SqliteDatabase.Parameters("@Id", id)));
        }
    }
}
