using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.FinancialControllers
{
    /// <summary>Withdrawal (expense) requests (ልዩ ልዩ ወጪዎች, table LiyuLiyuWochiwoch): finance asks, the boss decides
    /// (Boss_Confirmation), finance carries it out (Finance_Confirmation). The dictionary keys are its columns.</summary>
    public class LiyuliyuWochiwochController : LookupController
    {
        public LiyuliyuWochiwochController()
            : base("LiyuLiyuWochiwoch", "Date", "Withdrawal_Reason", "Withdrawal_Other_Rarson", "Amount", "Description", "UserID")
        {
            DateColumns = new[] { "Date" };
        }

        /// <summary>All requests: [0] id, [1] description and amount.</summary>
        public DataTable LoadLiyuLiyuWochiInformation()
        {
            return Db.GetDataTable("SELECT Id, IFNULL(Description, '') || ' - ' || Amount FROM LiyuLiyuWochiwoch ORDER BY Id");
        }

        /// <summary>One request: [0] id, [1] date, [2] reason code (1-5), [3] other reason, [4] amount, [5] description,
        /// [6] boss decision ('1' approved), [7] finance ('1' carried out).</summary>
        public DataTable LoadLiyuLiyuWochiInformation(int id)
        {
            return Db.GetDataTable("SELECT Id, Date, Withdrawal_Reason, Withdrawal_Other_Rarson, Amount, Description, Boss_Confirmation, " +
                "Finance_Confirmation FROM LiyuLiyuWochiwoch WHERE Id = @Id", SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>The letter: [0] reason code, [1] other reason, [2] amount, [3] requesting finance user's name, [4] boss name,
        /// [5] boss decision date.</summary>
        public DataTable LoadWithdrawalInformationForLetter(int id)
        {
            return Db.GetDataTable("SELECT Withdrawal_Reason, Withdrawal_Other_Rarson, Amount, " + Name("UserID") + ", " + Name("Boss_UserID") +
                ", Boss_Confirmation_Date FROM LiyuLiyuWochiwoch w WHERE Id = @Id", SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>Records a request by data["UserID"]; the date comes as Ethiopian text. True = saved.</summary>
        public bool SaveLiyuLiyuWochi(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>Changes the request data["Id"]. True = updated.</summary>
        public bool UpdateLiyuLiyu(Dictionary<string, string> data) { return Update(data); }

        private static string Name(string column)
        {
            return "(SELECT " + AgelgayInformationController.FullName + " FROM Agelgay WHERE Id = w." + column + ")";
        }

        /// <summary>Requests waiting for the boss: [0] id, [1] description and amount.</summary>
        public DataTable LoadWOchiInformationForBoss() { return Requests("Boss_Confirmation IS NULL"); }

        /// <summary>As LoadWOchiInformationForBoss(), finance's list of requests still waiting: [0] id, [1] description and amount.</summary>
        public DataTable LoadBossUnConfirmedWochiInformationForBoss() { return LoadWOchiInformationForBoss(); }

        /// <summary>Requests the boss decided that finance has not carried out or cancelled: [0] id, [1] description and amount.</summary>
        public DataTable LoadBossConfirmedWochiInformationForBoss() { return Requests("Boss_Confirmation IS NOT NULL AND Finance_Confirmation IS NULL"); }

        /// <summary>One request: [0] reason code (1-5), [1] other reason, [2] amount, [3] date, [4] requester's name, [5] description,
        /// [6] boss's name, [7] boss's comment, [8] boss decision ('1' approved, '0' refused), [9] decision date.</summary>
        public DataTable LoadBossCOnfirmedWochiInformationForBoss(int id)
        {
            return Db.GetDataTable("SELECT Withdrawal_Reason, Withdrawal_Other_Rarson, Amount, Date, " + Name("UserID") + ", Description, " + Name("Boss_UserID") +
                ", Boss_Comment, Boss_Confirmation, Boss_Confirmation_Date FROM LiyuLiyuWochiwoch w WHERE Id = @Id", SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>As LoadBossCOnfirmedWochiInformationForBoss(int): [0] reason code, [1] other reason, [2] amount, [3] date,
        /// [4] requester's name, [5] description.</summary>
        public DataTable LoadWOchiInformationForBoss(int id) { return LoadBossCOnfirmedWochiInformationForBoss(id); }

        /// <summary>The boss approves ('1') or refuses a request not decided yet (keys Id, Confirmation_Type, Boss_Comment,
        /// Confirmation_Date, UserID). True = decided now.</summary>
        public bool SendBossWochiConfirmationData(Dictionary<string, string> data) { return Decision("Boss", "1 = 1", data); }

        /// <summary>Sets finance's decision ('1' carried out, '0' cancelled) on an approved request not carried out yet. True = set.</summary>
        internal bool FinanceDecision(string decision, int id, int userId, string confirmationDate)
        {
            return UpdateWhere("Boss_Confirmation = '1' AND Finance_Confirmation IS NULL", id, "Finance_Confirmation", decision,
                "Finance_Confirmation_Date", AgelgayInformationController.Gregorian(confirmationDate), "Finance_UserID", userId);
        }

        private DataTable Requests(string condition)
        {
            return Db.GetDataTable("SELECT Id, IFNULL(Description, '') || ' - ' || Amount FROM LiyuLiyuWochiwoch WHERE " + condition + " ORDER BY Id");
        }
    }
}
