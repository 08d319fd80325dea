using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Child baptisms (table EletKirstina). Dates come as Ethiopian text and are stored as Gregorian dates;
    /// the boss confirms a registration (Boss_Confirmation '1') before its certificate is printed.</summary>
    public class EletKirstinaInformationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>Columns given by the page, each under the dictionary key of its name.</summary>
        private static readonly string[] Fields = { "Father_Full_Name", "Mother_Full_Name", "Baby_Full_Name", "Baby_Kirstna_Sim", "Baby_Gender",
            "Baby_Birth_Date", "Baby_Kirstna_Date", "Kirstna_Abat_Sim", "Kirstna_Yanesut_Kahin_Sim", "Kirstna_Description", "Registration_Date" };

        private static readonly HashSet<string> DateFields = new HashSet<string> { "Baby_Birth_Date", "Baby_Kirstna_Date", "Registration_Date" };

        /// <summary>The name of the staff member of a Users id column.</summary>
        private static string UserName(string column)
        {
            return "(SELECT " + AgelgayInformationController.FullName + " FROM Users u JOIN Agelgay h ON h.Id = u.Agelgay_ID WHERE u.Id = k." + column + ")";
        }

        /// <summary>All baptisms: [0] id, [1] baby's name with the baptismal name.</summary>
        public DataTable LoadKirstnaInformation()
        {
            return List("");
        }

        /// <summary>Baptisms whose name or baptismal name contains the text: [0] id, [1] as LoadKirstnaInformation.</summary>
        public DataTable SearchKirstinaIformation(string name)
        {
            return List(" WHERE Baby_Full_Name LIKE '%' || @Name || '%' OR Baby_Kirstna_Sim LIKE '%' || @Name || '%'", "@Name", name);
        }

        /// <summary>One baptism: [0] id, [1]-[11] Fields in order (dates as DateTime), [12] HR_NAme (registering user),
        /// [13] Boss_Name, [14] photo, [15] boss confirmation ('1' = confirmed).</summary>
        public DataTable LoadKirstinaInfomation(int id)
        {
            return Record(id, f => f);
        }

        /// <summary>The certificate's row: as LoadKirstinaInfomation (its column names are KirstinaCetificate's fields), but the
        /// dates as Ethiopian text and the gender as a word.</summary>
        public DataTable LoadKirstnaInformationForCertificateDataBinding(int id)
        {
            DataTable table = Record(id, f => DateFields.Contains(f) ? "strftime('%m/%d/%Y', " + f + ") AS " + f
                : f == "Baby_Gender" ? "CASE Baby_Gender WHEN '0' THEN 'ሴት' ELSE 'ወንድ' END AS Baby_Gender" : f);
            AgelgayInformationController.ToEthiopian(table, DateFields.ToArray());
            return table;
        }

        private DataTable Record(int id, Func<string, string> column)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", Fields.Select(column)) + ", " + UserName("Registered_By") + " AS HR_NAme, " +
                UserName("Boss_Confirmed_By") + " AS Boss_Name, Baby_Photo AS photo, Boss_Confirmation FROM EletKirstina k WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>Adds a baptism registered by data["UserID"]; photo may be null. True = saved.</summary>
        public bool SaveKirstinaData(Dictionary<string, string> data, byte[] photo)
        {
            var values = Values(data, photo);
            values["@Registered_By"] = AgelgayInformationController.AccountOf(_db, data["UserID"]);
            return _db.TryExecute(SqliteDatabase.InsertSql("EletKirstina", values.Keys.Select(k => k.Substring(1))), values);
        }

        /// <summary>Changes baptism data["Id"]; a null photo keeps the stored one. True = updated.</summary>
        public bool UpdateEletKirstina(Dictionary<string, string> data, byte[] photo)
        {
            var values = Values(data, photo);
            var columns = values.Keys.Select(k => k.Substring(1)).ToList();
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("EletKirstina", columns), values);
        }

        private static Dictionary<string, object> Values(Dictionary<string, string> data, byte[] photo)
        {
            var values = SqliteDatabase.Parameters(Fields.SelectMany(f => new[] { "@" + f,
                DateFields.Contains(f) ? AgelgayInformationController.Gregorian(data[f]) : data[f] }).ToArray());
            if (photo != null) values["@Baby_Photo"] = photo;
            return values;
        }

        private DataTable List(string where, params object[] parameters)
        {
            return _db.GetDataTable("SELECT Id, Baby_Full_Name || IFNULL(' (' || Baby_Kirstna_Sim || ')', '') FROM EletKirstina" + where + " ORDER BY Id",
                SqliteDatabase.Parameters(parameters));
        }

        /// <summary>Baptisms waiting for the boss's confirmation: [0] id, [1] as LoadKirstnaInformation.</summary>
        public DataTable LoadKirstnaInformationFForBoss()
        {
            return List(" WHERE Boss_Confirmation IS NULL");
        }

        /// <summary>Stores the boss's decision on baptism id ('1' confirmed), by the account of staff member userId, on the Ethiopian
        /// date. False when it was already decided.</summary>
        public bool SendBossConfirmationData(int id, string userId, string confirmationType, string confirmationDate)
        {
            return _db.UpdateWhere("EletKirstina", "Boss_Confirmation IS NULL", id, "Boss_Confirmation", confirmationType, "Boss_Confirmed_By",
                AgelgayInformationController.AccountOf(_db, userId), "Boss_Confirmation_Date", AgelgayInformationController.Gregorian(confirmationDate));
        }
    }
}
