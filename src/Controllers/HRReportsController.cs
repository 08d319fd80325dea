using System;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.Report
{
    /// <summary>
    /// The HR list reports' rows (ReportCode loaders). Every range is inclusive and compared by day; an overload with
    /// departementId keeps one service sector (AgelglotZerf id). Leaves, promotions/transfers, suspensions/dismissals/
    /// retirements/deaths and representations are listed once HR has carried them out (HR_Confirmation '1'), with the
    /// names of the HR and boss staff members who confirmed them.
    /// </summary>
    public class HRReportsController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        // A staff member's status now: 6 dead, 5 retired, 4 dismissed, 3 suspended (not yet lifted), 2 on annual leave
        // (not yet back), 7 standing in for someone today, else 1 at work.
        private const string Status = "IFNULL((SELECT s.Type FROM Sinbet_Egeda_Mot_Tureta s WHERE s.Agelgay_Id = a.Id AND s.HR_Confirmation = '1' " +
            "AND (s.Type <> '3' OR s.Returned IS NULL) ORDER BY s.Type DESC LIMIT 1), CASE " +
            "WHEN EXISTS (SELECT 1 FROM AnnualLeave l WHERE l.Agelgay_Id = a.Id AND l.HR_Confirmation = '1' AND l.Returned_Date IS NULL) THEN '2' " +
            "WHEN EXISTS (SELECT 1 FROM Wukilna w WHERE w.Tewokay_Id = a.Id AND w.HR_Confirmation = '1' " +
            "AND date('now') BETWEEN date(w.Start_Date) AND date(w.End_Date)) THEN '7' ELSE '1' END)";

        /// <summary>Family members registered in the range: [0] staff member, [1] family member, [2] gender code ("0" female), [3] birth date, [4] relationship, [5] livelihood, [6] registration date.</summary>
        public DataTable LoadAgelgayFamilyList(DateTime start, DateTime end)
        {
            return Select("SELECT " + Name("a.Agelgay_") + ", " + Name("f.Family_") + ", f.Family_Gender, f.Family_Birth_Date, r.Family_Relation_Ship_Name, " +
                "m.Metedaderia_Name, f.Registration_Date FROM AgelgayFamily f JOIN Agelgay a ON a.Id = f.Agelgay_Id " +
                "LEFT JOIN FamilyRelationship r ON r.Id = f.Family_Relationship LEFT JOIN Metedaderia m ON m.Id = f.Family_Metedaderia " +
                "WHERE date(f.Registration_Date) BETWEEN @Start AND @End ORDER BY f.Id", start, end, 0);
        }

        /// <summary>References registered in the range: [0] staff member, [1] reference, [2] livelihood, [3] birth date, [4] registration date, [5] phone, [6] address.</summary>
        public DataTable LoadReferenceListReport(DateTime start, DateTime end)
        {
            return Select("SELECT " + Name("a.Agelgay_") + ", " + Name("r.Reference_") + ", m.Metedaderia_Name, r.Reference_Birth_Date, r.Registration_Date, " +
                "r.Reference_Phone, TRIM(IFNULL(g.Region_Name, '') || ' ' || IFNULL(w.Woreda_Name, '') || ' ' || IFNULL(r.Reference_Menoria_Kebele, '')) " +
                "FROM AgelgayReference r JOIN Agelgay a ON a.Id = r.Agelgay_Id LEFT JOIN Metedaderia m ON m.Id = r.Reference_Metedaderia " +
                "LEFT JOIN Region g ON g.Id = r.Reference_Menoria_Kelil LEFT JOIN Woreda w ON w.Id = r.Reference_Menoria_Woreda " +
                "WHERE date(r.Registration_Date) BETWEEN @Start AND @End ORDER BY r.Id", start, end, 0);
        }

        /// <summary>Annual leaves starting in the range: [0] staff member, [1] sector id, [2] start, [3] end, [4] days left, [5] HR's confirmation date, [6] HR, [7] boss.</summary>
        public DataTable LoadAnnuaLeaveListReport(DateTime start, DateTime end)
        {
            return AnnualLeaves("h", "b", start, end, 0);
        }

        /// <summary>The same for one sector, the names the other way round: [6] boss, [7] HR.</summary>
        public DataTable LoadAnnuaLeaveListReport(int departementId, DateTime start, DateTime end)
        {
            return AnnualLeaves("b", "h", start, end, departementId);
        }

        /// <summary>Deaths in the range: [0] staff member, [1] sector, [2] date, [3] reason, [4] HR, [5] boss.</summary>
        public DataTable LoadDeathList(DateTime start, DateTime end)
        {
            return LoadDeathList(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadDeathList(int departementId, DateTime start, DateTime end)
        {
            return Sinbet("6", "z.Agelglot_Zerf_Name, x.Start_Date, x.Reason", start, end, departementId);
        }

        /// <summary>Dismissals in the range: [0] staff member, [1] sector, [2] date, [3] reason, [4] HR, [5] boss.</summary>
        public DataTable LoadYetesenabetuAgelgayochList(DateTime start, DateTime end)
        {
            return LoadYetesenabetuAgelgayochList(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadYetesenabetuAgelgayochList(int departementId, DateTime start, DateTime end)
        {
            return Sinbet("4", "z.Agelglot_Zerf_Name, x.Start_Date, x.Reason", start, end, departementId);
        }

        /// <summary>Suspensions starting in the range: [0] staff member, [1] sector, [2] recorded, [3] start, [4] end, [5] reason, [6] HR, [7] boss.</summary>
        public DataTable LoadYetageduAgelgayochList(DateTime start, DateTime end)
        {
            return LoadYetageduAgelgayochList(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadYetageduAgelgayochList(int departementId, DateTime start, DateTime end)
        {
            return Sinbet("3", "z.Agelglot_Zerf_Name, x.Record_Date, x.Start_Date, x.End_Date, x.Reason", start, end, departementId);
        }

        /// <summary>Retirements in the range: [0] staff member, [1] sector id, [2] date, [3] HR, [4] boss.</summary>
        public DataTable LoadTureegnaAgelgayochList(DateTime start, DateTime end)
        {
            return LoadTureegnaAgelgayochList(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadTureegnaAgelgayochList(int departementId, DateTime start, DateTime end)
        {
            return Sinbet("5", "IFNULL(a.Agelgay_Yesira_Zerf, 0), x.Start_Date", start, end, departementId);
        }

        /// <summary>Promotions and transfers in the range: [0] staff member, [1] change type ("1" promotion), [2] old sector id, [3] new sector id, [4] date, [5] HR, [6] boss.</summary>
        public DataTable LoadEEdgetZiwuwurListReport(DateTime start, DateTime end)
        {
            return Confirmed("EdgetZiwuwur x JOIN Agelgay a ON a.Id = x.Agelgay_Id", "x.Change_Type, IFNULL(x.Current_Sira_Zerf, 0), x.Next_Sira_Zerf, x.Edget_Date",
                "x.Edget_Date", "a.Agelgay_Yesira_Zerf", start, end, 0);
        }

        /// <summary>Representations starting in the range: [0] the staff member standing in, [1] the person represented, [2] sector id, [3] start, [4] end, [5] reason, [6] HR, [7] boss.</summary>
        public DataTable LoadWukilinaReportList(DateTime start, DateTime end)
        {
            return LoadWukilinaReportList(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadWukilinaReportList(int departementId, DateTime start, DateTime end)
        {
            return Confirmed("Wukilna x JOIN Agelgay a ON a.Id = x.Tewokay_Id", Name("x.") + ", IFNULL(x.Agelglot_Zerf, 0), x.Start_Date, x.End_Date, x.Reason",
                "x.Start_Date", "x.Agelglot_Zerf", start, end, departementId);
        }

        /// <summary>Parish-council members registered in the range: [0] name, [1] baptismal name, [2] birth date, [3] gender ("1" female), [4] livelihood, [5] address, [6] registration date, [7] member id.</summary>
        public DataTable LoadSebekaGubaeAbalListReportt(DateTime start, DateTime end)
        {
            return Select("SELECT " + Name("s.Abal_") + ", s.Abal_Kirstina_Sim, s.Abal_Birth_Date, s.Abal_Gender, m.Metedaderia_Name, " +
                "TRIM(IFNULL(g.Region_Name, '') || ' ' || IFNULL(w.Woreda_Name, '') || ' ' || IFNULL(s.Abal_Living_Kebele, '')), s.Registration_Date, s.Id " +
                "FROM SebekaGubaeAbal s LEFT JOIN Metedaderia m ON m.Id = s.Abal_Metedaderia LEFT JOIN Region g ON g.Id = s.Abal_Living_Region " +
                "LEFT JOIN Woreda w ON w.Id = s.Abal_Living_Woreda WHERE date(s.Registration_Date) BETWEEN @Start AND @End ORDER BY s.Id", start, end, 0);
        }

        /// <summary>Members' family members registered in the range: [0] member, [1] family member, [2] baptismal name, [3] birth date, [4] gender ("1" female), [5] livelihood, [6] registration date, [7] relationship.</summary>
        public DataTable LoadSebekaGubaeAbalFamilyListReportt(DateTime start, DateTime end)
        {
            return Select("SELECT " + Name("s.Abal_") + ", " + Name("f.Family_") + ", f.Family_Kirstina_Sim, f.Family_Birth_Date, f.Family_Gender, m.Metedaderia_Name, " +
                "f.Registration_Date, r.Family_Relation_Ship_Name FROM SebekaGubaeAbalFamily f JOIN SebekaGubaeAbal s ON s.Id = f.Abal_Id " +
                "LEFT JOIN Metedaderia m ON m.Id = f.Family_Metedaderia LEFT JOIN FamilyRelationship r ON r.Id = f.Family_Relationship " +
                "WHERE date(f.Registration_Date) BETWEEN @Start AND @End ORDER BY f.Id", start, end, 0);
        }

        /// <summary>Children baptised in the range: [0] father, [1] mother, [2] child, [3] birth date, [4] baptism date, [5] baptismal name, [6] gender ("0" female), [7] godparent, [8] priest, [9] registration date.</summary>
        public DataTable LoadLoadEletKirstinaList(DateTime start, DateTime end)
        {
            return Select("SELECT Father_Full_Name, Mother_Full_Name, Baby_Full_Name, Baby_Birth_Date, Baby_Kirstna_Date, Baby_Kirstna_Sim, Baby_Gender, " +
                "Kirstna_Abat_Sim, Kirstna_Yanesut_Kahin_Sim, Registration_Date FROM EletKirstina " +
                "WHERE date(Baby_Kirstna_Date) BETWEEN @Start AND @End ORDER BY Baby_Kirstna_Date, Id", start, end, 0);
        }

        /// <summary>Staff at work (status 1) employed in the range: [0] name, [1] employment date, [2] salary, [3] sector.</summary>
        public DataTable LoadEmploryeeListReportWithTme(DateTime start, DateTime end)
        {
            return LoadEmploryeeListReportWithDepartment(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadEmploryeeListReportWithDepartment(int departementId, DateTime start, DateTime end)
        {
            return Select("SELECT Name, Employed, Salary, Sector FROM (" + Staff + ") WHERE Status = '1'", start, end, departementId);
        }

        /// <summary>All staff employed in the range: [0] name, [1] employment date, [2] salary, [3] sector, [4] status code (1 at work, 2 annual leave, 3 suspended, 4 dismissed, 5 retired, 6 dead, 7 standing in).</summary>
        public DataTable LoadAllEmploryeeListReportWithTme(DateTime start, DateTime end)
        {
            return LoadAllEmploryeeListReportWithTme(0, start, end);
        }

        /// <summary>The same for one sector.</summary>
        public DataTable LoadAllEmploryeeListReportWithTme(int departementId, DateTime start, DateTime end)
        {
            return Select(Staff, start, end, departementId);
        }

        private static readonly string Staff = "SELECT " + Name("a.Agelgay_") + " AS Name, a.Agelgay_Yekitir_Ken AS Employed, IFNULL(a.Agelgay_Demoz, 0) AS Salary, z.Agelglot_Zerf_Name AS Sector, " + Status + " AS Status " +
            "FROM Agelgay a LEFT JOIN AgelglotZerf z ON z.Id = a.Agelgay_Yesira_Zerf " +
            "WHERE date(a.Agelgay_Yekitir_Ken) BETWEEN @Start AND @End AND (@Zerf = 0 OR a.Agelgay_Yesira_Zerf = @Zerf) ORDER BY a.Id";

        private DataTable AnnualLeaves(string first, string second, DateTime start, DateTime end, int departementId)
        {
            return Confirmed("AnnualLeave x JOIN Agelgay a ON a.Id = x.Agelgay_Id", "IFNULL(a.Agelgay_Yesira_Zerf, 0), x.Start_Date, x.End_Date, " +
                "IFNULL(x.Available_Days, 0) - IFNULL(x.Requested_Days, 0), x.HR_Confirmation_Date", "x.Start_Date", "a.Agelgay_Yesira_Zerf",
                start, end, departementId, first, second);
        }

        private DataTable Sinbet(string type, string columns, DateTime start, DateTime end, int departementId)
        {
            return Confirmed("Sinbet_Egeda_Mot_Tureta x JOIN Agelgay a ON a.Id = x.Agelgay_Id AND x.Type = '" + type + "'", columns,
                "x.Start_Date", "a.Agelgay_Yesira_Zerf", start, end, departementId);
        }

        // Records of a table x joined to their staff member a that HR has carried out, dated in the range: the staff
        // member's name, the columns, then the names of the two confirming staff members (h HR, b boss) in the order given.
        private DataTable Confirmed(string from, string columns, string date, string sector, DateTime start, DateTime end, int departementId,
            string first = "h", string second = "b")
        {
            return Select("SELECT " + Name("a.Agelgay_") + ", " + columns + ", " + Name(first + ".Agelgay_") + ", " + Name(second + ".Agelgay_") +
                " FROM " + from + " LEFT JOIN AgelglotZerf z ON z.Id = a.Agelgay_Yesira_Zerf LEFT JOIN Agelgay h ON h.Id = x.HR_UserID " +
                "LEFT JOIN Agelgay b ON b.Id = x.Boss_UserID WHERE x.HR_Confirmation = '1' AND date(" + date + ") BETWEEN @Start AND @End " +
                "AND (@Zerf = 0 OR " + sector + " = @Zerf) ORDER BY " + date + ", x.Id", start, end, departementId);
        }

        /// <summary>A staff member for his recruitment letter: [0] spiritual title, [1] secular title, [2] name, [3] employment date,
        /// [4] salary, [5] service sector, [6] staff id of the boss whose name the recruitment's decision holds, [7] staff id of the HR user
        /// who carried it out.</summary>
        public DataTable LoadEmployeInformationForLetter(int employeeId)
        {
            return _db.GetDataTable("SELECT mm.Maereg_Name, am.Maereg_Name, " + Name("a.Agelgay_") + ", a.Agelgay_Yekitir_Ken, a.Agelgay_Demoz, " +
                "z.Agelglot_Zerf_Name, (SELECT b.Id FROM Agelgay b WHERE " + Name("b.Agelgay_") + " = a.Boss_Name LIMIT 1), " +
                "(SELECT u.Agelgay_ID FROM Users u WHERE u.Id = a.HR_Confirmed_By) FROM Agelgay a LEFT JOIN Maereg mm ON mm.Id = a.Agelgay_Menfesawi_Maereg " +
                "LEFT JOIN Maereg am ON am.Id = a.Agelgay_Alemawi_Maereg LEFT JOIN AgelglotZerf z ON z.Id = a.Agelgay_Yesira_Zerf WHERE a.Id = @Id",
                SqliteDatabase.Parameters("@Id", employeeId));
        }

        private DataTable Select(string sql, DateTime start, DateTime end, int departementId)
        {
            return _db.GetDataTable(sql, SqliteDatabase.Parameters("@Start", start.ToString("yyyy-MM-dd"), "@End", end.ToString("yyyy-MM-dd"),
                "@Zerf", departementId));
        }

        // A full name from the First_Name, Middle_Name and Last_Name columns that follow the prefix ("a.Agelgay_").
        private static string Name(string prefix)
        {
            return "REPLACE(TRIM(IFNULL(" + prefix + "First_Name, '') || ' ' || IFNULL(" + prefix + "Middle_Name, '') || ' ' || IFNULL(" + prefix + "Last_Name, '')), '  ', ' ')";
        }
    }
}
