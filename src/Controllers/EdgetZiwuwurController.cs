using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Promotions and transfers of staff (table EdgetZiwuwur); the date comes as Ethiopian text and is stored as a
    /// Gregorian date. The boss and HR confirmations fill the Boss_/HR_ columns.</summary>
    public class EdgetZiwuwurController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>Column and dictionary key, in the order LoadEdgetZiwuwurInformation(int) returns them from [1].</summary>
        private static readonly string[][] Fields =
        {
            new[] { "Agelgay_Id", "Aglegay_Id" }, new[] { "Change_Type", "Change_Type" }, new[] { "Current_Sira_Zerf", "Current_Sira_Zerf" },
            new[] { "Next_Sira_Zerf", "Next_Sira_Zerf" }, new[] { "Changing_Reason", "Changing_Reason" }, new[] { "Current_Salary", "Current_Salary" },
            new[] { "New_Salary", "New_Salary" }, new[] { "Description", "Description" }, new[] { "Edget_Date", "Date" },
        };

        private const string Name = "(SELECT " + AgelgayInformationController.FullName + " FROM Agelgay WHERE Id = e.{0})";
        private const string Zerf = "(SELECT Agelglot_Zerf_Name FROM AgelglotZerf WHERE Id = e.{0})";

        /// <summary>All records: [0] id, [1] staff name with the new sector in brackets.</summary>
        public DataTable LoadEdgetZiwuwurInformation()
        {
            return Requests("1 = 1");
        }

        /// <summary>One record: [0] id, [1] staff id, [2] change type, [3] current sector name, [4] new sector id, [5] reason,
        /// [6] current salary, [7] new salary, [8] description, [9] date.</summary>
        public DataTable LoadEdgetZiwuwurInformation(int id)
        {
            return _db.GetDataTable("SELECT e.Id, e.Agelgay_Id, e.Change_Type, " + string.Format(Zerf, "Current_Sira_Zerf") + ", e.Next_Sira_Zerf, " +
                "e.Changing_Reason, e.Current_Salary, e.New_Salary, e.Description, e.Edget_Date FROM EdgetZiwuwur e WHERE e.Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>Adds a promotion or transfer. True = saved.</summary>
        public bool SaveEdgetZiwuwurData(Dictionary<string, string> data)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql("EdgetZiwuwur", Fields.Select(f => f[0])), AgelgayInformationController.Values(Fields, data));
        }

        /// <summary>Changes record data["Id"]. True = updated.</summary>
        public bool UpdateEdgetZiwuwurData(Dictionary<string, string> data)
        {
            var values = AgelgayInformationController.Values(Fields, data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("EdgetZiwuwur", Fields.Select(f => f[0])), values);
        }

        /// <summary>One record for its letter: [0] id, [1] staff name, [2] change type, [3] current sector, [4] new sector,
        /// [5] reason, [6] current salary, [7] new salary (the current one when none was set), [8] description, [9] date, [10] boss decision date, [11] boss comment,
        /// [12] boss approval ('1'), [13] staff id, [14] carried out by HR ('1').</summary>
        public DataTable LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(int recordId)
        {
            return Decided("e.HR_Confirmation", "", recordId);
        }

        /// <summary>The staff member's latest promotion or transfer carried out by HR, for the letter: [0] id, [1] staff name,
        /// [2] change type, [3] old sector, [4] new sector, [5] new salary (the current one when none was set), [6] date, [7] HR name, [8] boss name.</summary>
        public DataTable LoadEEdgetZiwuwurListReportForLetter(int employeeId)
        {
            return _db.GetDataTable("SELECT e.Id, " + string.Format(Name, "Agelgay_Id") + ", e.Change_Type, " + string.Format(Zerf, "Current_Sira_Zerf") +
                ", " + string.Format(Zerf, "Next_Sira_Zerf") + ", IFNULL(e.New_Salary, e.Current_Salary), e.Edget_Date, " + string.Format(Name, "HR_UserID") + ", " +
                string.Format(Name, "Boss_UserID") + " FROM EdgetZiwuwur e WHERE e.Agelgay_Id = @Id AND e.HR_Confirmation = '1' ORDER BY e.Id DESC LIMIT 1",
                SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>Requests the boss has not decided: [0] id, [1] staff name with the new sector in brackets.</summary>
        public DataTable LoadBossUnconfirmedEdgetZwuwurForBoss()
        {
            return Requests("e.Boss_Confirmation IS NULL");
        }

        /// <summary>HR's read-only list of requests the boss has not decided, as LoadBossUnconfirmedEdgetZwuwurForBoss: [0] id, [1] text.</summary>
        public DataTable LoadBosseUnconfirmedEdgetZiwuwurList()
        {
            return LoadBossUnconfirmedEdgetZwuwurForBoss();
        }

        /// <summary>Requests the boss has decided that HR has not carried out or cancelled yet: [0] id, [1] text.</summary>
        public DataTable LoadHRUnconfirmedEdgetZiwuwur()
        {
            return Requests("e.Boss_Confirmation IS NOT NULL AND e.HR_Confirmation IS NULL");
        }

        /// <summary>One request: [0] id, [1] staff id, [2] change type, [3] current sector id, [4] new sector id, [5] reason,
        /// [6] current salary, [7] new salary, [8] description, [9] date.</summary>
        public DataTable LoadEdgetziwuwurForBoss(int id)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", Fields.Select(f => f[0])) + " FROM EdgetZiwuwur WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>One request HR has not handled yet: [0]-[13] as LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome, [14] new sector id.</summary>
        public DataTable LoadHRUnconfirmedEdgetZiwuwur(int id)
        {
            return Decided("e.Next_Sira_Zerf", " AND e.HR_Confirmation IS NULL", id);
        }

        /// <summary>The boss's decision (keys Id, UserID, Boss_Comment, Confirmation_Date, Confirmation_Type '1' approved) on a
        /// request not decided yet. True = decided now.</summary>
        public bool SendBossEdgetZiwuwuwrConfirmationData(Dictionary<string, string> data)
        {
            return BossDecision(_db, "EdgetZiwuwur", data);
        }

        /// <summary>HR carries out an approved request not handled yet (keys Id, UserID, HR_Confirmation_Date). True = done.</summary>
        public bool AssureEdgetZiwuwuwr(Dictionary<string, string> data)
        {
            return HRDecision(_db, "EdgetZiwuwur", "1", Id(data), data["UserID"], data["HR_Confirmation_Date"]);
        }

        /// <summary>HR cancels a decided request not handled yet (keys as AssureEdgetZiwuwuwr). True = cancelled.</summary>
        public bool CancelEdgetZiwuwuwrRequest(Dictionary<string, string> data)
        {
            return HRDecision(_db, "EdgetZiwuwur", "0", Id(data), data["UserID"], data["HR_Confirmation_Date"]);
        }

        /// <summary>Sets the boss's decision on row data["Id"] (none: no row) of table while the boss has not decided it. True = decided now.</summary>
        internal static bool BossDecision(SqliteDatabase db, string table, Dictionary<string, string> data)
        {
            return db.UpdateWhere(table, "Boss_Confirmation IS NULL", Id(data), "Boss_Confirmation", data["Confirmation_Type"], "Boss_Comment",
                data["Boss_Comment"], "Boss_Confirmation_Date", AgelgayInformationController.Gregorian(data["Confirmation_Date"]), "Boss_UserID", data["UserID"]);
        }

        /// <summary>Sets HR's decision ('1' carried out, only on a request the boss approved; '0' cancelled, on any the boss decided) on
        /// row id of table while HR has not handled it. True = set.</summary>
        internal static bool HRDecision(SqliteDatabase db, string table, string decision, object id, object userId, string date)
        {
            return db.UpdateWhere(table, "HR_Confirmation IS NULL AND " + (decision == "1" ? "Boss_Confirmation = '1'" : "Boss_Confirmation IS NOT NULL"), id,
                "HR_Confirmation", decision, "HR_Confirmation_Date", AgelgayInformationController.Gregorian(date), "HR_UserID", userId);
        }

        /// <summary>data["Id"], or null when the page sent none.</summary>
        private static string Id(Dictionary<string, string> data)
        {
            string id;
            data.TryGetValue("Id", out id);
            return id;
        }

        private DataTable Requests(string condition)
        {
            return _db.GetDataTable("SELECT e.Id, " + string.Format(Name, "Agelgay_Id") + " || ' (' || IFNULL(" + string.Format(Zerf, "Next_Sira_Zerf") +
                ", '') || ')' FROM EdgetZiwuwur e WHERE " + condition + " ORDER BY e.Id");
        }

        private DataTable Decided(string lastColumn, string condition, int id)
        {
            return _db.GetDataTable("SELECT e.Id, " + string.Format(Name, "Agelgay_Id") + ", e.Change_Type, " + string.Format(Zerf, "Current_Sira_Zerf") +
                ", " + string.Format(Zerf, "Next_Sira_Zerf") + ", e.Changing_Reason, e.Current_Salary, IFNULL(e.New_Salary, e.Current_Salary), e.Description, e.Edget_Date, " +
                "e.Boss_Confirmation_Date, e.Boss_Comment, e.Boss_Confirmation, e.Agelgay_Id, " + lastColumn + " FROM EdgetZiwuwur e WHERE e.Id = @Id" + condition,
                SqliteDatabase.Parameters("@Id", id));
        }
    }
}
