using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.FinancialControllers
{
    /// <summary>Special payments received (ልዩ ልዩ ክፍያዎች, table LiyuLiyuKifyawoch); the dictionary keys are its columns,
    /// Fainance_Name is the recording finance user's Agelgay id.</summary>
    public class LiyuLiyuKifyawochController : LookupController
    {
        public LiyuLiyuKifyawochController()
            : base("LiyuLiyuKifyawoch", "Full_Name", "Kefiya_Reason", "Kirstina_Sim", "Amount", "Payement_Date", "Note", "Fainance_Name")
        {
            DateColumns = new[] { "Payement_Date" };
        }

        /// <summary>All payments: [0] id, [1] payer and amount.</summary>
        public DataTable LoadKifyaInformation()
        {
            return Db.GetDataTable("SELECT Id, Full_Name || ' - ' || IFNULL(Amount, '') FROM LiyuLiyuKifyawoch ORDER BY Id");
        }

        /// <summary>One payment: [0] id, [1] payer, [2] reason (KifyaNames id), [3] baptismal name, [4] amount, [5] payment date,
        /// [6] note, [7] the finance user's name.</summary>
        public DataTable LoadKifyaInformation(int id)
        {
            return Db.GetDataTable("SELECT k.Id, Full_Name, Kefiya_Reason, Kirstina_Sim, Amount, Payement_Date, Note, " +
                "(SELECT " + AgelgayInformationController.FullName + " FROM Agelgay WHERE Id = k.Fainance_Name) FROM LiyuLiyuKifyawoch k WHERE k.Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>Records a payment; the date comes as Ethiopian text. True = saved.</summary>
        public bool SavaKifyaData(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>Changes the payment data["Id"]. True = updated.</summary>
        public bool UpdateKifyaData(Dictionary<string, string> data) { return Update(data); }

        /// <summary>Finance carries out the approved withdrawal wochiId on the Ethiopian date. True = done now.</summary>
        public bool AssureWochiProcess(int wochiId, int userId, string confirmationDate)
        {
            return new LiyuliyuWochiwochController().FinanceDecision("1", wochiId, userId, confirmationDate);
        }

        /// <summary>Finance cancels the approved withdrawal wochiId on the Ethiopian date. True = cancelled now.</summary>
        public bool CancelWochiProcess(int wochiId, int userId, string confirmationDate)
        {
            return new LiyuliyuWochiwochController().FinanceDecision("0", wochiId, userId, confirmationDate);
        }
    }
}
