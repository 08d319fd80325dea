using System;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.Report
{
    /// <summary>The holdings list (ReportCode YizotaBotawochListReport) over table Yizota.</summary>
    public class YozotaBotawochListReportController
    {
        /// <summary>Holdings registered in the range (inclusive, by day): [0] type, [1] area, [2] location (kebele, woreda, zone, region), [3] owning date, [4] description, [5] store keeper, [6] registration date.</summary>
        public DataTable LoadYizotaBotawochInformationListReport(DateTime start, DateTime end)
        {
            return new SqliteDatabase().GetDataTable("SELECT y.Yizota_Type, y.Yizota_Areae, TRIM(IFNULL(y.Yizota_Kebele || ' ', '') || IFNULL(w.Woreda_Name || ' ', '') || " +
                "IFNULL(z.Zone_Name || ' ', '') || IFNULL(r.Region_Name, '')), y.Yizota_Owing_Date, y.Yizota_Description, " +
                string.Format(HouseListReportsController.StaffName, "y.Store_Keeper_Name") + ", y.Registration_Date FROM Yizota y " +
                "LEFT JOIN Region r ON r.Id = y.Yizota_Region LEFT JOIN Zone z ON z.Id = y.Yizota_Zone LEFT JOIN Woreda w ON w.Id = y.Yizota_Woreda " +
                "WHERE date(y.Registration_Date) BETWEEN @Start AND @End ORDER BY y.Id", HouseListReportsController.Range(start, end));
        }
    }
}
