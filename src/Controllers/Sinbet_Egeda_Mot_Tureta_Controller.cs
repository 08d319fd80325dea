using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Dismissal, suspension, death and retirement of staff (table Sinbet_Egeda_Mot_Tureta; Type 3 suspension,
    /// 4 dismissal, 5 retirement, 6 death). Dates come as Ethiopian text and are stored as Gregorian dates. A suspension is in
    /// force once HR has carried it out (HR_Confirmation '1') until it is lifted (Returned '1').</summary>
    public class Sinbet_Egeda_Mot_Tureta_Controller
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>Column and dictionary key, in the order LoadSibetMotEgedaTuretaInformation(int) returns them from [1].</summary>
        private static readonly string[][] Fields =
        {
            new[] { "Agelgay_Id", "Aglegay_Id" }, new[] { "Type", "Type" }, new[] { "Reason", "Reason" }, new[] { "Start_Date", "Start_Date" },
            new[] { "End_Date", "End_Date" }, new[] { "Note", "Note" }, new[] { "Record_Date", "Date" },
        };

        private const string Name = "(SELECT " + AgelgayInformationController.FullName + " FROM Agelgay WHERE Id = s.{0})";
        private const string InForce = "s.Type = '3' AND s.HR_Confirmation = '1'";

        /// <summary>All cases: [0] id, [1] staff id.</summary>
        public DataTable LoadSibetMotEgedaTuretaInformation()
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id FROM Sinbet_Egeda_Mot_Tureta ORDER BY Id");
        }

        /// <summary>One case: [0] id, [1] staff id, [2] type, [3] reason, [4] start date, [5] end date, [6] note, [7] record date.</summary>
        public DataTable LoadSibetMotEgedaTuretaInformation(int caseId)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", Fields.Select(f => f[0])) + " FROM Sinbet_Egeda_Mot_Tureta WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", caseId));
        }

        /// <summary>Adds a case. True = saved.</summary>
        public bool SaveData(Dictionary<string, string> data)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql("Sinbet_Egeda_Mot_Tureta", Fields.Select(f => f[0])), AgelgayInformationController.Values(Fields, data));
        }

        /// <summary>Changes case data["Id"]. True = updated.</summary>
        public bool UpdateData(Dictionary<string, string> data)
        {
            var values = AgelgayInformationController.Values(Fields, data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("Sinbet_Egeda_Mot_Tureta", Fields.Select(f => f[0])), values);
        }

        /// <summary>The staff member's latest case: [0]-[7] as LoadSibetMotEgedaTuretaInformation(int), [8] boss approval ('1'),
        /// [9] carried out by HR ('1').</summary>
        public DataTable LoadBossUnConfirmedSibetMotEgedaTuretaInformationFromHome(int employeeId)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", Fields.Select(f => f[0])) + ", Boss_Confirmation, HR_Confirmation " +
                "FROM Sinbet_Egeda_Mot_Tureta WHERE Agelgay_Id = @Id ORDER BY Id DESC LIMIT 1", SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>The staff member's latest case, for its letter: [0] id, [1] staff name, [2] type, [3] reason, [4] start date,
        /// [5] end date, [6] HR name, [7] boss name.</summary>
        public DataTable GetEmployeeSMETForLetter(int employeeId)
        {
            return _db.GetDataTable("SELECT s.Id, " + string.Format(Name, "Agelgay_Id") + ", s.Type, s.Reason, s.Start_Date, s.End_Date, " +
                string.Format(Name, "HR_UserID") + ", " + string.Format(Name, "Boss_UserID") +
                " FROM Sinbet_Egeda_Mot_Tureta s WHERE s.Agelgay_Id = @Id ORDER BY s.Id DESC LIMIT 1", SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>Suspensions in force (not lifted): [0] case id, [1] staff name.</summary>
        public DataTable LoadSuspentionMemebersDeadLineOn()
        {
            return Suspensions("s.Returned IS NULL");
        }

        /// <summary>Suspensions in force whose end date has not passed: [0] case id, [1] staff name.</summary>
        public DataTable LoadOnSuspensionMembers()
        {
            return Suspensions("s.Returned IS NULL AND (s.End_Date IS NULL OR date(s.End_Date) >= date('now', 'localtime'))");
        }

        /// <summary>Suspensions that have ended (end date passed, or lifted): [0] case id, [1] staff name.</summary>
        public DataTable LoadSuspensionDeadlineMembers()
        {
            return Suspensions("(s.Returned = '1' OR date(s.End_Date) < date('now', 'localtime'))");
        }

        /// <summary>One suspension: [0] case id, [1] staff name, [2] the staff member's first phone, [3] start date, [4] end date,
        /// [5] staff id.</summary>
        public DataTable LoadSuspentionMemebersDeadLineOn(int smetId)
        {
            return _db.GetDataTable("SELECT s.Id, " + string.Format(Name, "Agelgay_Id") + ", (SELECT Phone FROM AgelgayPhone WHERE Agelgay_Id = s.Agelgay_Id " +
                "ORDER BY Id LIMIT 1), s.Start_Date, s.End_Date, s.Agelgay_Id FROM Sinbet_Egeda_Mot_Tureta s WHERE s.Id = @Id",
                SqliteDatabase.Parameters("@Id", smetId));
        }

        /// <summary>One suspension for the return letter: [0] case id, [1] staff name, [2] start date, [3] end date,
        /// [4] the staff member's sector, [5] reason, [6] boss name.</summary>
        public DataTable LoadSuspentionInformationForLetter(int smetID)
        {
            return _db.GetDataTable("SELECT s.Id, " + string.Format(Name, "Agelgay_Id") + ", s.Start_Date, s.End_Date, (SELECT z.Agelglot_Zerf_Name FROM " +
                "Agelgay a JOIN AgelglotZerf z ON z.Id = a.Agelgay_Yesira_Zerf WHERE a.Id = s.Agelgay_Id), s.Reason, " + string.Format(Name, "Boss_UserID") +
                " FROM Sinbet_Egeda_Mot_Tureta s WHERE s.Id = @Id", SqliteDatabase.Parameters("@Id", smetID));
        }

        private DataTable Suspensions(string where)
        {
            return _db.GetDataTable("SELECT s.Id, " + string.Format(Name, "Agelgay_Id") + " FROM Sinbet_Egeda_Mot_Tureta s WHERE " + InForce + " AND " +
                where + " ORDER BY s.Id");
        }
    }
}
