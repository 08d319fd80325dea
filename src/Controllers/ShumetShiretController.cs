using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.AllocationControllers
{
    /// <summary>Appointments (table ShumetShiret): a staff member holds a position (AgelglotShumet) from a start to an end date.</summary>
    public class ShumetShiretController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private static readonly string[] Columns = { "Shumet_Ayinet", "Agelgay_Id", "Start_Date", "End_Date", "Description", "Boss_UserID" };

        /// <summary>All appointments: [0] id, [1] position and holder.</summary>
        public DataTable LoadAgelglotShumetData()
        {
            return _db.GetDataTable("SELECT s.Id, p.Agelglot_Shumet_Name || ' - ' || " + SpecialRepresentationsController.Name("a") + " " +
                "FROM ShumetShiret s JOIN AgelglotShumet p ON p.Id = s.Shumet_Ayinet JOIN Agelgay a ON a.Id = s.Agelgay_Id ORDER BY s.Id");
        }

        /// <summary>One appointment: [0] position id, [1] staff id, [2] start date, [3] end date, [4] description.</summary>
        public DataTable LoadAgelglotShumetData(int appointmentId)
        {
            return _db.GetDataTable("SELECT Shumet_Ayinet, Agelgay_Id, Start_Date, End_Date, Description FROM ShumetShiret WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", appointmentId));
        }

        /// <summary>The appointment letter: [0] position, [1] holder's name, [2] name of the user who appointed him, [3] start date, [4] end date.</summary>
        public DataTable LoadAgelgayShumetLetter(int shumetId)
        {
            return _db.GetDataTable("SELECT p.Agelglot_Shumet_Name, " + SpecialRepresentationsController.Name("a") + ", " + SpecialRepresentationsController.Name("b") + ", s.Start_Date, s.End_Date FROM ShumetShiret s " +
                "JOIN AgelglotShumet p ON p.Id = s.Shumet_Ayinet JOIN Agelgay a ON a.Id = s.Agelgay_Id LEFT JOIN Agelgay b ON b.Id = s.Boss_UserID " +
                "WHERE s.Id = @Id", SqliteDatabase.Parameters("@Id", shumetId));
        }

        /// <summary>Adds an appointment (keys Shumet_Ayinet, Agelgay_Sim, Start_Date, End_Date, Description, UserID). True = saved.</summary>
        public bool SaveShumetData(Dictionary<string, string> data)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql("ShumetShiret", Columns), Values(data));
        }

        /// <summary>Changes the appointment data["Id"], with the same keys as SaveShumetData. True = updated.</summary>
        public bool UpdateShumetData(Dictionary<string, string> data)
        {
            var values = Values(data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("ShumetShiret", Columns), values);
        }

        private static Dictionary<string, object> Values(Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters("@Shumet_Ayinet", data["Shumet_Ayinet"], "@Agelgay_Id", data["Agelgay_Sim"],
                "@Start_Date", AgelgayInformationController.Gregorian(data["Start_Date"]), "@End_Date", AgelgayInformationController.Gregorian(data["End_Date"]),
                "@Description", data["Description"], "@Boss_UserID", data["UserID"]);
        }

        /// <summary>Appointments starting in the range (inclusive, by day): [0] position, [1] holder, [2] who appointed him, [3] start, [4] end, [5] the holder's phones.</summary>
        public DataTable ShumetShiretListReport(DateTime start, DateTime end)
        {
            return ShumetShiretListReport(0, start, end);
        }

        /// <summary>The same for one position (AgelglotShumet id); 0 all.</summary>
        public DataTable ShumetShiretListReport(int typeId, DateTime start, DateTime end)
        {
            return _db.GetDataTable("SELECT p.Agelglot_Shumet_Name, " + SpecialRepresentationsController.Name("a") + ", " + SpecialRepresentationsController.Name("b") +
                ", s.Start_Date, s.End_Date, (SELECT GROUP_CONCAT(Phone, ', ') FROM AgelgayPhone WHERE Agelgay_Id = s.Agelgay_Id) FROM ShumetShiret s " +
                "JOIN AgelglotShumet p ON p.Id = s.Shumet_Ayinet JOIN Agelgay a ON a.Id = s.Agelgay_Id LEFT JOIN Agelgay b ON b.Id = s.Boss_UserID " +
                "WHERE date(s.Start_Date) BETWEEN @Start AND @End AND (@Type = 0 OR s.Shumet_Ayinet = @Type) ORDER BY s.Id",
                ZENNORIA.Report.HouseListReportsController.Range(start, end, "@Type", typeId));
        }
    }
}
