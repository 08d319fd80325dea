using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Staff (agelgay) records: table Agelgay with its phones (AgelgayPhone) and trainings (AgelgayAbnetTemhrt),
    /// family members and references. Dates come as Ethiopian text and are stored as Gregorian dates.</summary>
    public class AgelgayInformationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();
        /// <summary>The removals asked for since the last write; they run in the next write's transaction.</summary>
        private Action<Func<string, IDictionary<string, object>, object>> _removals;

        internal const string FullName = "TRIM(Agelgay_First_Name || ' ' || IFNULL(Agelgay_Middle_Name, '') || ' ' || IFNULL(Agelgay_Last_Name, ''))";

        /// <summary>All staff: [0] id, [1] full name.</summary>
        public DataTable LoadAgelgayInformation()
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay ORDER BY Id");
        }

        /// <summary>Staff for the address and photo tabs: [0] id, [1] full name.</summary>
        public DataTable LoadAgelgayInformationForAddresssAndPhoto()
        {
            return LoadAgelgayInformation();
        }

        /// <summary>Staff for the family and reference pages: [0] id, [1] full name.</summary>
        public DataTable LoadAgelgayInformationForFamilyAndReference()
        {
            return LoadAgelgayInformation();
        }

        /// <summary>Staff basic data (column = dictionary key), LoaAgelgayInformation [1]-[12].</summary>
        private static readonly string[][] BasicFields = Same("Agelgay_Menfesawi_Maereg", "Agelgay_Alemawi_Maereg", "Agelgay_First_Name",
            "Agelgay_Middle_Name", "Agelgay_Last_Name", "Agelgay_Kirstna_Sim", "Agelgay_Gender", "Agelgay_Yetwulid_Zemen",
            "Agelgay_Yetmhrt_Dereja", "Agelgay_Yekitir_Ken", "Agelgay_Yesira_Zerf", "Agelgay_Demoz");

        /// <summary>Staff birth and living address (column = dictionary key), LoaAgelgayInformation [13]-[23].</summary>
        private static readonly string[][] AddressFields = Same("Agelgay_Yetwuld_Hager", "Agelgay_Yetwuld_Kelil", "Agelgay_Yetwuld_Zone",
            "Agelgay_Yetwuld_Woreda", "Agelgay_Yetwuld_Kebele", "Agelgay_Menoria_Hager", "Agelgay_Menoria_Kelil", "Agelgay_Menoria_Zone",
            "Agelgay_Menoria_Woreda", "Agelgay_Menoria_Kebele", "Agelgay_Menoria_House_No");

        /// <summary>Everything the all-in-one staff page sends: basic data, address, description.</summary>
        private static readonly string[][] AllFields = BasicFields.Concat(AddressFields).Concat(Same("Agelgay_Description")).ToArray();

        /// <summary>Columns given as Ethiopian date text.</summary>
        private static readonly HashSet<string> DateColumns = new HashSet<string> { "Agelgay_Yetwulid_Zemen", "Agelgay_Yekitir_Ken",
            "Family_Birth_Date", "Reference_Birth_Date", "Edget_Date", "Start_Date", "End_Date", "Record_Date", "Abal_Birth_Date", "Registration_Date" };

        /// <summary>Family members (table AgelgayFamily): column and dictionary key, in the order LoadFamilyInformation(int) returns them from [1].</summary>
        private static readonly string[][] FamilyFields =
        {
            new[] { "Family_Relationship", "Relation_Ship" }, new[] { "Agelgay_Id", "Agelgay_Name" },
            new[] { "Family_First_Name", "Family_First_Name" }, new[] { "Family_Middle_Name", "Family_Middle_Name" },
            new[] { "Family_Last_Name", "Famly_Last_Name" }, new[] { "Family_Kirstina_Sim", "Family_Kirstina_Sim" },
            new[] { "Family_Gender", "Family_Gender" }, new[] { "Family_Birth_Date", "Family_Birth_Date" },
            new[] { "Family_Temehrt_Dereja", "Family_Temehrt_Dereja" }, new[] { "Family_Metedaderia", "Family_Metedaderia" },
            new[] { "Family_Description", "Family_Description" },
        };

        /// <summary>References (table AgelgayReference): column and dictionary key, in the order LoadReferenceInformation(int) returns them from [1].</summary>
        private static readonly string[][] ReferenceFields =
        {
            new[] { "Agelgay_Id", "Agelgay_Reference_Name" }, new[] { "Reference_First_Name", "Reference_First_Name" },
            new[] { "Reference_Middle_Name", "Reference_Middle_Name" }, new[] { "Reference_Last_Name", "Reference_Last_Name" },
            new[] { "Reference_Kirstina_Sim", "Reference_Kirstina_Sim" }, new[] { "Reference_Gender", "Reference_Gender" },
            new[] { "Reference_Birth_Date", "Reference_Birth_Date" }, new[] { "Reference_Mesria_Bet", "Reference_Mesria_Bet" },
            new[] { "Reference_Metedaderia", "Reference_Metedaderia" }, new[] { "Reference_Worhawi_Gebi", "Reference_Worhawi_Gebi" },
            new[] { "Reference_Menoria_Hager", "Reference_Menoria_Hager" }, new[] { "Reference_Menoria_Kelil", "Reference_Menoria_Kelil" },
            new[] { "Reference_Menoria_Zone", "Reference_Menoria_Zone" }, new[] { "Reference_Menoria_Woreda", "Reference_Menoria_Woreda" },
            new[] { "Reference_Menoria_Kebele", "Reference_Menoria_Kebele" }, new[] { "Reference_Menoria_House_No", "Reference_Menoria_House_No" },
            new[] { "Reference_Description", "Reference_Description" }, new[] { "Reference_Phone", "Reference_Phone" },
        };

        /// <summary>All family members: [0] id, [1] the member's name with the staff member's in brackets.</summary>
        public DataTable LoadFamilyInformation()
        {
            return ListOf("AgelgayFamily", "Family");
        }

        /// <summary>One family member: [0] id, then FamilyFields in order; the birth date as a DateTime.</summary>
        public DataTable LoadFamilyInformation(int familyId)
        {
            return Record("AgelgayFamily", FamilyFields, familyId);
        }

        /// <summary>Adds a family member; the birth date comes as Ethiopian text. True = saved.</summary>
        public bool SaveFamilyData(Dictionary<string, string> data)
        {
            return Insert("AgelgayFamily", FamilyFields, data);
        }

        /// <summary>Changes the family member data["Id"]. True = updated.</summary>
        public bool UpdateFamilyData(Dictionary<string, string> data)
        {
            return Update("AgelgayFamily", FamilyFields, data);
        }

        /// <summary>All references: [0] id, [1] the reference's name with the staff member's in brackets.</summary>
        public DataTable LoadReferenceInformation()
        {
            return ListOf("AgelgayReference", "Reference");
        }

        /// <summary>One reference: [0] id, then ReferenceFields in order; the birth date as a DateTime.</summary>
        public DataTable LoadReferenceInformation(int referenceId)
        {
            return Record("AgelgayReference", ReferenceFields, referenceId);
        }

        /// <summary>Adds a reference; its one phone is a field of the dictionary, so the phone table (always empty) is not read. True = saved.</summary>
        public bool SaveReferenceData(Dictionary<string, string> data, DataTable phones)
        {
            return Insert("AgelgayReference", ReferenceFields, data);
        }

        /// <summary>A reference's address: [0] id, [1] country, [2] region, [3] zone, [4] woreda, [5] kebele, [6] house no, [7] phone.</summary>
        public DataTable LoadReferenceAdressData(int referenceId)
        {
            return _db.GetDataTable("SELECT Id, Reference_Menoria_Hager, Reference_Menoria_Kelil, Reference_Menoria_Zone, Reference_Menoria_Woreda, " +
                "Reference_Menoria_Kebele, Reference_Menoria_House_No, Reference_Phone FROM AgelgayReference WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", referenceId));
        }

        /// <summary>Changes the reference data["Id"]. True = updated.</summary>
        public bool UpdateReferenceInformation(Dictionary<string, string> data)
        {
            return Update("AgelgayReference", ReferenceFields, data);
        }

        /// <summary>Staff whose full name contains the text: [0] id, [1] full name.</summary>
        public DataTable SearchAgelgayInformationWithName(string name)
        {
            return Search(FullName + " LIKE '%' || @Name || '%'", "@Name", name);
        }

        /// <summary>Staff of a department (AgelglotZerf id): [0] id, [1] full name.</summary>
        public DataTable SearchAgelgayInformationWithDepartment(int agelglotZerfId)
        {
            return Search("Agelgay_Yesira_Zerf = @Zerf", "@Zerf", agelglotZerfId);
        }

        /// <summary>Staff of a department whose full name contains the text: [0] id, [1] full name.</summary>
        public DataTable SearchAgelgayInformationWithNameAndDepartment(string name, int agelglotZerfId)
        {
            return Search(FullName + " LIKE '%' || @Name || '%' AND Agelgay_Yesira_Zerf = @Zerf", "@Name", name, "@Zerf", agelglotZerfId);
        }

        /// <summary>One staff member: [0] id, [1]-[12] basic data, [13]-[23] birth and living address, [24] description,
        /// [25] boss approval ('1'), [26] boss comment, [27] boss approval date, [28] HR confirmation ('1'),
        /// [29] HR confirmation date, [30] photo; dates as DateTime.</summary>
        public DataTable LoaAgelgayInformation(int employeeId)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", AllFields.Select(f => f[0])) + ", Boss_Confirmation, Boss_Comment, " +
                "Boss_Confirmation_Date, HR_Confirmation, HR_Confirmation_Date, Agelgay_Photo FROM Agelgay WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>As LoaAgelgayInformation; the recruitment letter is printed when [25] and [28] are both '1'.</summary>
        public DataTable LoaAgelgayInformationForLetter(int employeeId)
        {
            return LoaAgelgayInformation(employeeId);
        }

        /// <summary>The recruitment letter: [0] id, [1] full name, [2] employment date, [3] department, [4] salary,
        /// [5] name of the HR user who carried the recruitment out, [6] boss name.</summary>
        public DataTable LoadEmployeInformationForRecitmentLetter(int employeeId)
        {
            return _db.GetDataTable("SELECT a.Id, " + FullName + ", a.Agelgay_Yekitir_Ken, z.Agelglot_Zerf_Name, a.Agelgay_Demoz, " +
                "(SELECT " + FullName + " FROM Users u JOIN Agelgay h ON h.Id = u.Agelgay_ID WHERE u.Id = a.HR_Confirmed_By), a.Boss_Name " +
                "FROM Agelgay a LEFT JOIN AgelglotZerf z ON z.Id = a.Agelgay_Yesira_Zerf WHERE a.Id = @Id",
                SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>A staff member's full name ("" when there is none).</summary>
        public string GetFullNameById(int employeeId)
        {
            return Convert.ToString(_db.ExecuteScalar("SELECT " + FullName + " FROM Agelgay WHERE Id = @Id", SqliteDatabase.Parameters("@Id", employeeId)));
        }

        /// <summary>Lifts suspension smetId of staff member agelgayId, recording the lifting user (staff id) and today. True = lifted.</summary>
        public bool UpdateEgedaInfo(int agelgayId, int smetId, int userId)
        {
            return _db.TryExecute("UPDATE Sinbet_Egeda_Mot_Tureta SET Returned = '1', Returned_Date = @Today, Returned_By = @User " +
                "WHERE Id = @Id AND Agelgay_Id = @Agelgay AND Type = '3' AND Returned IS NULL",
                SqliteDatabase.Parameters("@Today", DateTime.Today, "@User", userId, "@Id", smetId, "@Agelgay", agelgayId));
        }

        /// <summary>The staff member's trainings: [0] link id, [1] training (AbnetTemhrtDereja) id.</summary>
        public DataTable LoadAbnetData(int employeeId)
        {
            return _db.GetDataTable("SELECT Id, Abnet_Temhrt_Dereja_Id FROM AgelgayAbnetTemhrt WHERE Agelgay_Id = @Id ORDER BY Id",
                SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>The staff member's phones as the phone grid binds them: PhoneType (name), Phone, PhoneTypeId, Id.</summary>
        public DataTable LoadAdressData(int employeeId)
        {
            return Phones(_db, "AgelgayPhone", "Agelgay_Id", employeeId);
        }

        /// <summary>The phones in phoneTable whose ownerColumn is ownerId, as the phone grids bind them: PhoneType (name), Phone, PhoneTypeId, Id.</summary>
        internal static DataTable Phones(SqliteDatabase db, string phoneTable, string ownerColumn, int ownerId)
        {
            return db.GetDataTable("SELECT t.Phone_Type_Name AS PhoneType, p.Phone AS Phone, p.Phone_Type_Id AS PhoneTypeId, p.Id AS Id " +
                "FROM " + phoneTable + " p LEFT JOIN PhoneType t ON t.Id = p.Phone_Type_Id WHERE p." + ownerColumn + " = @Id ORDER BY p.Id",
                SqliteDatabase.Parameters("@Id", ownerId));
        }

        /// <summary>Removes the staff member's trainings with the next write through this controller, so a failed write keeps them.</summary>
        public void RemoveAbnetTemhrtoch(int employeeId)
        {
            _removals += run => run("DELETE FROM AgelgayAbnetTemhrt WHERE Agelgay_Id = @Id", SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>Removes the staff member's phones with the next write through this controller, so a failed write keeps them.</summary>
        public void RemovePhoneAdrees(int employeeId)
        {
            _removals += run => run("DELETE FROM AgelgayPhone WHERE Agelgay_Id = @Id", SqliteDatabase.Parameters("@Id", employeeId));
        }

        /// <summary>Adds a staff member's basic data (registered by data["UserID"]) with the ticked trainings. True = saved.</summary>
        public bool SaveAgelgayBasicData(Dictionary<string, string> data, DataTable trainings)
        {
            var values = Values(BasicFields, data);
            values["@Registered_By"] = data["UserID"] == "" ? null : data["UserID"];
            return Write(null, values, null, false, trainings);
        }

        /// <summary>Changes the basic data of staff member data["Id"] and adds the trainings (the old ones, which the page asks to remove first, go in the same write).</summary>
        public bool UpdateAgelgayBasicData(Dictionary<string, string> data, DataTable trainings)
        {
            return Write(data["Id"], Values(BasicFields, data), null, false, trainings);
        }

        /// <summary>Sets the address of staff member data["Id"] and adds every phone row. True = saved.</summary>
        public bool SaveAgelgayAddressData(Dictionary<string, string> data, DataTable phones)
        {
            return Write(data["Id"], Values(AddressFields, data), phones, false, null);
        }

        /// <summary>As SaveAgelgayAddressData (the staff member has no stored phones).</summary>
        public bool UpdateAgelgayAddressWithPhone(Dictionary<string, string> data, DataTable phones)
        {
            return SaveAgelgayAddressData(data, phones);
        }

        /// <summary>As SaveAgelgayAddressData (the stored phones go in the same write, as the page asked first).</summary>
        public bool UpdateAgelgayAddressWithadditionalPhone(Dictionary<string, string> data, DataTable phones)
        {
            return SaveAgelgayAddressData(data, phones);
        }

        /// <summary>Sets the address of staff member data["Id"]; phone rows with an Id are changed, the others added.</summary>
        public bool UpdateAgelgayAddressWithPhoneChangeInformation(Dictionary<string, string> data, DataTable phones)
        {
            return Write(data["Id"], Values(AddressFields, data), phones, true, null);
        }

        /// <summary>Sets a staff member's description and photo; a null photo keeps the stored one. True = saved.</summary>
        public bool SaveAgelgayPhotoWithDescription(int employeeId, string description, byte[] photo)
        {
            return Write(employeeId.ToString(), WithPhoto(SqliteDatabase.Parameters("@Agelgay_Description", description), photo), null, false, null);
        }

        /// <summary>Adds a staff member with basic data, address, description, phones, trainings and photo (may be null). True = saved.</summary>
        public bool SaveAgelgayData(Dictionary<string, string> data, DataTable phones, DataTable trainings, byte[] photo)
        {
            return Write(null, WithPhoto(Values(AllFields, data), photo), phones, false, trainings);
        }

        /// <summary>Changes everything of staff member data["Id"] and adds every phone row; a null photo keeps the stored one.</summary>
        public bool UpdateAgelgayNewPhone(Dictionary<string, string> data, DataTable phones, DataTable trainings, byte[] photo)
        {
            return Write(data["Id"], WithPhoto(Values(AllFields, data), photo), phones, false, trainings);
        }

        /// <summary>As UpdateAgelgayNewPhone, but phone rows with an Id are changed rather than added.</summary>
        public bool UpdateAgelgayInformation(Dictionary<string, string> data, DataTable phones, DataTable trainings, byte[] photo)
        {
            return Write(data["Id"], WithPhoto(Values(AllFields, data), photo), phones, true, trainings);
        }

        /// <summary>The id of the staff member with this full name; 0 when there is none.</summary>
        public int GetIdByFullName(string fullName)
        {
            return Convert.ToInt32(_db.ExecuteScalar("SELECT Id FROM Agelgay WHERE " + FullName + " = @Name ORDER BY Id LIMIT 1",
                SqliteDatabase.Parameters("@Name", fullName)) ?? 0);
        }

        private DataTable ListOf(string table, string prefix)
        {
            return _db.GetDataTable("SELECT t.Id, TRIM(" + prefix + "_First_Name || ' ' || IFNULL(" + prefix + "_Middle_Name, '') || ' ' || IFNULL(" +
                prefix + "_Last_Name, '')) || ' (' || " + FullName + " || ')' FROM " + table + " t JOIN Agelgay a ON a.Id = t.Agelgay_Id ORDER BY t.Id");
        }

        private DataTable Record(string table, string[][] fields, int id)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", fields.Select(f => f[0])) + " FROM " + table + " WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        private bool Insert(string table, string[][] fields, Dictionary<string, string> data)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql(table, fields.Select(f => f[0])), Values(fields, data));
        }

        private bool Update(string table, string[][] fields, Dictionary<string, string> data)
        {
            var values = Values(fields, data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql(table, fields.Select(f => f[0])), values);
        }

        /// <summary>The parameters of a row; a date given as Ethiopian text ("መስከረም 1, 2017") is stored as its Gregorian date.</summary>
        internal static Dictionary<string, object> Values(string[][] fields, Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters(fields.SelectMany(f => new object[] { "@" + f[0],
                DateColumns.Contains(f[0]) ? Gregorian(data[f[1]]) : data[f[1]] }).ToArray());
        }

        /// <summary>Turns the columns' "MM/dd/yyyy" text (SQLite's strftime('%m/%d/%Y', ...)) into Ethiopian date text, for a certificate.</summary>
        internal static void ToEthiopian(DataTable table, params string[] columns)
        {
            foreach (DataRow row in table.Rows)
                foreach (string column in columns.Where(c => row[c] is string))
                    row[column] = new DateConverter().ConvertToEthiopian2((string)row[column]);
        }

        /// <summary>Ethiopian date text ("መስከረም 1, 2017") as its Gregorian DateTime; empty text stays empty.</summary>
        internal static object Gregorian(string ethiopian)
        {
            return string.IsNullOrEmpty(ethiopian) ? (object)ethiopian
                : DateTime.ParseExact(new DateConverter().ConvertToGregorian(ethiopian), "M/d/yyyy", CultureInfo.InvariantCulture);
        }

        private DataTable Search(string where, params object[] parameters)
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay WHERE " + where + " ORDER BY Id", SqliteDatabase.Parameters(parameters));
        }

        /// <summary>Fields whose column and dictionary key are the same.</summary>
        internal static string[][] Same(params string[] columns)
        {
            return columns.Select(c => new[] { c, c }).ToArray();
        }

        private static Dictionary<string, object> WithPhoto(Dictionary<string, object> values, byte[] photo)
        {
            if (photo != null) values["@Agelgay_Photo"] = photo;
            return values;
        }

        /// <summary>Write of the Agelgay row with its phones (AgelgayPhone) and its trainings (Name_Id).</summary>
        private bool Write(string id, Dictionary<string, object> values, DataTable phones, bool phonesById, DataTable trainings)
        {
            return Write(_db, "Agelgay", "AgelgayPhone", "Agelgay_Id", id, values, phones, phonesById, (run, rowId) =>
            {
                foreach (DataRow training in trainings == null ? new DataRow[0] : trainings.Select())
                    run("INSERT INTO AgelgayAbnetTemhrt (Agelgay_Id, Abnet_Temhrt_Dereja_Id) VALUES (@Agelgay, @Training)",
                        SqliteDatabase.Parameters("@Agelgay", rowId, "@Training", training["Name_Id"].ToString()));
            }, _removals);
        }

        /// <summary>
        /// One transaction: the row of table (added when id is null, else row id, which must exist) with the "@Column" values,
        /// then first(run) if given, then its phones in phoneTable, whose ownerColumn holds the row id (Phone, PhoneTypeId, Id: a row
        /// with an Id is changed when phonesById, else added), then more(run, row id) if given. False when the row is missing or the
        /// database refuses a value; then nothing is written.
        /// </summary>
        internal static bool Write(SqliteDatabase db, string table, string phoneTable, string ownerColumn, string id, Dictionary<string, object> values,
            DataTable phones, bool phonesById, Action<Func<string, IDictionary<string, object>, object>, string> more,
            Action<Func<string, IDictionary<string, object>, object>> first = null)
        {
            var columns = values.Keys.Select(k => k.Substring(1)).ToList();
            return db.InTransaction(run =>
            {
                if (id == null)
                    id = run(SqliteDatabase.InsertSql(table, columns) + "; SELECT last_insert_rowid()", values).ToString();
                else
                {
                    values["@Id"] = id;
                    if (Convert.ToInt64(run(SqliteDatabase.UpdateSql(table, columns) + "; SELECT changes()", values)) == 0) return false;
                }
                if (first != null) first(run);
                foreach (DataRow phone in phones == null ? new DataRow[0] : phones.Select())
                    run(phonesById && phone["Id"].ToString() != ""
                        ? "UPDATE " + phoneTable + " SET Phone = @Phone, Phone_Type_Id = @Type WHERE Id = @Id AND " + ownerColumn + " = @Owner"
                        : "INSERT INTO " + phoneTable + " (" + ownerColumn + ", Phone, Phone_Type_Id) VALUES (@Owner, @Phone, @Type)",
                        SqliteDatabase.Parameters("@Owner", id, "@Phone", phone["Phone"].ToString(), "@Type", phone["PhoneTypeId"].ToString(),
                            "@Id", phone["Id"].ToString()));
                if (more != null) more(run, id);
                return true;
            });
        }

        /// <summary>Staff in service (an employment date is recorded): [0] id, [1] full name.</summary>
        public DataTable LoadActiveAgelgayInformation()
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay WHERE Agelgay_Yekitir_Ken IS NOT NULL ORDER BY Id");
        }

        /// <summary>The staff member's work section as "id|name" ("|" when none is recorded).</summary>
        public string GetAgelgaySiraZerf(int agelgayId)
        {
            return Convert.ToString(_db.ExecuteScalar("SELECT IFNULL(z.Id, '') || '|' || IFNULL(z.Agelglot_Zerf_Name, '') FROM Agelgay a " +
                "LEFT JOIN AgelglotZerf z ON z.Id = a.Agelgay_Yesira_Zerf WHERE a.Id = @Id", SqliteDatabase.Parameters("@Id", agelgayId)));
        }

        /// <summary>The annual-leave balance: the days generated for the staff member less the days of his requests that the boss has not refused.</summary>
        public int GetAvailableDays(int agelgayId)
        {
            return Convert.ToInt32(_db.ExecuteScalar("SELECT " + AvailableDays, SqliteDatabase.Parameters("@Id", agelgayId)));
        }

        /// <summary>SQL for the annual-leave balance of the staff member @Id.</summary>
        internal const string AvailableDays = "IFNULL((SELECT SUM(Days) FROM AnnualLeaveGeneration WHERE Agelgay_Id = @Id), 0) - " +
            "IFNULL((SELECT SUM(Requested_Days) FROM AnnualLeave WHERE Agelgay_Id = @Id AND IFNULL(Boss_Confirmation, '1') = '1'), 0)";

        /// <summary>Staff who earn annual leave: [0] id, [1] employment date.</summary>
        public DataTable LoadAgelgayInformationForAnnualLeaveGeneration()
        {
            return _db.GetDataTable("SELECT Id, Agelgay_Yekitir_Ken FROM Agelgay WHERE Agelgay_Yekitir_Ken IS NOT NULL ORDER BY Id");
        }

        /// <summary>Gives the staff member his days for the current Ethiopian year, generated by userId. False when he already has them.</summary>
        public bool UpdateAnnualLeaveDays(int agelgayId, int days, int userId, string note)
        {
            return _db.TryExecute("INSERT INTO AnnualLeaveGeneration (Agelgay_Id, Leave_Year, Days, Generated_By, Note) VALUES (@Id, @Year, @Days, @User, @Note)",
                SqliteDatabase.Parameters("@Id", agelgayId, "@Year", EthiopianYear(DateTime.UtcNow), "@Days", days, "@User", userId, "@Note", note));
        }

        /// <summary>True when the staff member has had his days for the Ethiopian year that contains date.</summary>
        public bool IsAnnualLeaveGenerated(int agelgayId, DateTime date)
        {
            return Convert.ToInt64(_db.ExecuteScalar("SELECT COUNT(*) FROM AnnualLeaveGeneration WHERE Agelgay_Id = @Id AND Leave_Year = @Year",
                SqliteDatabase.Parameters("@Id", agelgayId, "@Year", EthiopianYear(date)))) > 0;
        }

        /// <summary>The Ethiopian year of a date (DateConverter gives "Month d, yyyy").</summary>
        internal static int EthiopianYear(DateTime date)
        {
            return int.Parse(new DateConverter().ConvertToEthiopian2(date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)).Split(',')[1]);
        }

        /// <summary>Sets the staff member's activeness status (1 at work ... 3 suspended, 4 dismissed, 5 retired, 6 dead, 7 representing).</summary>
        public void SetAgelgayActivinessStatus(int agelgayId, int statusType)
        {
            _db.ExecuteNonQuery("UPDATE Agelgay SET Agelgay_Activiness_Status = @Status WHERE Id = @Id", SqliteDatabase.Parameters("@Status", statusType, "@Id", agelgayId));
        }

        /// <summary>Moves the staff member to work sector siraZerfId with salary newSalary (null: his salary is kept).</summary>
        public void SetSiraZerfSalary(int agelgayId, int siraZerfId, decimal? newSalary)
        {
            _db.ExecuteNonQuery("UPDATE Agelgay SET Agelgay_Yesira_Zerf = @Zerf, Agelgay_Demoz = IFNULL(@Salary, Agelgay_Demoz) WHERE Id = @Id",
                SqliteDatabase.Parameters("@Zerf", siraZerfId, "@Salary", newSalary, "@Id", agelgayId));
        }

        /// <summary>Recruitments waiting for the boss (staff rows he has not decided): [0] id, [1] full name.</summary>
        public DataTable LoadBossUnconfirmedRecuriments()
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay WHERE Boss_Confirmation IS NULL ORDER BY Id");
        }

        /// <summary>One recruitment: the LoaAgelgayInformation columns ([3]-[5] names, [7] gender, [8] birth date, [10] employment
        /// date, [11] service sector id, [12] salary, [24] description).</summary>
        public DataTable LoadBossUnconfirmedRecuriments(int employeeId)
        {
            return LoaAgelgayInformation(employeeId);
        }

        /// <summary>Stores the boss's decision on the recruitment data["Id"] (Confirmation_Type '1' approved), his comment, name and
        /// date (Ethiopian text). False when it was already decided.</summary>
        public bool SendBossRecurementConfirmationData(Dictionary<string, string> data)
        {
            return _db.UpdateWhere("Agelgay", "Boss_Confirmation IS NULL", data["Id"], "Boss_Confirmation", data["Confirmation_Type"], "Boss_Comment",
                data["Boss_Comment"], "Boss_Confirmation_Date", Gregorian(data["Confirmation_Date"]), "Boss_Name", data["Boss_Name"]);
        }

        /// <summary>Recruitments the boss has decided and HR has not carried out or cancelled: [0] id, [1] full name.</summary>
        public DataTable LoadHRUnconfirmedRecuriments()
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay WHERE Boss_Confirmation IS NOT NULL AND HR_Confirmation IS NULL ORDER BY Id");
        }

        /// <summary>A recruitment waiting for the boss: the LoaAgelgayInformation columns.</summary>
        public DataTable LoaBossUnConfirmedAgelgayInformation(int employeeId)
        {
            return LoaAgelgayInformation(employeeId);
        }

        /// <summary>A recruitment the boss has decided: the LoaAgelgayInformation columns, [25] his decision ('1' approved),
        /// [26] his comment, [27] his date.</summary>
        public DataTable LoaHRUnconfirmedAgelgayInformation(int employeeId)
        {
            return LoaAgelgayInformation(employeeId);
        }

        /// <summary>HR carries the recruitment out (HR_Confirmation '1') on the Ethiopian date. False when HR has already handled it.</summary>
        public bool AssureRecurement(string userId, int employeeId, string hrConfirmationDate)
        {
            return _db.UpdateWhere("Agelgay", "HR_Confirmation IS NULL", employeeId, "HR_Confirmation", "1", "HR_Confirmation_Date",
                Gregorian(hrConfirmationDate), "HR_Confirmed_By", AccountOf(_db, userId));
        }

        /// <summary>HR cancels the recruitment (HR_Confirmation '0') on the Ethiopian date. False when HR has already handled it.</summary>
        public bool CancelRecurementRequest(string userId, int employeeId, string hrConfirmationDate)
        {
            return _db.UpdateWhere("Agelgay", "HR_Confirmation IS NULL", employeeId, "HR_Confirmation", "0", "HR_Confirmation_Date",
                Gregorian(hrConfirmationDate), "HR_Confirmed_By", AccountOf(_db, userId));
        }

        /// <summary>The Users id of the account of staff member agelgayId (Session UserID), or null.</summary>
        internal static object AccountOf(SqliteDatabase db, string agelgayId)
        {
            return db.ExecuteScalar("SELECT Id FROM Users WHERE Agelgay_ID = @Id ORDER BY Id LIMIT 1", SqliteDatabase.Parameters("@Id", agelgayId));
        }
    }
}
