using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using static ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Parish-council members (table SebekaGubaeAbal) with their phones (SebekaGubaeAbalPhone) and family members
    /// (SebekaGubaeAbalFamily). Dates come as Ethiopian text and are stored as Gregorian dates.</summary>
    public class SebekaGubaeAbalInformationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private const string AbalName = "TRIM(Abal_First_Name || ' ' || IFNULL(Abal_Middle_Name, '') || ' ' || IFNULL(Abal_Last_Name, ''))";

        /// <summary>A member's basic data, LoadSebekaGubaeAbal [1]-[11]; column = dictionary key.</summary>
        private static readonly string[][] BasicFields = Same("Abal_Menfesawi_Maereg", "Abal_Alemawi_Maereg", "Abal_First_Name", "Abal_Middle_Name",
            "Abal_Last_Name", "Abal_Niseha_Abat_Sim", "Abal_Kirstina_Sim", "Abal_Gender", "Abal_Birth_Date", "Abal_Education_Level", "Abal_Metedaderia");

        /// <summary>A member's address, LoadSebekaGubaeAbal [12]-[17]; column = dictionary key.</summary>
        private static readonly string[][] AddressFields = Same("Abal_Living_Country", "Abal_Living_Region", "Abal_Living_Zone", "Abal_Living_Woreda",
            "Abal_Living_House_No", "Abal_Living_Kebele");

        /// <summary>Family members: column and dictionary key, in the order LoadFamilyData returns them from [1].</summary>
        private static readonly string[][] FamilyFields =
        {
            new[] { "Abal_Id", "Family_Full_Name" }, new[] { "Family_Relationship", "Family_Relationship" },
            new[] { "Family_First_Name", "Family_First_Name" }, new[] { "Family_Middle_Name", "Family_Middle_Name" },
            new[] { "Family_Last_Name", "Family_Last_Name" }, new[] { "Family_Kirstina_Sim", "Family_Kirstina_Sim" },
            new[] { "Family_Gender", "Family_Gender" }, new[] { "Family_Birth_Date", "Family_Birth_Date" },
            new[] { "Family_Education_Level", "Family_Education_Levele" }, new[] { "Family_Metedaderia", "Family_Metedaderia" },
            new[] { "Family_Description", "Family_Description" },
        };

        /// <summary>All members: [0] id, [1] full name.</summary>
        public DataTable LoadSebekaGubaeAbalat()
        {
            return _db.GetDataTable("SELECT Id, " + AbalName + " FROM SebekaGubaeAbal ORDER BY Id");
        }

        /// <summary>Members whose full name contains the text: [0] id, [1] full name.</summary>
        public DataTable SebekaGUbaeAbalInformation(string name)
        {
            return _db.GetDataTable("SELECT Id, " + AbalName + " FROM SebekaGubaeAbal WHERE " + AbalName + " LIKE '%' || @Name || '%' ORDER BY Id",
                SqliteDatabase.Parameters("@Name", name));
        }

        /// <summary>One member: [0] id, [1]-[11] basic data (birth date [9] as a DateTime), [12]-[17] country, region, zone, woreda,
        /// house no, kebele, [18] photo description, [19] name of the staff member who registered him, [20] photo.</summary>
        public DataTable LoadSebekaGubaeAbal(int id)
        {
            return _db.GetDataTable("SELECT a.Id, " + string.Join(", ", BasicFields.Concat(AddressFields).Select(f => f[0])) + ", Abal_Description, (SELECT " +
                FullName + " FROM Agelgay WHERE Agelgay.Id = a.Registered_By), Abal_Photo FROM SebekaGubaeAbal a WHERE a.Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>The member's phones as the phone grid binds them: PhoneType (name), Phone, PhoneTypeId, Id.</summary>
        public DataTable LoadAbalAdressData(int id)
        {
            return Phones(_db, "SebekaGubaeAbalPhone", "Abal_Id", id);
        }

        public void RemoveAbalPhoneAdrees(int id)
        {
            _db.ExecuteNonQuery("DELETE FROM SebekaGubaeAbalPhone WHERE Abal_Id = @Id", SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>Adds a member's basic data, with the registration date (Ethiopian text) and the registering staff member
        /// data["UserID"]. True = saved.</summary>
        public bool SavaSebekaGubaeAbalBasicData(Dictionary<string, string> data)
        {
            var values = Values(BasicFields.Concat(Same("Registration_Date")).ToArray(), data);
            values["@Registered_By"] = data["UserID"] == "" ? null : data["UserID"];
            return _db.TryExecute(SqliteDatabase.InsertSql("SebekaGubaeAbal", values.Keys.Select(k => k.Substring(1))), values);
        }

        /// <summary>Changes the basic data of member data["Id"]; the registration date and registrar stay. True = updated.</summary>
        public bool UpdateSeguAbalBasicData(Dictionary<string, string> data)
        {
            var values = Values(BasicFields, data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("SebekaGubaeAbal", BasicFields.Select(f => f[0])), values);
        }

        /// <summary>Sets the address of member data["Id"] and adds every phone row. True = saved.</summary>
        public bool SavaSebekaGubaeAbalAdressData(Dictionary<string, string> data, DataTable phones)
        {
            return Write(data["Id"], Values(AddressFields, data), phones, false);
        }

        /// <summary>As SavaSebekaGubaeAbalAdressData (the member has no stored phones, or they were removed first).</summary>
        public bool UpdateSeguAbalAdressWithNewPhone(Dictionary<string, string> data, DataTable phones)
        {
            return SavaSebekaGubaeAbalAdressData(data, phones);
        }

        /// <summary>Sets the address of member data["Id"]; phone rows with an Id are changed, the others added.</summary>
        public bool UpdateSeguAbalAdressInformation(Dictionary<string, string> data, DataTable phones)
        {
            return Write(data["Id"], Values(AddressFields, data), phones, true);
        }

        /// <summary>Adds a member with basic data, address and phones. True = saved.</summary>
        public bool SavaSebekaGubaeAbalData(Dictionary<string, string> data, DataTable phones)
        {
            return Write(null, Values(BasicFields.Concat(AddressFields).ToArray(), data), phones, false);
        }

        /// <summary>Changes basic data and address of member data["Id"] and adds every phone row.</summary>
        public bool UpdateSeguAbalWithNewPhone(Dictionary<string, string> data, DataTable phones)
        {
            return Write(data["Id"], Values(BasicFields.Concat(AddressFields).ToArray(), data), phones, false);
        }

        /// <summary>As UpdateSeguAbalWithNewPhone, but phone rows with an Id are changed rather than added.</summary>
        public bool UpdateSeguAbalInformation(Dictionary<string, string> data, DataTable phones)
        {
            return Write(data["Id"], Values(BasicFields.Concat(AddressFields).ToArray(), data), phones, true);
        }

        /// <summary>Sets a member's description and photo; a null photo keeps the stored one. True = saved.</summary>
        public bool SaveAbalPhotoWithDescription(int id, string description, byte[] photo)
        {
            var values = SqliteDatabase.Parameters("@Abal_Description", description);
            if (photo != null) values["@Abal_Photo"] = photo;
            return Write(id.ToString(), values, null, false);
        }

        /// <summary>All family members: [0] id, [1] the family member's name with the member's in brackets.</summary>
        public DataTable LoadFamilyAbalat()
        {
            return _db.GetDataTable("SELECT f.Id, TRIM(Family_First_Name || ' ' || IFNULL(Family_Middle_Name, '') || ' ' || IFNULL(Family_Last_Name, '')) || " +
                "' (' || " + AbalName + " || ')' FROM SebekaGubaeAbalFamily f JOIN SebekaGubaeAbal a ON a.Id = f.Abal_Id ORDER BY f.Id");
        }

        /// <summary>One family member: [0] id, then FamilyFields in order ([1] member id ... [11] description); the birth date as a DateTime.</summary>
        public DataTable LoadFamilyData(int id)
        {
            return _db.GetDataTable("SELECT Id, " + string.Join(", ", FamilyFields.Select(f => f[0])) + " FROM SebekaGubaeAbalFamily WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>Adds a family member; the birth date comes as Ethiopian text. True = saved.</summary>
        public bool SaveFamilyData(Dictionary<string, string> data)
        {
            return _db.TryExecute(SqliteDatabase.InsertSql("SebekaGubaeAbalFamily", FamilyFields.Select(f => f[0])), Values(FamilyFields, data));
        }

        /// <summary>Changes the family member data["Id"]. True = updated.</summary>
        public bool UpdateSeguFamily(Dictionary<string, string> data)
        {
            var values = Values(FamilyFields, data);
            values["@Id"] = data["Id"];
            return _db.TryExecute(SqliteDatabase.UpdateSql("SebekaGubaeAbalFamily", FamilyFields.Select(f => f[0])), values);
        }

        private bool Write(string id, Dictionary<string, object> values, DataTable phones, bool phonesById)
        {
            return AgelgayInformationController.Write(_db, "SebekaGubaeAbal", "SebekaGubaeAbalPhone", "Abal_Id", id, values, phones, phonesById, null);
        }

        /// <summary>The member's phones: [0] phone number.</summary>
        public DataTable GetPhoneAddress(int memberId)
        {
            return _db.GetDataTable("SELECT Phone FROM SebekaGubaeAbalPhone WHERE Abal_Id = @Id ORDER BY Id", SqliteDatabase.Parameters("@Id", memberId));
        }
    }
}
