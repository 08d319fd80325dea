using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Global.DatabaseController
{
    /// <summary>
    /// A lookup table: an Id and named columns that match the keys of the pages' dictionaries
    /// (the first column is the entry's name). The lookup controllers name their methods as their pages call them.
    /// The finance and asset records use it too: their DateColumns come as Ethiopian text ("መስከረም 1, 2017") and are stored as Gregorian dates.
    /// </summary>
    public abstract class LookupController
    {
        protected readonly SqliteDatabase Db = new SqliteDatabase();
        private readonly string _table;
        private readonly string[] _columns;
        protected string[] DateColumns = { };

        protected LookupController(string table, params string[] columns)
        {
            _table = table;
            _columns = columns;
        }

        /// <summary>[0] Id, [1] name.</summary>
        protected DataTable List()
        {
            return Db.GetDataTable("SELECT Id, " + _columns[0] + " FROM " + _table + " ORDER BY Id");
        }

        /// <summary>[0] Id, then the columns in order.</summary>
        protected DataTable Row(int id)
        {
            return Db.GetDataTable("SELECT Id, " + string.Join(", ", _columns) + " FROM " + _table + " WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>True when no entry has this name yet.</summary>
        protected bool IsNameUnused(string name)
        {
            return (long)Db.ExecuteScalar("SELECT COUNT(*) FROM " + _table + " WHERE " + _columns[0] + " = @Name",
                SqliteDatabase.Parameters("@Name", name)) == 0;
        }

        protected bool Insert(Dictionary<string, string> data)
        {
            return Db.TryExecute(SqliteDatabase.InsertSql(_table, _columns), Values(data));
        }

        /// <summary>Updates the entry whose Id is data["Id"].</summary>
        protected bool Update(Dictionary<string, string> data)
        {
            var values = Values(data);
            values["@Id"] = data["Id"];
            return Db.TryExecute(SqliteDatabase.UpdateSql(_table, _columns), values);
        }

        private Dictionary<string, object> Values(Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters(_columns.SelectMany(c => new object[] { "@" + c,
                DateColumns.Contains(c) ? AgelgayInformationController.Gregorian(data[c]) : data[c] }).ToArray());
        }

        /// <summary>Sets columns of row id only while the condition holds (e.g. "Boss_Confirmation IS NULL": a request is decided
        /// once); columnsAndValues are column/value pairs. True = the row changed.</summary>
        protected bool UpdateWhere(string condition, object id, params object[] columnsAndValues)
        {
            return Db.UpdateWhere(_table, condition, id, columnsAndValues);
        }

        /// <summary>A decision of the stage ("Boss", "Finance") from a confirmation page's keys Id, Confirmation_Type ('1' yes),
        /// {stage}_Comment, Confirmation_Date (Ethiopian text) and UserID, on a row the stage has not decided yet and that meets the
        /// condition; then (SQL over @Id, or null) runs in the same transaction once it is decided. True = decided now.</summary>
        protected bool Decision(string stage, string condition, Dictionary<string, string> data, string then = null)
        {
            string date;
            data.TryGetValue("Confirmation_Date", out date);
            return data.ContainsKey("Id") && Db.UpdateWhereThen(_table, stage + "_Confirmation IS NULL AND " + condition, then, data["Id"], stage + "_Confirmation",
                data["Confirmation_Type"], stage + "_Comment", data[stage + "_Comment"], stage + "_Confirmation_Date", AgelgayInformationController.Gregorian(date),
                stage + "_UserID", data["UserID"]);
        }
    }
}
