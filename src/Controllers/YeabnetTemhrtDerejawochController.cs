/*
 * Serves the AbnetTemhrtDereja lookup table to its page by passing every call straight to the
 * LookupController base, which is given the table and its columns once in the constructor.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController;

namespace ZENNORIA.RegistrationController
{
    /// <summary>Traditional-school (abnet) education levels (table AbnetTemhrtDereja).</summary>
    public class YeabnetTemhrtDerejawochController : LookupController
    {
        /// <summary>
        /// The columns are given in the same order that LoadYeAbnetTemhertDerejawochData documents
        /// them: name, then description.
        /// </summary>
        public YeabnetTemhrtDerejawochController() : base("AbnetTemhrtDereja", "Abnet_Temhrt_Dereja_Name", "Abnet_Temhrt_Dereja_Description") { }

        /// <summary>[0] id, [1] name.</summary>
        public DataTable LoadAbnetTemhrtDerejawochData() { return List(); }

        /// <summary>[1] name, [2] description.</summary>
        public DataTable LoadYeAbnetTemhertDerejawochData(int id) { return Row(id); }

        /// <summary>True when no entry has this name yet.</summary>
        public bool IsGivenDataUnique(string name) { return IsNameUnused(name); }

        /// <summary>
        /// This method does not check the name; IsGivenDataUnique is a separate call.
        /// </summary>
        public bool SaveAbnetTemhirtDerejawochData(Dictionary<string, string> data) { return Insert(data); }

        /// <summary>
        /// This method returns the base Update's answer unchanged.
        /// </summary>
        public bool UpdateAbnetTemhertDerejawochData(Dictionary<string, string> data) { return Update(data); }
    }
}
