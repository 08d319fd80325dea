/*
 * Page tests for the SebekaGubaeAbalat registration page drive it through an Upload client,
 * posting its basic, address, photo and family forms. After each post they check the page note,
 * the reloaded fields and the SebekaGubaeAbal rows. Lookup rows are put straight into the database
 * first, so the page's drop-downs offer known ids, and each form is then posted back as a
 * dictionary of field names. Basic builds a full set of basic-data fields that a test can
 * override, Send posts such a dictionary plus extra fields, and Phones lists a member's phones in
 * insertion order. A last test checks two other staff pages: the reference page's Metedaderia list
 * and the "other" relationship buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Parish-council members (SebekaGubaeAbalat): basic data, address with phones, photo, family members,
    /// search; and the staff pages' relationship buttons and reference metedaderia.</summary>
    [Collection("site")]
    public class ParishCouncilTests
    {
        /// <summary>
        /// Page under test. Send always posts here, while the relationship-button test fetches
        /// other pages directly.
        /// </summary>
        private const string Page = "Registrations/HumanResourceRegistration/SebekaGubaeAbalat.aspx";
        /// <summary>
        /// Notes shown after a save and after an update. The photo form adds a trailing "!" to
        /// both.
        /// </summary>
        private const string Saved = "በትክክል ተመዝግቧል", Updated = "በትክክል ተሻሽሏል";

        [Fact]
        public async Task Member_IsRegistered_Searched_Selected_AndUpdated()
        {
            var c = await Upload.Open(Page);
            // Two Maereg rows, one of Maereg_Type 0 and one of type 1, feed the two Maereg
            // drop-downs. The education level and Metedaderia rows fill their own lists.
            string deacon = Insert("Maereg", "Maereg_Name, Maereg_Type", "መሪጌታ", "0"), doctor = Insert("Maereg", "Maereg_Name, Maereg_Type", "ኢንጂነር", "1");
            string degree = Insert("AskualaTemhrtDereja", "Askuala_Temhrt_Dereja_Name", "ማስተርስ"), trade = Insert("Metedaderia", "Metedaderia_Name", "ሱቅ");
            await c.Get(Page);
            // A new form is prefilled with the logged-in user's display name as the HR name.
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtHRName"));
            await Send(c, Basic("ተስፋዬ", "ገብሬ", trade, ("cbxMenfesawiMaereg", deacon), ("cbxAlemawiMaereg", doctor), ("cbxSebekaGubaeAbalEducationLevel", degree)),
                ("btnSaveBasicSebekaAbalInformaton", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            await c.Get(Page);
            // Two more members are saved. The second posts back the registration date value the
            // page has just rendered, and the stored registration date must still be today's UTC
            // date.
            await Send(c, Basic("ሙሉ", "ገብሬ", trade), ("btnSaveBasicSebekaAbalInformaton", "መዝግብ"));
            await Send(c, Basic("ሰናይት", "ገብሬ", trade, ("txtRegistrationDate", Value(c.Html, "txtRegistrationDate"))), ("btnSaveBasicSebekaAbalInformaton", "መዝግብ"));
            Assert.Equal(DateTime.UtcNow.ToString("yyyy-MM-dd"), Rows("SELECT date(Registration_Date) FROM SebekaGubaeAbal WHERE Abal_First_Name = @p0", "ሰናይት").Single()[0]);
            // Row.Skip(1) drops the Id. The stored birth year is the entered one plus eight: 1970
            // in the form gives 1978, and later 1971 gives 1979 and 1985 gives 1993. Registered_By
            // holds 1.
            var row = Rows("SELECT Id, CAST(Abal_Menfesawi_Maereg AS TEXT), CAST(Abal_Alemawi_Maereg AS TEXT), Abal_Niseha_Abat_Sim, Abal_Gender, " +
                "date(Abal_Birth_Date), CAST(Abal_Education_Level AS TEXT), date(Registration_Date), Registered_By FROM SebekaGubaeAbal WHERE Abal_First_Name = @p0",
                "ተስፋዬ").Single();
            Assert.Equal(new object[] { deacon, doctor, "አባ ገብረ ማርያም", "1", "1978-01-18", degree, DateTime.UtcNow.ToString("yyyy-MM-dd"), 1L }, row.Skip(1));
            string id = row[0].ToString();

            // The search button is pressed first and the name search is posted next. The list box
            // must then hold exactly one option, labelled with the first, middle and last names.
            await Send(c, Fields(("btnSearchInformation", "ፈልግ")));
            await Send(c, Fields(("txtNameForSearching", "ተስፋዬ"), ("btnSearch", "ፈልግ")));
            Assert.Equal("<option value=\"" + id + "\">ተስፋዬ ገብሬ ወልዴ</option>", Regex.Match(c.Html,
                "id=\"ctl00_MainContent_lbxBasicSebekaGubaAbalnformation\">\\s*(.*?)\\s*</select>", RegexOptions.Singleline).Groups[1].Value);
            await Send(c, Fields(("lbxBasicSebekaGubaAbalnformation", id)));
            // Selecting the member shows the birth date again in the form's own format and fills
            // the other basic fields.
            Assert.Equal("ጥር 10, 1970", Value(c.Html, "dpAbalBirtDate"));
            Assert.Equal("አባ ገብረ ማርያም", Value(c.Html, "txtNesehaAbatSim"));
            // The update posts no cbxMenfesawiMaereg field. The check below shows that the stored
            // value stays as before, while the birth date moves a year and the registration date
            // is kept.
            await Send(c, Basic("ተስፋዬ", "ገብሬ", trade, ("lbxBasicSebekaGubaAbalnformation", id), ("dpAbalBirtDate", "ጥር 10, 1971")),
                ("btnUpdateBasicSebekaAbalInformation", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { deacon, "1979-01-18", DateTime.UtcNow.ToString("yyyy-MM-dd") },
                Rows("SELECT CAST(Abal_Menfesawi_Maereg AS TEXT), date(Abal_Birth_Date), date(Registration_Date) FROM SebekaGubaeAbal WHERE Id = @p0", id).Single());
        }

        [Fact]
        public async Task Member_WithoutName_UnderEighteen_OrUnselected_IsRefused()
        {
            // Every refusal below must leave the table without a row whose middle name is the
            // marker value.
            var c = await Upload.Open(Page);
            string trade = Insert("Metedaderia", "Metedaderia_Name", "እርሻ");
            await c.Get(Page);
            // An empty first name is refused with the generic not-enough-data note.
            await Send(c, Basic("", "ያልተመዘገበ", trade), ("btnSaveBasicSebekaAbalInformaton", "መዝግብ"));
            Assert.Equal("እባክዎትን በቂ መረጃ ያስገቡ!", Note(c.Html));
            // A birth year of 2010 is refused by the date plausibility check. An empty birth date
            // gets the same note, so a missing date does not pass as valid.
            await Send(c, Basic("ሕጻን", "ያልተመዘገበ", trade, ("dpAbalBirtDate", "መስከረም 1, 2010")), ("btnSaveBasicSebekaAbalInformaton", "መዝግብ"));
            Assert.StartsWith("ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው!", Note(c.Html), StringComparison.Ordinal);
            await Send(c, Basic("ሕጻን", "ያልተመዘገበ", trade, ("dpAbalBirtDate", "")), ("btnSaveBasicSebekaAbalInformaton", "መዝግብ"));
            Assert.StartsWith("ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው!", Note(c.Html), StringComparison.Ordinal);
            Assert.Empty(Rows("SELECT Id FROM SebekaGubaeAbal WHERE Abal_Middle_Name = @p0", "ያልተመዘገበ"));

            string id = Insert("SebekaGubaeAbal", "Abal_First_Name, Abal_Middle_Name", "ሰለሞን", "ደሳለኝ");
            await c.Get(Page);
            await Send(c, Fields(("lbxBasicSebekaGubaAbalnformation", id)));
            // An update with an empty middle name is refused with its own note, and the stored
            // middle name is checked to be unchanged.
            await Send(c, Basic("ሰለሞን", "", trade, ("lbxBasicSebekaGubaAbalnformation", id)), ("btnUpdateBasicSebekaAbalInformation", "አሻሽል"));
            Assert.Equal("መረጃው አልተሻሻለም፣  ስም ባዶ መሆን አይችልም", Note(c.Html));
            Assert.Equal("ደሳለኝ", Rows("SELECT Abal_Middle_Name FROM SebekaGubaeAbal WHERE Id = @p0", id).Single()[0]);
            await c.Get(Page);
            // The address save is posted with nothing but its button. The null second argument
            // stands where the photo test passes the Jpeg bytes, and the note here has no "!".
            await c.Post(Page, null, (M + "btnSaveAdressAbalInformation", "መዝግብ"));
            Assert.Equal("እባክዎትን በቂ መረጃ ያስገቡ", Note(c.Html));
        }

        [Fact]
        public async Task Address_IsSavedWithPhones_AndUpdatedForTheMemberPickedInTheList()
        {
            var c = await Upload.Open(Page);
            string member = Insert("SebekaGubaeAbal", "Abal_First_Name", "ዮናስ"), other = Insert("SebekaGubaeAbal", "Abal_First_Name", "ሳራ");
            string region = Insert("Region", "Region_Name", "ጋምቤላ");
            string zone = Insert("Zone", "Zone_Name, Zone_Region", "አኝዋ", region);
            string woreda = Insert("Woreda", "Woreda_Name, Woreda_Region, Woreda_Zone", "ጎግ", region, zone);
            await c.Get(Page);
            // The drop-downs cascade. Posting the region fills the zone list, and posting the zone
            // as well fills the woreda list with the new woreda.
            var form = Fields(("cbxSebkaGubaeFullNameForAddress", member), ("cbxCountry", "1"), ("cbxRegion", region));
            await Send(c, form);
            form[M + "cbxZone"] = zone;
            await Send(c, form);
            Assert.Contains("<option value=\"" + woreda + "\">ጎግ</option>", c.Html);
            form = form.Concat(Fields(("cbxWoreda", woreda), ("txtKebele", "03"), ("txtHouseNumber", "1234"))).ToDictionary(f => f.Key, f => f.Value);
            // A phone number already in the list is refused even with a different phone type. A
            // phone without a type is refused as missing data.
            await Send(c, form, ("cbxPhoneType", "1"), ("txtPhoneNumber", "0911000001"), ("btnAddPhoneAdress", "ጨምር"));
            await Send(c, form, ("cbxPhoneType", "2"), ("txtPhoneNumber", "0911000001"), ("btnAddPhoneAdress", "ጨምር"));
            Assert.Equal("The telephon already Entered!", Note(c.Html));
            await Send(c, form, ("cbxPhoneType", ""), ("txtPhoneNumber", "0116000003"), ("btnAddPhoneAdress", "ጨምር"));
            Assert.Equal("እባክዎትን በቂ መረጃ ያስገቡ!", Note(c.Html));
            await Send(c, form, ("cbxPhoneType", "2"), ("txtPhoneNumber", "0116000002"), ("btnAddPhoneAdress", "ጨምር"));
            await Send(c, form, ("btnSaveAdressAbalInformation", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            Assert.Equal(new object[] { "1", region, zone, woreda, "1234", "03" }, Rows("SELECT Abal_Living_Country, CAST(Abal_Living_Region AS TEXT), " +
                "CAST(Abal_Living_Zone AS TEXT), CAST(Abal_Living_Woreda AS TEXT), Abal_Living_House_No, Abal_Living_Kebele FROM SebekaGubaeAbal WHERE Id = @p0",
                member).Single());
            // Each entry is the number, a space and the type id, in insertion order. Only the two
            // accepted phones are stored.
            Assert.Equal(new[] { "0911000001 1", "0116000002 2" }, Phones(member));

            // Picked in the list only, as a user does: the address goes to that member, the edited phone row is changed in place.
            await c.Get(Page);
            // From here the member is chosen only in the address list box, as a user would, and
            // the page reloads the saved address.
            var pick = Fields(("lbxAdressSebekaGubaAbalnformationForAddress", member));
            await Send(c, pick);
            Assert.Equal("1234", Value(c.Html, "txtHouseNumber"));
            // The edit button of grid row r1 is raised through __EVENTTARGET. It loads the second
            // phone into the entry box, so the next add changes that row instead of adding one.
            await c.Post(Page, null, pick.Select(f => (f.Key, f.Value)).Concat(new[] { ("__EVENTTARGET", M + "grvPhoneAddess$r1$btnEdit") }).ToArray());
            Assert.Equal("0116000002", Value(c.Html, "txtPhoneNumber"));
            await Send(c, pick, ("cbxPhoneType", "3"), ("txtPhoneNumber", "0116999999"), ("btnAddPhoneAdress", "ጨምር"));
            // The name drop-down is posted empty, so the list box selection alone decides which
            // member is updated.
            await Send(c, pick, ("txtHouseNumber", "4321"), ("cbxSebkaGubaeFullNameForAddress", ""), ("btnUpdateAdressAbalInformation", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("4321", Rows("SELECT Abal_Living_House_No FROM SebekaGubaeAbal WHERE Id = @p0", member).Single()[0]);
            // The edited phone keeps its place and its new number and type, the first phone is
            // unchanged, and the other member gets no phones.
            Assert.Equal(new[] { "0911000001 1", "0116999999 3" }, Phones(member));
            Assert.Empty(Phones(other));
            // Zone and woreda were not posted with the list pick, yet the stored values survive
            // the update.
            Assert.Equal(new object[] { zone, woreda }, Rows("SELECT CAST(Abal_Living_Zone AS TEXT), CAST(Abal_Living_Woreda AS TEXT) FROM SebekaGubaeAbal WHERE Id = @p0", member).Single());
        }

        [Fact]
        public async Task Photo_IsSavedWithItsDescription_AndKeptOnUpdate()
        {
            var c = await Upload.Open(Page);
            string member = Insert("SebekaGubaeAbal", "Abal_First_Name", "ቤተልሔም");
            await c.Get(Page);
            var pick = (M + "cbxSebkaGubaeFullNameForPhoto", member);
            // The image is sent only with the preview button. The save post carries no file, so
            // the page must keep the previewed bytes between postbacks.
            await c.Post(Page, Jpeg, pick, (M + "btnPreview", "አሳይ"));
            await c.Post(Page, null, pick, (M + "txtMemberDescription", "ጸሐፊ"), (M + "btnSaveMemberPhoto", "መዝግብ"));
            Assert.Equal(Saved + "!", Note(c.Html));
            await c.Get(Page);
            await c.Post(Page, null, (M + "lbxPhotoInformation", member));
            // Selecting the member in the photo list renders the stored bytes as a base64 JPEG
            // data URI, which must match the uploaded bytes exactly.
            Assert.Contains("<img src=\"data:image/jpeg;base64," + Convert.ToBase64String(Jpeg) + "\"", c.Html);
            // The update sends no file, and the row must keep the original bytes next to the new
            // description.
            await c.Post(Page, null, pick, (M + "lbxPhotoInformation", member), (M + "txtMemberDescription", "ዋና ጸሐፊ"),
                (M + "btnUpdateMemberPhotoInformation", "አሻሽል"));
            Assert.Equal(Updated + "!", Note(c.Html));
            Assert.Equal(new object[] { "ዋና ጸሐፊ", Jpeg }, Rows("SELECT Abal_Description, Abal_Photo FROM SebekaGubaeAbal WHERE Id = @p0", member).Single());
        }

        [Fact]
        public async Task FamilyMember_IsAdded_Selected_AndUpdated_ButNotWithoutMiddleName()
        {
            var c = await Upload.Open(Page);
            string member = Insert("SebekaGubaeAbal", "Abal_First_Name, Abal_Middle_Name", "ተስፋዬ", "ገብሬ");
            string wife = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "የትዳር አጋር"), trade = Insert("Metedaderia", "Metedaderia_Name", "ስፌት");
            await c.Get(Page);
            var form = Fields(("cbxFamilyFullName", member), ("cbxFamilyRelationship", wife), ("txtFamilyFirstName", "ማርታ"), ("txtFamilyMiddleName", ""),
                ("rbxFamilyGender", "1"), ("txtFamilyBirthDate", "ጥር 10, 1985"), ("cbxFamilyMetedaderya", trade), ("txtFamilyDescription", "ባለቤት"));
            // The first save has an empty middle name and is refused. The same form then succeeds
            // once a middle name is set.
            await Send(c, form, ("btnSaveFamily", "መዝግብ"));
            Assert.Equal("እባክዎት በቂ መረጃ ያስገቡ!", Note(c.Html));
            form[M + "txtFamilyMiddleName"] = "አበበ";
            await Send(c, form, ("btnSaveFamily", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            var row = Rows("SELECT Id, CAST(Family_Relationship AS TEXT), Family_Gender, date(Family_Birth_Date), CAST(Family_Metedaderia AS TEXT), " +
                "date(Registration_Date) FROM SebekaGubaeAbalFamily WHERE Abal_Id = @p0", member).Single();
            Assert.Equal(new object[] { wife, "1", "1993-01-18", trade, DateTime.UtcNow.ToString("yyyy-MM-dd") }, row.Skip(1));
            string id = row[0].ToString();
            // The family list labels each entry with the relative's name followed by the member's
            // name in brackets, under the family row's Id.
            Assert.Contains("<option value=\"" + id + "\">ማርታ አበበ (ተስፋዬ ገብሬ)</option>", c.Html);

            // Selecting the entry reloads the birth date in the form's format and the description.
            // The update then posts the form with the selected id.
            await Send(c, Fields(("lbxFamilyInformation", id)));
            Assert.Equal("ጥር 10, 1985", Value(c.Html, "txtFamilyBirthDate"));
            Assert.Equal("ባለቤት", Value(c.Html, "txtFamilyDescription"));
            form[M + "lbxFamilyInformation"] = id;
            form[M + "txtFamilyDescription"] = "የቤት እመቤት";
            await Send(c, form, ("btnUpdateFamily", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal("የቤት እመቤት", Rows("SELECT Family_Description FROM SebekaGubaeAbalFamily WHERE Id = @p0", id).Single()[0]);
            await Send(c, Fields(("btnClearFamily", "አጽዳ")));
            // After clearing, a second relative with no birth date or description is saved, so
            // those two fields are optional.
            await Send(c, Fields(("cbxFamilyFullName", member), ("cbxFamilyRelationship", wife), ("txtFamilyFirstName", "ሩት"), ("txtFamilyMiddleName", "ተስፋዬ"),
                ("rbxFamilyGender", "1"), ("cbxFamilyMetedaderya", trade), ("btnSaveFamily", "መዝግብ")));
            Assert.Equal(Saved, Note(c.Html));
        }

        [Fact]
        public async Task RelationshipButtons_OpenTheRelationshipLookup_AndReferencesOfferTheMetedaderia()
        {
            var c = await Upload.Open(Page);
            string trade = Insert("Metedaderia", "Metedaderia_Name", "ሽመና");
            // The reference page offers the newly inserted Metedaderia row in its list.
            await c.Get("Registrations/HumanResourceRegistration/AgelgayReferenceInformation.aspx");
            Assert.Contains("<option value=\"" + trade + "\">ሽመና</option>", c.Html);
            // Each pair is a page and its "other" relationship button. The page returned after the
            // click must contain the txtGingnunetSim text box, whose name shows two nested master
            // pages.
            foreach (var (page, button) in new[] { (Page, "btnOtherAgelglotZeref5"), ("Registrations/HumanResourceRegistration/AgelgayFamilyInformation.aspx", "btnOtherAgelglotZeref") })
            {
                await c.Get(page);
                await c.Post(page, null, (M + button, "ሌላ"));
                Assert.Contains("ctl00$ctl00$MainContent$MainContent$txtGingnunetSim", c.Html);
            }
        }

        /// <summary>Basic data of a man born ጥር 10, 1970, with more fields.</summary>
        private static Dictionary<string, string> Basic(string first, string middle, string metedaderia, params (string, string)[] more)
        {
            // Fills every basic field with fixed values and the given names and Metedaderia. Each
            // extra pair then overrides or adds a field by name.
            var form = Fields(("txtFirstName", first), ("txtMiddleName", middle), ("txtLastName", "ወልዴ"), ("txtNesehaAbatSim", "አባ ገብረ ማርያም"),
                ("txtKirstnaSim", "ወልደ ሚካኤል"), ("rbxGender", "1"), ("dpAbalBirtDate", "ጥር 10, 1970"), ("cbxSebekaGgubaeAbalMetedaderya", metedaderia));
            foreach (var f in Fields(more)) form[f.Key] = f.Value;
            return form;
        }

        /// <summary>
        /// Posts the form's pairs followed by the extra pairs to Page, with no file.
        /// </summary>
        private static Task<string> Send(Upload c, Dictionary<string, string> form, params (string Id, string Value)[] more) =>
            c.Post(Page, null, form.Concat(Fields(more)).Select(f => (f.Key, f.Value)).ToArray());

        /// <summary>
        /// The phone number and type id are joined in SQL and ordered by Id, so the result follows
        /// insertion order and an edited row keeps its place.
        /// </summary>
        private static string[] Phones(string member) =>
            Rows("SELECT Phone || ' ' || Phone_Type_Id FROM SebekaGubaeAbalPhone WHERE Abal_Id = @p0 ORDER BY Id", member).Select(r => (string)r[0]).ToArray();
    }
}
