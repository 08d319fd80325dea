/*
 * A thin LookupController over the education-level table: the constructor names the table and
 * columns, and each method returns one base call's result.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Modern-school (askuala) education levels (table AskualaTemhrtDereja).</summary>
    public class AkualaTemehrtDerejawochContrroller : LookupController
    {
        /// <summary>
        /// Arguments go table, name column, description column, as in the other lookup controllers.
        /// </summary>
        public AkualaTemehrtDerejawochContrroller() : base("AskualaTemhrtDereja", "Askuala_Temhrt_Dereja_Name", "Askuala_Temhrt_Dereja_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadAskualaTemhrtDerejawochData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadAskualaTemhertDerejawochData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        /// <summary>
        /// Skips IsGivenDataUnique, so callers wanting unique names check first.
        /// </summary>
        public bool SaveAskualTemhirtDerejawochData(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>
        /// Passes the dictionary to Update unchanged.
        /// </summary>
        public bool UpdateAskualaTemhertDerejawochData(Dictionary<string, string> data) { return Update(data); }
    }
}
