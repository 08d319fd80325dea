using System;
using System.Collections.Generic;
using System.Globalization;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>An asset table whose columns are the page's dictionary keys (as a lookup table's), some of them dates that
    /// come as Ethiopian text ("መስከረም 1, 2017") and are stored as Gregorian dates.</summary>
    public abstract class AssetRecordController : LookupController
    {
        private readonly string[] _dates;

        protected AssetRecordController(string table, string[] dates, params string[] columns) : base(table, columns)
        {
            _dates = dates;
        }

        /// <summary>Adds the row. True = saved.</summary>
        protected bool Save(Dictionary<string, string> data) { return Insert(Gregorian(data)); }

        /// <summary>Changes the row data["Id"]. True = updated.</summary>
        protected bool Change(Dictionary<string, string> data) { return Update(Gregorian(data)); }

        /// <summary>SQL for the full name of the staff member (Agelgay row) under the alias.</summary>
        protected static string Name(string alias)
        {
            return "TRIM(" + alias + ".Agelgay_First_Name || ' ' || IFNULL(" + alias + ".Agelgay_Middle_Name, '') || ' ' || IFNULL(" + alias + ".Agelgay_Last_Name, ''))";
        }

        /// <summary>A copy of data with its date columns as Gregorian "yyyy-MM-dd".</summary>
        protected Dictionary<string, string> Gregorian(Dictionary<string, string> data)
        {
            var copy = new Dictionary<string, string>(data);
            foreach (string date in _dates)
                if (!string.IsNullOrEmpty(copy[date]))
                    copy[date] = DateTime.ParseExact(new DateConverter().ConvertToGregorian(copy[date]), "M/d/yyyy", CultureInfo.InvariantCulture)
                        .ToString("yyyy-MM-dd");
            return copy;
        }
    }
}
