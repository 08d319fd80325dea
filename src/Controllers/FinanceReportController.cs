using System;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.Report
{
    /// <summary>
    /// The finance lists (ReportCode Finance): special payments received (LiyuLiyuKifyawoch) by payment date, and the
    /// withdrawals finance carried out (LiyuLiyuWochiwoch, Finance_Confirmation '1') by the day it did. Ranges are inclusive, by day.
    /// </summary>
    public class FinanceReportController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>Payments in the range: [0] payment type, [1] payer, [2] baptismal name, [3] phone (none is recorded: empty), [4] amount, [5] payment date, [6] note, [7] finance user.</summary>
        public DataTable LoaGebiListReport(DateTime start, DateTime end)
        {
            return LoaGebiListReport(0, start, end);
        }

        /// <summary>The same for one payment type (KifyaNames id); 0 all.</summary>
        public DataTable LoaGebiListReport(int typeId, DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT n.Kifya_Type__Name, k.Full_Name, k.Kirstina_Sim, NULL, k.Amount, k.Payement_Date, k.Note, " +
                string.Format(HouseListReportsController.StaffName, "k.Fainance_Name") + " FROM LiyuLiyuKifyawoch k LEFT JOIN KifyaNames n ON n.Id = k.Kefiya_Reason " +
                "WHERE date(k.Payement_Date) BETWEEN @Start AND @End AND (@Type = 0 OR k.Kefiya_Reason = @Type) ORDER BY k.Id",
                HouseListReportsController.Range(start, end, "@Type", typeId));
        }

        /// <summary>Withdrawals carried out in the range: [0] reason code (1 purchase, 2 salary, 3 benefit, 4 gift/aid, 5 other), [1] other reason, [2] amount, [3] requesting finance user, [4] boss who approved, [5] finance user who carried it out, [6] the day it was carried out.</summary>
        public DataTable LoadWochiListReport(DateTime start, DateTime end)
        {
            return LoadWochiListReport(0, start, end);
        }

        /// <summary>The same for one reason code; 0 all.</summary>
        public DataTable LoadWochiListReport(int reasonId, DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT w.Withdrawal_Reason, w.Withdrawal_Other_Rarson, w.Amount, " + string.Format(HouseListReportsController.StaffName, "w.UserID") + ", " +
                string.Format(HouseListReportsController.StaffName, "w.Boss_UserID") + ", " + string.Format(HouseListReportsController.StaffName, "w.Finance_UserID") +
                ", w.Finance_Confirmation_Date FROM LiyuLiyuWochiwoch w WHERE w.Finance_Confirmation = '1' AND date(w.Finance_Confirmation_Date) BETWEEN @Start AND @End " +
                "AND (@Reason = 0 OR w.Withdrawal_Reason = @Reason) ORDER BY w.Id", HouseListReportsController.Range(start, end, "@Reason", reasonId));
        }
    }
}
