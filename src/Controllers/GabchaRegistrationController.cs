using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Marriages (table Gabcha): the couple, their witnesses (miskiroch), their photos. The marriage date comes as
    /// Ethiopian text and is stored as a Gregorian date; the boss confirms a registration (Boss_Confirmation '1') before
    /// its certificate is printed.</summary>
    public class GabchaRegistrationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>The couple's columns, each under the dictionary key of its name (Mareg columns hold Maereg ids).</summary>
        private static readonly string[] BasicFields = { "Mushiraw_Menfesawi_Mareg", "Mushiraw_Alemawi_Mareg", "Mushiraw_Full_Name", "Mushiraw_Phone",
            "Mushirit_Alemawi_Mareg", "Mushirit_Full_Name", "Mushirit_Phone", "Gabcha_Date", "Gabchaw_Yetekenawenebet_Betechrstian",
            "Gabchawun_Yakenawenut_Kahin", "Mushiraw_Nationality", "Mushirit_Nationality" };

        /// <summary>The witnesses' columns, each with its dictionary key (two keys are spelt "Mushiit" by the page).</summary>
        private static readonly string[][] WitnessFields = new[] { "Mushiraw_Misikir1_Full_Name", "Mushiraw_Misikir1_Phone", "Mushiraw_Misikir2_Full_Name",
            "Mushiraw_Misikir2_Phone", "Mushiraw_Misikir3_Full_Name", "Mushiraw_Misikir3_Phone", "Mushirit_Misikir1_Full_Name", "Mushirit_Misikir1_Phone",
            "Mushirit_Misikir2_Full_Name", "Mushirit_Misikir2_Phone", "Mushirit_Misikir3_Full_Name", "Mushirit_Misikir3_Phone" }
            .Select(c => new[] { c, c == "Mushirit_Misikir2_Phone" || c == "Mushirit_Misikir3_Phone" ? c.Replace("Mushirit", "Mushiit") : c }).ToArray();

        private static string Title(string column)
        {
            return "(SELECT Maereg_Name FROM Maereg WHERE Id = g." + column + ")";
        }

        /// <summary>[0] id, [1] groom, [2] groom Alemawi Maereg, [3] groom name, [4] phone, [5] bride Alemawi Maereg, [6] bride name,
        /// [7] phone, [8] marriage date (DateTime), [9] church, [10] priest, [11]-[22] witnesses (name, phone; groom's three then
        /// the bride's), [23] groom photo, [24] bride photo, [25] description, [26] HR name (registering user), [27] boss confirmation
        /// ('1' = confirmed), [28] boss name, [29] groom nationality, [30] bride nationality ("1" Ethiopian, "2" American, "3" English).</summary>
        private DataTable Record(int id, string groomTitle, string groomAlemawi, string brideAlemawi)
        {
            return _db.GetDataTable("SELECT Id, " + groomTitle + ", " + groomAlemawi + ", Mushiraw_Full_Name, Mushiraw_Phone, " + brideAlemawi +
                ", Mushirit_Full_Name, Mushirit_Phone, Gabcha_Date, Gabchaw_Yetekenawenebet_Betechrstian, Gabchawun_Yakenawenut_Kahin, " +
                string.Join(", ", WitnessFields.Select(f => f[0])) + ", Mushiraw_Photo, Mushirit_Photo, Gabcha_Description, " +
                "(SELECT " + AgelgayInformationController.FullName + " FROM Users u JOIN Agelgay h ON h.Id = u.Agelgay_ID WHERE u.Id = g.Registered_By), " +
                "Boss_Confirmation, (SELECT " + AgelgayInformationController.FullName + " FROM Users u JOIN Agelgay h ON h.Id = u.Agelgay_ID WHERE u.Id = g.Boss_Confirmed_By), " +
                "Mushiraw_Nationality, Mushirit_Nationality FROM Gabcha g WHERE Id = @Id", SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>One marriage for the form: the Record columns, [1] groom Menfesawi Maereg id, [2] and [5] Alemawi Maereg ids.</summary>
        public DataTable LoadGabchaInformationForUpdate(int id)
        {
            return Record(id, "Mushiraw_Menfesawi_Mareg", "Mushiraw_Alemawi_Mareg", "Mushirit_Alemawi_Mareg");
        }

        /// <summary>One marriage: the Record columns, [1], [2] and [5] the Maereg names (titles).</summary>
        public DataTable LoadGabchaInformation(int id)
        {
            return Record(id, Title("Mushiraw_Menfesawi_Mareg"), Title("Mushiraw_Alemawi_Mareg"), Title("Mushirit_Alemawi_Mareg"));
        }

        /// <summary>The certificate's row: as LoadGabchaInformation but [25] the boss confirmation ('1' = confirmed); the names of
        /// the GebchaCertificate fields it fills: MushirawFullName, MushiritFullName, MushirawNationality, MushiritNationality,
        /// ChurchName, PristName, GabchaDate (Ethiopian text), NameMushrawWitness1, NameMushrawWitness2, NameMushritWitness1, BridGroomPhoto, BridPhoto.</summary>
        public DataTable LoadGabchaInformationForReportBinding(int id)
        {
            DataTable table = _db.GetDataTable("SELECT Id, m, a, n, Mushiraw_Phone, w, Mushirit_Full_Name, Mushirit_Phone, strftime('%m/%d/%Y', Gabcha_Date) AS GabchaDate, " +
                "Gabchaw_Yetekenawenebet_Betechrstian AS ChurchName, Gabchawun_Yakenawenut_Kahin AS PristName, Mushiraw_Misikir1_Full_Name AS NameMushrawWitness1, " +
                "Mushiraw_Misikir1_Phone, Mushiraw_Misikir2_Full_Name AS NameMushrawWitness2, Mushiraw_Misikir2_Phone, Mushiraw_Misikir3_Full_Name, " +
                "Mushiraw_Misikir3_Phone, Mushirit_Misikir1_Full_Name AS NameMushritWitness1, Mushirit_Misikir1_Phone, Mushirit_Misikir2_Full_Name, " +
                "Mushirit_Misikir2_Phone, Mushirit_Misikir3_Full_Name, Mushirit_Misikir3_Phone, Mushiraw_Photo AS BridGroomPhoto, Mushirit_Photo AS BridPhoto, " +
                "Boss_Confirmation, TRIM(IFNULL(m, '') || ' ' || n || IFNULL(' ( ' || a || ' )', '')) AS MushirawFullName, " +
                "TRIM(IFNULL(w, '') || ' ' || Mushirit_Full_Name) AS MushiritFullName, " +
                "CASE Mushiraw_Nationality WHEN '1' THEN 'ኢትዮጵያዊ' WHEN '2' THEN 'አሜሪካዊ' WHEN '3' THEN 'እንግሊዛዊ' ELSE 'ከኢትዮጵያ ውጪ' END AS MushirawNationality, " +
                "CASE Mushirit_Nationality WHEN '1' THEN 'ኢትዮጵያዊት' WHEN '2' THEN 'አሜሪካዊት' WHEN '3' THEN 'እንግሊዛዊት' ELSE 'ከኢትዮጵያ ውጪ' END AS MushiritNationality " +
                "FROM (SELECT g.*, Mushiraw_Full_Name AS n, " + Title("Mushiraw_Menfesawi_Mareg") + " AS m, " + Title("Mushiraw_Alemawi_Mareg") + " AS a, " +
                Title("Mushirit_Alemawi_Mareg") + " AS w FROM Gabcha g WHERE Id = @Id)", SqliteDatabase.Parameters("@Id", id));
            AgelgayInformationController.ToEthiopian(table, "GabchaDate");
            return table;
        }

        /// <summary>All marriages: [0] id, [1] groom and bride.</summary>
        public DataTable LoadGabchaInformationForEachListBx()
        {
            return List("");
        }

        /// <summary>The couples for the witness and photo tabs: [0] id, [1] groom and bride.</summary>
        public DataTable LoadMushirochInfoForMiskirochAndPoto()
        {
            return List("");
        }

        /// <summary>Marriages whose groom's and bride's names contain the texts: [0] id, [1] groom and bride.</summary>
        public DataTable SearchByBoth(string groomName, string brideName)
        {
            return List(" WHERE Mushiraw_Full_Name LIKE '%' || @Groom || '%' AND Mushirit_Full_Name LIKE '%' || @Bride || '%'", "@Groom", groomName, "@Bride", brideName);
        }

        /// <summary>Marriages whose groom's name contains the text: [0] id, [1] groom and bride.</summary>
        public DataTable SearchByMusheraw(string groomName)
        {
            return List(" WHERE Mushiraw_Full_Name LIKE '%' || @Groom || '%'", "@Groom", groomName);
        }

        /// <summary>Marriages whose bride's name contains the text: [0] id, [1] groom and bride.</summary>
        public DataTable SearchByMushirit(string brideName)
        {
            return List(" WHERE Mushirit_Full_Name LIKE '%' || @Bride || '%'", "@Bride", brideName);
        }

        /// <summary>Adds a marriage (the couple) registered by data["UserID"]. True = saved.</summary>
        public bool SaveGabchaBasicData(Dictionary<string, string> data)
        {
            var values = BasicValues(data);
            values["@Registered_By"] = AgelgayInformationController.AccountOf(_db, data["UserID"]);
            return _db.TryExecute(SqliteDatabase.InsertSql("Gabcha", values.Keys.Select(k => k.Substring(1))), values);
        }

        /// <summary>Changes the couple of marriage data["Id"]. True = updated.</summary>
        public bool UpdateGabchaBasicInformation(Dictionary<string, string> data)
        {
            return Update(data["Id"], BasicValues(data));
        }

        /// <summary>Sets the witnesses of marriage data["Id"]. True = saved.</summary>
        public bool SaveGabchaMiskirochData(Dictionary<string, string> data)
        {
            return Update(data["Id"], SqliteDatabase.Parameters(WitnessFields.SelectMany(f => new object[] { "@" + f[0], data[f[1]] }).ToArray()));
        }

        /// <summary>As SaveGabchaMiskirochData.</summary>
        public bool UpdateGabchaMisikrochInformation(Dictionary<string, string> data)
        {
            return SaveGabchaMiskirochData(data);
        }

        /// <summary>Sets the photos (a null one keeps the stored one) and description of marriage id. True = saved.</summary>
        public bool SaveGabchaPhotoWithDescription(int id, byte[] groomPhoto, byte[] bridePhoto, string description)
        {
            var values = SqliteDatabase.Parameters("@Gabcha_Description", description);
            if (groomPhoto != null) values["@Mushiraw_Photo"] = groomPhoto;
            if (bridePhoto != null) values["@Mushirit_Photo"] = bridePhoto;
            return Update(id.ToString(), values);
        }

        /// <summary>As SaveGabchaPhotoWithDescription.</summary>
        public bool UpdateGabchaPhotoInformation(int id, byte[] groomPhoto, byte[] bridePhoto, string description)
        {
            return SaveGabchaPhotoWithDescription(id, groomPhoto, bridePhoto, description);
        }

        private static Dictionary<string, object> BasicValues(Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters(BasicFields.SelectMany(f => new[] { "@" + f,
                f == "Gabcha_Date" ? AgelgayInformationController.Gregorian(data[f]) : data[f] }).ToArray());
        }

        private bool Update(string id, Dictionary<string, object> values)
        {
            var columns = values.Keys.Select(k => k.Substring(1)).ToList();
            values["@Id"] = id;
            return _db.TryExecute(SqliteDatabase.UpdateSql("Gabcha", columns), values);
        }

        private DataTable List(string where, params object[] parameters)
        {
            return _db.GetDataTable("SELECT Id, Mushiraw_Full_Name || ' እና ' || Mushirit_Full_Name FROM Gabcha" + where + " ORDER BY Id",
                SqliteDatabase.Parameters(parameters));
        }

        /// <summary>Marriages waiting for the boss's confirmation: [0] id, [1] groom and bride.</summary>
        public DataTable LoadGabchaInformationFForBoss()
        {
            return List(" WHERE Boss_Confirmation IS NULL");
        }

        /// <summary>Stores the boss's decision on marriage id ('1' confirmed), by the account of staff member userId, on the Ethiopian
        /// date. False when it was already decided.</summary>
        public bool SendBossConfirmationData(int id, string userId, string confirmationType, string confirmationDate)
        {
            return _db.UpdateWhere("Gabcha", "Boss_Confirmation IS NULL", id, "Boss_Confirmation", confirmationType, "Boss_Confirmed_By",
                AgelgayInformationController.AccountOf(_db, userId), "Boss_Confirmation_Date", AgelgayInformationController.Gregorian(confirmationDate));
        }
    }
}
