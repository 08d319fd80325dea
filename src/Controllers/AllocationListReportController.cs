using System;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.Report
{
    /// <summary>
    /// The allocation lists (ReportCode AgelglotAllocationListReport and HouseOfficeAllocationListReport): staff allocated
    /// to duty services (MedebegnaAllocation and its services) by start date, and offices and residences allocated
    /// (HouseAllocation, with the allocated house's type and location from House) by allocation date. Ranges are inclusive, by day.
    /// </summary>
    public class AllocationListReportController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>Allocations starting in the range: [0] staff member, [1] kind (1 regular, 2 monthly feasts, 3 annual feasts, 4 other events), [2] shift, [3] start, [4] end, [5] registration date, [6] the services, comma-separated.</summary>
        public DataTable LoadAllocationList(DateTime start, DateTime end)
        {
            return LoadAllocationList(0, start, end);
        }

        /// <summary>The same for the allocations to one service (AgelglotMedib id); 0 all.</summary>
        public DataTable LoadAllocationList(int medibId, DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT " + string.Format(HouseListReportsController.StaffName, "x.Agelgay_Id") + ", x.Medeb_Ayinet, x.Agelglot_Dirsha, x.Start_Date, x.End_Date, " +
                "x.Registration_Date, (SELECT GROUP_CONCAT(d.Agelglot_Medib_Name, ', ') FROM MedebegnaAllocationMedib m JOIN AgelglotMedib d ON d.Id = m.Agelglot_Medib_Id " +
                "WHERE m.Allocation_Id = x.Id) FROM MedebegnaAllocation x WHERE date(x.Start_Date) BETWEEN @Start AND @End AND (@Medib = 0 OR EXISTS " +
                "(SELECT 1 FROM MedebegnaAllocationMedib m WHERE m.Allocation_Id = x.Id AND m.Agelglot_Medib_Id = @Medib)) ORDER BY x.Id",
                HouseListReportsController.Range(start, end, "@Medib", medibId));
        }

        /// <summary>Offices and residences allocated in the range: [0] staff member, [1] the house's type (1 office, 2 residence), [2] house code, [3] location, [4] allocation date.</summary>
        public DataTable LoadHouseAllocationList(DateTime start, DateTime end)
        {
            return LoadHouseAllocationList(0, start, end);
        }

        /// <summary>The same for houses of one type (House_Type); 0 all. The report reads "1" as office, as House_Type has it; the
        /// allocation page's own Medib_Ayinet is 1 residence, 2 office (OfficeHomeAllocations loads type 1 houses for 2).</summary>
        public DataTable LoadHouseAllocationList(int typeId, DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT " + string.Format(HouseListReportsController.StaffName, "x.Agelgay_Id") + ", h.House_Type, x.House_Code, h.Location, x.Allocation_Date " +
                "FROM HouseAllocation x LEFT JOIN House h ON h.House_Unique_Name = x.House_Code WHERE date(x.Allocation_Date) BETWEEN @Start AND @End " +
                "AND (@Type = 0 OR h.House_Type = @Type) ORDER BY x.Id", HouseListReportsController.Range(start, end, "@Type", typeId));
        }
    }
}
