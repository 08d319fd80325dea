/*
 * Serves the priesthood-rank lookup table by naming table YekhinetDereja and its two columns to
 * LookupController; every method here forwards to an inherited helper and returns its result
 * unchanged.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Priesthood ranks (table YekhinetDereja).</summary>
    public class YekhinetDerejawochController : LookupController
    {
        /// <summary>
        /// The columns are listed in the same order as the [1] name, [2] description positions that
        /// LoadYekehinetDerejawochData documents.
        /// </summary>
        public YekhinetDerejawochController() : base("YekhinetDereja", "Yekhinet_Derejawoch_Name", "Yekhinet_Derejawoch_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadYekhinetDerejawochData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadYekehinetDerejawochData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        /// <summary>
        /// The data dictionary goes to the inherited Insert as is, and its bool is returned to the
        /// caller.
        /// </summary>
        public bool SaveKehinetDerejawochData(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>
        /// Forwards data to the inherited Update, giving the same bool shape as the save method.
        /// </summary>
        public bool UpdateYekehinetDerejawochData(Dictionary<string, string> data) { return Update(data); }
    }
}
