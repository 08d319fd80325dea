using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Staff (agelgay) records: table Agelgay.</summary>
    public class AgelgayInformationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private const string FullName = "TRIM(Agelgay_First_Name || ' ' || IFNULL(Agelgay_Middle_Name, '') || ' ' || IFNULL(Agelgay_Last_Name, ''))";

        /// <summary>All staff: [0] id, [1] full name.</summary>
        public DataTable LoadAgelgayInformation()
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay ORDER BY Id");
        }
    }
}
