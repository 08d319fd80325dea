/*
 * Exposes the family relationship lookup under the method names its pages use; each method is a
 * one-line pass-through to the inherited LookupController list, row, uniqueness, insert or update
 * call.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Family relationship kinds (table FamilyRelationship).</summary>
    public class FamilyRelationshipController : LookupController
    {
        /// <summary>
        /// The base constructor receives table FamilyRelationship, then its name column, then its
        /// description column, in that order.
        /// </summary>
        public FamilyRelationshipController() : base("FamilyRelationship", "Family_Relation_Ship_Name", "Family_Relation_Ship_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadFamilyRelationshipData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadFamilyRelationshipData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        public bool SaveRelationship(Dictionary<string, string> data) { return Insert(data); }

        public bool UpdateFamilyRelationshipData(Dictionary<string, string> data) { return Update(data); }
    }
}
