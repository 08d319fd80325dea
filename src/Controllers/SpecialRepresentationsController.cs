using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Representations (ውክልና, table Wukilna): a staff member (Tewokay_Id) stands in for the named person.</summary>
    public class SpecialRepresentationsController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>
        /// The staff member's latest representation for the letter: [1] the staff member's name, [2] the represented
        /// person's name, [3] service sector, [4] reason, [5] start date, [6] end date, [7] HR's name, [8] the boss's name.
        /// </summary>
        public DataTable GetEmployeeWukilnaInformationForLetter(int employeeId)
        {
            return _db.GetDataTable(
                "SELECT w.Id, " + Name("t") + ", TRIM(IFNULL(w.First_Name, '') || ' ' || IFNULL(w.Middle_Name, '') || ' ' || IFNULL(w.last_Name, '')), " +
                "z.Agelglot_Zerf_Name, w.Reason, w.Start_Date, w.End_Date, " + Name("h") + ", " + Name("b") + " FROM Wukilna w " +
                "JOIN Agelgay t ON t.Id = w.Tewokay_Id LEFT JOIN AgelglotZerf z ON z.Id = w.Agelglot_Zerf " +
                "LEFT JOIN Agelgay h ON h.Id = w.HR_UserID LEFT JOIN Agelgay b ON b.Id = w.Boss_UserID " +
                "WHERE w.Tewokay_Id = @Id ORDER BY w.Id DESC LIMIT 1", SqliteDatabase.Parameters("@Id", employeeId));
        }

        private static string Name(string alias)
        {
            return "TRIM(" + alias + ".Agelgay_First_Name || ' ' || IFNULL(" + alias + ".Agelgay_Middle_Name, '') || ' ' || IFNULL(" + alias + ".Agelgay_Last_Name, ''))";
        }
    }
}
