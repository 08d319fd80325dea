using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Report
{
    /// <summary>
    /// The house lists (ReportCode HouseListReports and the rent lists of AssetReortCodes) over table House: House_Type 1
    /// office, 2 residence, 4 for rent; House_Status "0" new, "1" medium, else old. A house for rent is rented while a
    /// rent-out of it (AssetTransaction type 3 of item type 1 with the house's code) that the boss has not refused is not
    /// returned. Ranges are inclusive, by day.
    /// </summary>
    public class HouseListReportsController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private const string Houses = "SELECT CASE h.House_Type WHEN 1 THEN 'ቢሮ' WHEN 2 THEN 'መኖሪያ ቤት' ELSE 'ኪራይ ቤት' END, h.House_Unique_Name, h.House_Status, " +
            "h.House_Area, h.Location, " + StaffName + ", h.Registration_Date FROM House h WHERE date(h.Registration_Date) BETWEEN @Start AND @End";

        private const string RentOpen = "t.Transaction_Type = 3 AND t.Quse_Type = 1 AND IFNULL(t.Boss_Confirmation, 1) = 1 AND t.Returned_Date IS NULL";

        private const string Rent = "SELECT t.Quse_Code FROM AssetTransaction t WHERE " + RentOpen;

        private const string Prices = "(SELECT p.Renting_Price_Per_Day FROM AssetPrice p WHERE p.House_Id = h.Id), " +
            "(SELECT p.Renting_Price_Per_Month FROM AssetPrice p WHERE p.House_Id = h.Id)";

        /// <summary>SQL for the full name of the staff member whose Agelgay id is in the column; the lists' store keepers, bosses and finance users.</summary>
        internal const string StaffName = "(SELECT " + AgelgayInformationController.FullName + " FROM Agelgay WHERE Id = {0})";

        /// <summary>The range's bounds as the parameters @Start and @End ("yyyy-MM-dd"), then the other names and values given.</summary>
        internal static Dictionary<string, object> Range(DateTime start, DateTime end, params object[] namesAndValues)
        {
            Dictionary<string, object> parameters = SqliteDatabase.Parameters(namesAndValues);
            parameters["@Start"] = start.ToString("yyyy-MM-dd");
            parameters["@End"] = end.ToString("yyyy-MM-dd");
            return parameters;
        }

        /// <summary>Houses registered in the range: [0] type name, [1] code, [2] quality ("0" new, "1" medium, else old), [3] area, [4] location, [5] store keeper, [6] registration date.</summary>
        public DataTable LoadHouseInformationListReport(DateTime start, DateTime end)
        {
            return _db.GetDataTable(string.Format(Houses, "h.Store_Keeper_Name") + " ORDER BY h.Id", Range(start, end));
        }

        /// <summary>The same for houses of one type (House_Type).</summary>
        public DataTable LoadHouseInformationListReport(int typeId, DateTime start, DateTime end)
        {
            return _db.GetDataTable(string.Format(Houses, "h.Store_Keeper_Name") + " AND h.House_Type = @Type ORDER BY h.Id", Range(start, end, "@Type", typeId));
        }

        /// <summary>Houses for rent registered in the range: [0] code, [1] area, [2] condition, [3] daily rent, [4] monthly rent, [5] location, [6] registration date, [7] "1" rented, else "0".</summary>
        public DataTable LoadAllRentTypeHouseInformationListReport(DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT h.House_Unique_Name, h.House_Area, h.House_Status, " + Prices + ", h.Location, h.Registration_Date, " +
                "CASE WHEN h.House_Unique_Name IN (" + Rent + ") THEN '1' ELSE '0' END FROM House h WHERE h.House_Type = 4 " +
                "AND date(h.Registration_Date) BETWEEN @Start AND @End ORDER BY h.Id", Range(start, end));
        }

        /// <summary>Houses rented out from a day in the range and not returned: [0] code, [1] area, [2] daily rent, [3] monthly rent, [4] tenant, [5] tenant's phone, [6] store keeper, [7] boss who confirmed, [8] renting date.</summary>
        public DataTable LoadRentedHouseInformationListReport(DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT h.House_Unique_Name, h.House_Area, " + Prices + ", t.Full_Name, t.Phone_Data, " +
                string.Format(StaffName, "t.Recievier_Storekeeper_Name") + ", " + string.Format(StaffName, "t.Boss_UserID") + ", t.Start_Date " +
                "FROM AssetTransaction t JOIN House h ON h.House_Unique_Name = t.Quse_Code AND h.House_Type = 4 " +
                "WHERE " + RentOpen + " AND date(t.Start_Date) BETWEEN @Start AND @End ORDER BY t.Id", Range(start, end));
        }

        /// <summary>Houses for rent registered in the range and not rented now: [0] code, [1] area, [2] condition, [3] daily rent, [4] monthly rent, [5] location, [6] registration date.</summary>
        public DataTable LoadUnRentedHouseInformationListReport(DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT h.House_Unique_Name, h.House_Area, h.House_Status, " + Prices + ", h.Location, h.Registration_Date " +
                "FROM House h WHERE h.House_Type = 4 AND h.House_Unique_Name NOT IN (" + Rent + ") " +
                "AND date(h.Registration_Date) BETWEEN @Start AND @End ORDER BY h.Id", Range(start, end));
        }
    }
}
