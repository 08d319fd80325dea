using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    /// <summary>Staff (agelgay) records: table Agelgay.</summary>
    public class AgelgayInformationController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private const string FullName = "TRIM(Agelgay_First_Name || ' ' || IFNULL(Agelgay_Middle_Name, '') || ' ' || IFNULL(Agelgay_Last_Name, ''))";

        /// <summary>All staff: [0] id, [1] full name.</summary>
        public DataTable LoadAgelgayInformation()
        {
            return _db.GetDataTable("SELECT Id, " + FullName + " FROM Agelgay ORDER BY Id");
        }

        /// <summary>Staff for the family and reference pages: [0] id, [1] full name.</summary>
        public DataTable LoadAgelgayInformationForFamilyAndReference()
        {
            return LoadAgelgayInformation();
        }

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
            return _db.TryExecute("INSERT INTO " + table + " (" + string.Join(", ", fields.Select(f => f[0])) + ") VALUES (" +
                string.Join(", ", fields.Select(f => "@" + f[0])) + ")", Values(fields, data));
        }

        private bool Update(string table, string[][] fields, Dictionary<string, string> data)
        {
            var values = Values(fields, data);
            values["@Id"] = data["Id"];
            return _db.TryExecute("UPDATE " + table + " SET " + string.Join(", ", fields.Select(f => f[0] + " = @" + f[0])) + " WHERE Id = @Id", values);
        }

        /// <summary>The parameters of a row; a birth date given as Ethiopian text ("መስከረም 1, 2017") is stored as its Gregorian date.</summary>
        private static Dictionary<string, object> Values(string[][] fields, Dictionary<string, string> data)
        {
            return SqliteDatabase.Parameters(fields.SelectMany(f => new object[] { "@" + f[0],
                f[0].EndsWith("_Birth_Date") && data[f[1]] != null
                    ? (object)DateTime.ParseExact(new DateConverter().ConvertToGregorian(data[f[1]]), "M/d/yyyy", CultureInfo.InvariantCulture)
                    : data[f[1]] }).ToArray());
        }
    }
}
