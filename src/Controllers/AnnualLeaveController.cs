using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.AllocationControllers
{
    /// <summary>Annual-leave requests (table AnnualLeave): the request, the boss's and HR's decisions and the return.
    /// Dates come as Ethiopian text and are stored as Gregorian dates.</summary>
    public class AnnualLeaveController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private static readonly string Name = SpecialRepresentationsController.Name("a");

        /// <summary>Leaves HR has carried out and whose return is not yet confirmed.</summary>
        private const string OnLeave = "l.HR_Confirmation = '1' AND l.Returned_Date IS NULL";

        /// <summary>All requests: [0] id, [1] staff name, [2] requested days.</summary>
        public DataTable LoadAnnualLeaveInformation()
        {
            return _db.GetDataTable("SELECT l.Id, " + Name + ", l.Requested_Days FROM AnnualLeave l JOIN Agelgay a ON a.Id = l.Agelgay_Id ORDER BY l.Id");
        }

        /// <summary>One request: [0] id, [1] staff id, [2] start date, [3] end date, [4] requested days, [5] description.</summary>
        public DataTable LoadAnnualLeaveInformation(int leaveId)
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id, Start_Date, End_Date, Requested_Days, Description FROM AnnualLeave WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", leaveId));
        }

        /// <summary>Adds a request of requestedDays days (keys Aglegay_Id, Available_Days, Start_Date, End_Date, Describtion). True = saved.</summary>
        public bool SaveAnnualLeaveData(Dictionary<string, string> leave, int requestedDays)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql("AnnualLeave", Columns), Values(leave, requestedDays));
        }

        /// <summary>Changes the request leave["Id"], with the same keys as SaveAnnualLeaveData. True = updated.</summary>
        public bool UpdateAnnualLeaveData(Dictionary<string, string> leave, int requestedDays)
        {
            var values = Values(leave, requestedDays);
            values["@Id"] = leave["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("AnnualLeave", Columns), values);
        }

        /// <summary>One request for its letter: [0] id, [1] staff id, [2] start, [3] end, [4] requested days, [5] description,
        /// [6] boss comment, [7] boss decision date, [8] boss decision ('1' approved), [9] HR date, [10] balance before, [11] HR done ('1').</summary>
        public DataTable LoadBossConfirmedAnnualLeaveForLetter(int leaveId)
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id, Start_Date, End_Date, Requested_Days, Description, Boss_Comment, Boss_Confirmation_Date, " +
                "Boss_Confirmation, HR_Confirmation_Date, Available_Days, HR_Confirmation FROM AnnualLeave WHERE Id = @Id", SqliteDatabase.Parameters("@Id", leaveId));
        }

        /// <summary>The staff member's latest leave HR carried out, for the letter: [0] id, [1] name, [2] requested days, [3] start,
        /// [4] end, [5] days he has left, [6] HR's name, [7] the boss's name.</summary>
        public DataTable LoadEmployeeAnnualLeaveInformationForLetter(int employeeId)
        {
            return _db.GetDataTable("SELECT l.Id, " + Name + ", l.Requested_Days, l.Start_Date, l.End_Date, " + AgelgayInformationController.AvailableDays + ", " +
                SpecialRepresentationsController.Name("h") + ", " + SpecialRepresentationsController.Name("b") + " FROM AnnualLeave l JOIN Agelgay a ON a.Id = l.Agelgay_Id " +
                "LEFT JOIN Agelgay h ON h.Id = l.HR_UserID LEFT JOIN Agelgay b ON b.Id = l.Boss_UserID " +
                "WHERE l.Agelgay_Id = @Id AND l.HR_Confirmation = '1' ORDER BY l.Id DESC LIMIT 1", SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>Staff on leave: [0] leave id, [1] staff id, [2] requested days.</summary>
        public DataTable LoadOnAnnualLeaveList()
        {
            return _db.GetDataTable("SELECT l.Id, l.Agelgay_Id, l.Requested_Days FROM AnnualLeave l WHERE " + OnLeave + " ORDER BY l.Id");
        }

        /// <summary>One leave: [0] id, [1] staff id, [2] requested days, [3] description, [4] start, [5] end, [6] boss decision ('1'),
        /// [7] boss decision date, [8] boss comment, [9] HR date.</summary>
        public DataTable LoadOnAnnualLeaveList(int leaveId)
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id, Requested_Days, Description, Start_Date, End_Date, Boss_Confirmation, Boss_Confirmation_Date, " +
                "Boss_Comment, HR_Confirmation_Date FROM AnnualLeave WHERE Id = @Id", SqliteDatabase.Parameters("@Id", leaveId));
        }

        /// <summary>Staff on leave whose end date has passed: [0] leave id, [1] name, [2] requested days.</summary>
        public DataTable LoadDeadLinePassedList()
        {
            return _db.GetDataTable("SELECT l.Id, " + Name + ", l.Requested_Days FROM AnnualLeave l JOIN Agelgay a ON a.Id = l.Agelgay_Id WHERE " +
                OnLeave + " AND l.End_Date < date('now') ORDER BY l.Id");
        }

        /// <summary>One leave: [0] id, [1] name, [2] requested days, [3] description, [4] start, [5] end, [6] boss decision ('1'),
        /// [7] boss decision date, [8] boss comment, [9] HR date, [10] the staff member's first phone.</summary>
        public DataTable LoadDeadLinePassedList(int leaveId)
        {
            return _db.GetDataTable("SELECT l.Id, " + Name + ", l.Requested_Days, l.Description, l.Start_Date, l.End_Date, l.Boss_Confirmation, " +
                "l.Boss_Confirmation_Date, l.Boss_Comment, l.HR_Confirmation_Date, (SELECT Phone FROM AgelgayPhone p WHERE p.Agelgay_Id = l.Agelgay_Id ORDER BY p.Id LIMIT 1) " +
                "FROM AnnualLeave l JOIN Agelgay a ON a.Id = l.Agelgay_Id WHERE l.Id = @Id", SqliteDatabase.Parameters("@Id", leaveId));
        }

        /// <summary>Records the staff member's return from the leave on the given Ethiopian date. True = confirmed.</summary>
        public bool AssureReturn(int leaveId, string returnDateEthiopian, int employeeId)
        {
            return _db.TryExecute("UPDATE AnnualLeave SET Returned_Date = @Date WHERE Id = @Id AND Agelgay_Id = @Agelgay AND Returned_Date IS NULL",
                SqliteDatabase.Parameters("@Date", AgelgayInformationController.Gregorian(returnDateEthiopian), "@Id", leaveId, "@Agelgay", employeeId));
        }

        private static readonly string[] Columns = { "Agelgay_Id", "Available_Days", "Start_Date", "End_Date", "Requested_Days", "Description" };

        private static Dictionary<string, object> Values(Dictionary<string, string> leave, int requestedDays)
        {
            return SqliteDatabase.Parameters("@Agelgay_Id", leave["Aglegay_Id"], "@Available_Days", leave["Available_Days"],
                "@Start_Date", AgelgayInformationController.Gregorian(leave["Start_Date"]), "@End_Date", AgelgayInformationController.Gregorian(leave["End_Date"]),
                "@Requested_Days", requestedDays, "@Description", leave["Describtion"]);
        }

        /// <summary>Requests waiting for the boss: [0] id, [1] staff id, [2] requested days.</summary>
        public DataTable LoadBossUnconfirmedAnnualLeaveForBoss()
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id, Requested_Days FROM AnnualLeave WHERE Boss_Confirmation IS NULL ORDER BY Id");
        }

        /// <summary>One request: [0] id, [1] staff id, [2] requested days, [3] start date, [4] end date, [5] description.</summary>
        public DataTable LoadAnnualLeaveForBoss(int leaveId)
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id, Requested_Days, Start_Date, End_Date, Description FROM AnnualLeave WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", leaveId));
        }

        /// <summary>Stores the boss's decision on request data["Id"] (Confirmation_Type '1' approved), his comment and date (Ethiopian
        /// text), by data["UserID"]. False when it was already decided.</summary>
        public bool SendBossAnnuaLeaveConfirmationData(Dictionary<string, string> data)
        {
            return _db.UpdateWhere("AnnualLeave", "Boss_Confirmation IS NULL", data["Id"], "Boss_Confirmation", data["Confirmation_Type"], "Boss_Comment",
                data["Boss_Comment"], "Boss_Confirmation_Date", AgelgayInformationController.Gregorian(data["Confirmation_Date"]), "Boss_UserID", data["UserID"]);
        }

        /// <summary>Requests the boss has decided and HR has not carried out or cancelled: [0] id, [1] staff id, [2] requested days.</summary>
        public DataTable LoadBossConfirmedAnnualLeave()
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Id, Requested_Days FROM AnnualLeave WHERE Boss_Confirmation IS NOT NULL AND HR_Confirmation IS NULL ORDER BY Id");
        }

        /// <summary>One decided request: [0] id, [1] staff name, [2] requested days, [3] start, [4] end, [5] description, [6] boss date,
        /// [7] boss comment, [8] boss decision ('1' approved), [9] staff id.</summary>
        public DataTable LoadBossConfirmedAnnualLeave(int leaveId)
        {
            return _db.GetDataTable("SELECT l.Id, " + Name + ", l.Requested_Days, l.Start_Date, l.End_Date, l.Description, l.Boss_Confirmation_Date, " +
                "l.Boss_Comment, l.Boss_Confirmation, l.Agelgay_Id FROM AnnualLeave l JOIN Agelgay a ON a.Id = l.Agelgay_Id WHERE l.Id = @Id",
                SqliteDatabase.Parameters("@Id", leaveId));
        }

        /// <summary>The staff id of request leaveId (0 when there is none).</summary>
        public int GetAgeIdByALId(int leaveId)
        {
            return Convert.ToInt32(_db.ExecuteScalar("SELECT Agelgay_Id FROM AnnualLeave WHERE Id = @Id", SqliteDatabase.Parameters("@Id", leaveId)));
        }

        /// <summary>HR carries out request data["Id"] (HR_Confirmation '1') on data["HR_Confirmation_Date"] (Ethiopian text), by
        /// data["UserID"]; the staff member agelgayId's balance counts his requests (GetAvailableDays), so nothing else changes.
        /// False when HR has already handled it.</summary>
        public bool AssureAnnualLeave(Dictionary<string, string> data, int agelgayId)
        {
            return HRDecision(data, "1");
        }

        /// <summary>HR cancels request data["Id"] (HR_Confirmation '0'), with the keys of AssureAnnualLeave. False when HR has already handled it.</summary>
        public bool CancelAnnualLeaveRequest(Dictionary<string, string> data)
        {
            return HRDecision(data, "0");
        }

        private bool HRDecision(Dictionary<string, string> data, string decision)
        {
            string id, date;
            data.TryGetValue("Id", out id);
            data.TryGetValue("HR_Confirmation_Date", out date);
            return _db.UpdateWhere("AnnualLeave", "HR_Confirmation IS NULL", id, "HR_Confirmation", decision,
                "HR_Confirmation_Date", AgelgayInformationController.Gregorian(date), "HR_UserID", data["UserID"]);
        }
    }
}
