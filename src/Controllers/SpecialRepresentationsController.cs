using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.AllocationControllers;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Representations (ውክልና, table Wukilna): a staff member (Tewokay_Id) stands in for the named person.</summary>
    public class SpecialRepresentationsController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>
        /// The staff member's latest representation HR carried out, for the letter: [1] the staff member's name, [2] the represented
        /// person's name, [3] service sector, [4] reason, [5] start date, [6] end date, [7] HR's name, [8] the boss's name.
        /// </summary>
        public DataTable GetEmployeeWukilnaInformationForLetter(int employeeId)
        {
            return _db.GetDataTable(
                "SELECT w.Id, " + Name("t") + ", TRIM(IFNULL(w.First_Name, '') || ' ' || IFNULL(w.Middle_Name, '') || ' ' || IFNULL(w.last_Name, '')), " +
                "z.Agelglot_Zerf_Name, w.Reason, w.Start_Date, w.End_Date, " + Name("h") + ", " + Name("b") + " FROM Wukilna w " +
                "JOIN Agelgay t ON t.Id = w.Tewokay_Id LEFT JOIN AgelglotZerf z ON z.Id = w.Agelglot_Zerf " +
                "LEFT JOIN Agelgay h ON h.Id = w.HR_UserID LEFT JOIN Agelgay b ON b.Id = w.Boss_UserID " +
                "WHERE w.Tewokay_Id = @Id AND w.HR_Confirmation = '1' ORDER BY w.Id DESC LIMIT 1", SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>The representation's own columns, each also its dictionary key.</summary>
        private static readonly string[] Fields = { "Tewokay_Id", "Reason", "Menfesawi_Mareg", "Alemaawi_Mareg", "First_Name", "Middle_Name",
            "last_Name", "Askuala_Dereje", "Agelglot_Zerf", "Start_Date", "End_Date", "Description" };

        /// <summary>All representations: [0] id, [1] the staff member's name and the represented person's.</summary>
        public DataTable LoadWukilinaInformation()
        {
            return _db.GetDataTable("SELECT w.Id, " + Name("t") + " || ' - ' || TRIM(IFNULL(w.First_Name, '') || ' ' || IFNULL(w.Middle_Name, '')) " +
                "FROM Wukilna w JOIN Agelgay t ON t.Id = w.Tewokay_Id ORDER BY w.Id");
        }

        /// <summary>One representation: [0] id, [1] staff name, [2] reason, [3] spiritual rank id, [4] secular rank id, [5]-[7] the
        /// represented person's names, [8] education level id, [9] work section name, [10] start, [11] end, [12] description,
        /// [13] boss decision ('1'), [14] boss comment, [15] boss date, [16] HR done ('1'), [17] HR date, [18] staff id.</summary>
        public DataTable LoadWukilinaInformation(int representationId)
        {
            return _db.GetDataTable("SELECT w.Id, " + Name("t") + ", w.Reason, w.Menfesawi_Mareg, w.Alemaawi_Mareg, w.First_Name, w.Middle_Name, w.last_Name, " +
                "w.Askuala_Dereje, z.Agelglot_Zerf_Name, w.Start_Date, w.End_Date, w.Description, w.Boss_Confirmation, w.Boss_Comment, w.Boss_Confirmation_Date, " +
                "w.HR_Confirmation, w.HR_Confirmation_Date, w.Tewokay_Id FROM Wukilna w JOIN Agelgay t ON t.Id = w.Tewokay_Id " +
                "LEFT JOIN AgelglotZerf z ON z.Id = w.Agelglot_Zerf WHERE w.Id = @Id", SqliteDatabase.Parameters("@Id", representationId));
        }

        /// <summary>Adds a representation (keys as Fields) with the trainings (Name_Id). True = saved.</summary>
        public bool SavaWukilinaData(Dictionary<string, string> data, DataTable trainings)
        {
            return MedebegnaZewotirAllocationController.WriteWithRows(_db, "Wukilna", null, Values(data), "WukilnaAbnetTemhrt", "Wukilna_Id", "Abnet_Temhrt_Dereja_Id", trainings);
        }

        /// <summary>Changes the representation data["Id"] and adds the trainings (the page removes the old ones first). True = updated.</summary>
        public bool UpdateWukilinaData(Dictionary<string, string> data, DataTable trainings)
        {
            return MedebegnaZewotirAllocationController.WriteWithRows(_db, "Wukilna", data["Id"], Values(data), "WukilnaAbnetTemhrt", "Wukilna_Id", "Abnet_Temhrt_Dereja_Id", trainings);
        }

        /// <summary>The representation's trainings: [0] link id, [1] training (AbnetTemhrtDereja) id.</summary>
        public DataTable LoadAbnetDataForWUkilina(int representationId)
        {
            return _db.GetDataTable("SELECT Id, Abnet_Temhrt_Dereja_Id FROM WukilnaAbnetTemhrt WHERE Wukilna_Id = @Id ORDER BY Id",
                SqliteDatabase.Parameters("@Id", representationId));
        }

        /// <summary>As LoadAbnetDataForWUkilina: [0] link id, [1] training id.</summary>
        public DataTable LoadAbnetData(int representationId)
        {
            return LoadAbnetDataForWUkilina(representationId);
        }

        /// <summary>Deletes the representation's training rows.</summary>
        public void RemoveAbnetTemhrtoch(int representationId)
        {
            _db.ExecuteNonQuery("DELETE FROM WukilnaAbnetTemhrt WHERE Wukilna_Id = @Id", SqliteDatabase.Parameters("@Id", representationId));
        }

        private static Dictionary<string, object> Values(Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters(Fields.SelectMany(f => new object[] { "@" + f,
                f.EndsWith("_Date") ? AgelgayInformationController.Gregorian(data[f]) : data[f] }).ToArray());
        }

        /// <summary>SQL for the full name of the staff member (Agelgay row) under the alias.</summary>
        internal static string Name(string alias)
        {
            return "TRIM(" + alias + ".Agelgay_First_Name || ' ' || IFNULL(" + alias + ".Agelgay_Middle_Name, '') || ' ' || IFNULL(" + alias + ".Agelgay_Last_Name, ''))";
        }

        /// <summary>Representations waiting for the boss: [0] id, [1] the staff member's name, [2] the represented person's.</summary>
        public DataTable LoadBossUnconfirmedWukilnaList()
        {
            return List("w.Boss_Confirmation IS NULL");
        }

        /// <summary>Representations the boss has decided and HR has not carried out or cancelled: [0] id, [1] the staff member's
        /// name, [2] the represented person's.</summary>
        public DataTable LoadBossConfirmedWukilnaList()
        {
            return List("w.Boss_Confirmation IS NOT NULL AND w.HR_Confirmation IS NULL");
        }

        /// <summary>Stores the boss's decision on representation data["Id"] (Confirmation_Type '1' approved), his comment and date
        /// (Ethiopian text), by data["UserID"]. False when it was already decided.</summary>
        public bool SendBossWukilnaConfirmationData(Dictionary<string, string> data)
        {
            string id;
            data.TryGetValue("Id", out id);
            return _db.UpdateWhere("Wukilna", "Boss_Confirmation IS NULL", id, "Boss_Confirmation", data["Confirmation_Type"], "Boss_Comment",
                data["Boss_Comment"], "Boss_Confirmation_Date", AgelgayInformationController.Gregorian(data["Confirmation_Date"]), "Boss_UserID", data["UserID"]);
        }

        /// <summary>HR carries out representation id of staff member agelgayId (HR_Confirmation '1') on the Ethiopian date, by userId.
        /// False when HR has already handled it.</summary>
        public bool AssureWukilnaProcess(string userId, int id, string hrConfirmationDate, int agelgayId)
        {
            return _db.UpdateWhere("Wukilna", "HR_Confirmation IS NULL", id, "HR_Confirmation", "1",
                "HR_Confirmation_Date", AgelgayInformationController.Gregorian(hrConfirmationDate), "HR_UserID", userId);
        }

        /// <summary>HR cancels representation id (HR_Confirmation '0') on the Ethiopian date. False when HR has already handled it.</summary>
        public bool CancelWukilnaRequest(int id, string hrConfirmationDate)
        {
            return _db.UpdateWhere("Wukilna", "HR_Confirmation IS NULL", id, "HR_Confirmation", "0",
                "HR_Confirmation_Date", AgelgayInformationController.Gregorian(hrConfirmationDate));
        }

        private DataTable List(string where)
        {
            return _db.GetDataTable("SELECT w.Id, " + Name("t") + ", TRIM(IFNULL(w.First_Name, '') || ' ' || IFNULL(w.Middle_Name, '') || ' ' || " +
                "IFNULL(w.last_Name, '')) FROM Wukilna w JOIN Agelgay t ON t.Id = w.Tewokay_Id WHERE " + where + " ORDER BY w.Id");
        }
    }
}
