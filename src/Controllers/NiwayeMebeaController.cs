using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.FinancialControllers
{
    /// <summary>Offerings (ንዋየ መባ, table NiwayeMebea); the dictionary keys are its columns.</summary>
    public class NiwayeMebeaController : LookupController
    {
        public NiwayeMebeaController() : base("NiwayeMebea", "Date", "Gebi_Type", "Mebea_Name", "Kirstina_Sim", "Amount", "Description")
        {
            DateColumns = new[] { "Date" };
        }

        /// <summary>All offerings: [0] id, [1] name and amount.</summary>
        public DataTable LoadMebeaInformation()
        {
            return Db.GetDataTable("SELECT Id, Mebea_Name || ' - ' || IFNULL(Amount, '') FROM NiwayeMebea ORDER BY Id");
        }

        /// <summary>One offering: [0] id, [1] date, [2] type (1 known giver, 2 unknown), [3] name, [4] baptismal name, [5] amount, [6] description.</summary>
        public DataTable LoadMebeaInformation(int id) { return Row(id); }

        /// <summary>Records an offering; the date comes as Ethiopian text. True = saved.</summary>
        public bool SavaMebea(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>Changes the offering data["Id"]. True = updated.</summary>
        public bool UpdateMebea(Dictionary<string, string> data) { return Update(data); }
    }
}
