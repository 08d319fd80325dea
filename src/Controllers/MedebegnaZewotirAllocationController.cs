using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.AllocationControllers
{
    /// <summary>Duty-service allocations (table MedebegnaAllocation) with their ticked services (MedebegnaAllocationMedib).</summary>
    public class MedebegnaZewotirAllocationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();
        private Action<Func<string, IDictionary<string, object>, object>> _removals;

        /// <summary>All allocations: [0] id, [1] staff name, [2] the allocation's services.</summary>
        public DataTable LoadMedebegnaAgelgayInformation()
        {
            return _db.GetDataTable("SELECT m.Id, " + SpecialRepresentationsController.Name("a") + ", " +
                "IFNULL((SELECT GROUP_CONCAT(d.Agelglot_Medib_Name, ', ') FROM MedebegnaAllocationMedib s JOIN AgelglotMedib d ON d.Id = s.Agelglot_Medib_Id " +
                "WHERE s.Allocation_Id = m.Id), '') FROM MedebegnaAllocation m JOIN Agelgay a ON a.Id = m.Agelgay_Id ORDER BY m.Id");
        }

        /// <summary>One allocation: [0] id, [1] duty type, [2] staff id, [3] start date, [4] end date, [5] duty point, [6] note.</summary>
        public DataTable LoaMedebegnaAgelgayInformation(int allocationId)
        {
            return _db.GetDataTable("SELECT Id, Medeb_Ayinet, Agelgay_Id, Start_Date, End_Date, Agelglot_Dirsha, Description FROM MedebegnaAllocation WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", allocationId));
        }

        /// <summary>The allocation's services: [0] link id, [1] service (AgelglotMedib) id.</summary>
        public DataTable LoadMidebData(int allocationId)
        {
            return _db.GetDataTable("SELECT Id, Agelglot_Medib_Id FROM MedebegnaAllocationMedib WHERE Allocation_Id = @Id ORDER BY Id",
                SqliteDatabase.Parameters("@Id", allocationId));
        }

        /// <summary>Adds an allocation (keys Medeb_Ayinet when given, Agelgay_Name, Stare_Date, End_Date, Agelglot_Dirsha, Description)
        /// with the services (Name_Id). True = saved.</summary>
        public bool SaveMedebegnaAgelgayData(Dictionary<string, string> data, DataTable services)
        {
            return WriteWithRows(_db, "MedebegnaAllocation", null, Values(data), "MedebegnaAllocationMedib", "Allocation_Id", "Agelglot_Medib_Id", services);
        }

        /// <summary>Changes the allocation data["Id"] and adds the services (the old ones, which the page asks to remove first, go in the same write). True = updated.</summary>
        public bool UpdateMedebegnaAgelgayData(Dictionary<string, string> data, DataTable services)
        {
            return WriteWithRows(_db, "MedebegnaAllocation", data["Id"], Values(data), "MedebegnaAllocationMedib", "Allocation_Id", "Agelglot_Medib_Id", services, _removals);
        }

        /// <summary>Deletes the allocation's service rows with the next write through this controller, so a failed write keeps them.</summary>
        public void RemoveFromAllocations(int allocationId)
        {
            _removals += run => run("DELETE FROM MedebegnaAllocationMedib WHERE Allocation_Id = @Id", SqliteDatabase.Parameters("@Id", allocationId));
        }

        private static Dictionary<string, object> Values(Dictionary<string, string> data)
        {
            string type;
            data.TryGetValue("Medeb_Ayinet", out type);
            return SqliteDatabase.Parameters("@Medeb_Ayinet", type, "@Agelgay_Id", data["Agelgay_Name"],
                "@Start_Date", AgelgayInformationController.Gregorian(data["Stare_Date"]), "@End_Date", AgelgayInformationController.Gregorian(data["End_Date"]),
                "@Agelglot_Dirsha", data["Agelglot_Dirsha"], "@Description", data["Description"]);
        }

        /// <summary>
        /// One transaction: the row of table (added when id is null or "", else row id, which must exist) with the "@Column"
        /// values, then first(run) if given, then one row of childTable per row of children (Name_Id into childColumn, the row's id
        /// into parentColumn).
        /// </summary>
        internal static bool WriteWithRows(SqliteDatabase db, string table, string id, Dictionary<string, object> values,
            string childTable, string parentColumn, string childColumn, DataTable children, Action<Func<string, IDictionary<string, object>, object>> first = null)
        {
            var columns = values.Keys.Select(k => k.Substring(1)).ToList();
            return db.InTransaction(run =>
            {
                if (string.IsNullOrEmpty(id))
                    id = run(SqliteDatabase.InsertSql(table, columns) + "; SELECT last_insert_rowid()", values).ToString();
                else
                {
                    values["@Id"] = id;
                    if (Convert.ToInt64(run(SqliteDatabase.UpdateSql(table, columns) + "; SELECT changes()", values)) == 0) return false;
                }
                if (first != null) first(run);
                foreach (DataRow child in children.Select())
                    run("INSERT INTO " + childTable + " (" + parentColumn + ", " + childColumn + ") VALUES (@Parent, @Child)",
                        SqliteDatabase.Parameters("@Parent", id, "@Child", child["Name_Id"].ToString()));
                return true;
            });
        }
    }
}
