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
            return _db.GetDataTable("SELECT e.Id, " + string.Format(Name, "Agelgay_Id") + " || ' (' || IFNULL(" + string.Format(Zerf, "Next_Sira_Zerf") +
                ", '') || ')' FROM EdgetZiwuwur e ORDER BY e.Id");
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
        /// [5] reason, [6] current salary, [7] new salary, [8] description, [9] date, [10] boss decision date, [11] boss comment,
        /// [12] boss approval ('1'), [13] staff id, [14] carried out by HR ('1').</summary>
        public DataTable LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(int recordId)
        {
            return _db.GetDataTable("SELECT e.Id, " + string.Format(Name, "Agelgay_Id") + ", e.Change_Type, " + string.Format(Zerf, "Current_Sira_Zerf") +
                ", " + string.Format(Zerf, "Next_Sira_Zerf") + ", e.Changing_Reason, e.Current_Salary, e.New_Salary, e.Description, e.Edget_Date, " +
                "e.Boss_Confirmation_Date, e.Boss_Comment, e.Boss_Confirmation, e.Agelgay_Id, e.HR_Confirmation FROM EdgetZiwuwur e WHERE e.Id = @Id",
                SqliteDatabase.Parameters("@Id", recordId));
        }

        /// <summary>The staff member's latest promotion or transfer carried out by HR, for the letter: [0] id, [1] staff name,
        /// [2] change type, [3] old sector, [4] new sector, [5] new salary, [6] date, [7] HR name, [8] boss name.</summary>
        public DataTable LoadEEdgetZiwuwurListReportForLetter(int employeeId)
        {
            return _db.GetDataTable("SELECT e.Id, " + string.Format(Name, "Agelgay_Id") + ", e.Change_Type, " + string.Format(Zerf, "Current_Sira_Zerf") +
                ", " + string.Format(Zerf, "Next_Sira_Zerf") + ", e.New_Salary, e.Edget_Date, " + string.Format(Name, "HR_UserID") + ", " +
                string.Format(Name, "Boss_UserID") + " FROM EdgetZiwuwur e WHERE e.Agelgay_Id = @Id AND e.HR_Confirmation = '1' ORDER BY e.Id DESC LIMIT 1",
                SqliteDatabase.Parameters("@Id", employeeId));
        }
    }
}
