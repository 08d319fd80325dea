using System.Collections.Generic;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>An asset table whose columns are the page's dictionary keys (as a lookup table's), some of them dates that
    /// come as Ethiopian text ("መስከረም 1, 2017") and are stored as Gregorian dates.</summary>
    public abstract class AssetRecordController : LookupController
    {
        protected AssetRecordController(string table, string[] dates, params string[] columns) : base(table, columns)
        {
            DateColumns = dates;
        }

        /// <summary>Adds the row. True = saved.</summary>
        protected bool Save(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>Changes the row data["Id"]. True = updated.</summary>
        protected bool Change(Dictionary<string, string> data) { return Update(data); }

        /// <summary>SQL for the full name of the staff member (Agelgay row) under the alias.</summary>
        protected static string Name(string alias)
        {
            return SpecialRepresentationsController.Name(alias);
        }
    }
}
