/*
 * Drives the lookup pages through WebFormsClient the way a signed-in user would. Each test opens
 * its page by following the menu and then LookUp.Master's link. It posts form fields as postbacks
 * and reads the returned markup with regular expressions: the shown notification, text box values,
 * disabled buttons and select options. The page state is then compared with SQL queries on the
 * same tables, so both the rendered form and the stored rows are checked. xUnit creates a fresh
 * instance for each test, so _c, _loggedIn and _page start empty in every test, and Open must run
 * before any Post.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace ZENNORIA.Tests
{
    /// <summary>The lookup pages under LookUp.Master, used as a signed-in user does: the menu, LookUp.Master's link, the form.</summary>
    [Collection("site")]
    public class LookUpPagesTests
    {
        /// <summary>
        /// F is the name-attribute prefix of these pages' controls. Post prepends it to every field
        /// not starting with "__", so "txtRegionName" is sent as F + "txtRegionName". Value,
        /// Disabled and Options search for the same full name.
        /// </summary>
        private const string F = "ctl00$ctl00$MainContent$MainContent$";
        /// <summary>
        /// The success notifications. They are checked with Assert.Contains against Note(), so
        /// surrounding text on the page still passes.
        /// </summary>
        private const string Saved = "በትክክል ተመዝግቧል", Updated = "በትክክል ተሻሽሏል";
        /// <summary>
        /// The refusal notifications. The Woreda test shows a longer message that ends with
        /// EmptyName, and Contains accepts it.
        /// </summary>
        private const string EmptyName = "ስም ባዶ መሆን አይችልም", Duplicate = "ይህ ስም/መለያ ኮድ አስቀደሞ ስለተሰጠ መመዝገብ አይቻልም";

        /// <summary>
        /// One client carries the session across every Open and Post of a test. Open can run
        /// several times in one test (SaveRegion, SaveZone, then the page under test), so _loggedIn
        /// limits LogIn to the first call.
        /// </summary>
        private readonly WebFormsClient _c = new WebFormsClient();
        private bool _loggedIn;
        /// <summary>
        /// The relative URL set by Open, such as "LookUp/Zone.aspx". Post sends every postback
        /// there.
        /// </summary>
        private string _page;

        /// <summary>Logs in (once), follows the menu's lookup entry, then LookUp.Master's link, which must lead to the page.</summary>
        private async Task Open(string linkId, string page)
        {
            // The flag is set only after LogIn has been awaited, so a LogIn that throws ends the
            // test before the flag is set.
            if (!_loggedIn) await _c.LogIn("admin", "admin123");
            _loggedIn = true;
            // Starts at Default.aspx and requires the menu's link to /LookUp/Region.aspx. That
            // page is then loaded because it carries LookUp.Master's links to every lookup page.
            await _c.Get("Default.aspx");
            Assert.Contains("href=\"/LookUp/Region.aspx\"", _c.Html);
            await _c.Get("LookUp/Region.aspx");
            // Captures the href of the anchor whose client id is ctl00_ctl00_MainContent_ +
            // linkId. A missing anchor gives "" and fails the next assertion. For example,
            // "hprlZone" must yield "Zone.aspx", and "HyperLink1" yields
            // "Administrations/AgelglotMedib.aspx", which is resolved under "LookUp/".
            string href = Regex.Match(_c.Html, "id=\"ctl00_ctl00_MainContent_" + linkId + "\" href=\"([^\"]+)\"").Groups[1].Value;
            Assert.Equal(page, href);
            _page = "LookUp/" + href;
            await _c.Get(_page);
        }

        /// <summary>
        /// A button given with its caption as value is posted the way a browser sends a clicked
        /// submit button, and this chooses which server handler runs. Names such as "__EVENTTARGET"
        /// keep no prefix.
        /// </summary>
        private Task<string> Post(params (string Name, string Value)[] fields) =>
            _c.PostBack(_page, fields.Select(f => (f.Name.StartsWith("__") ? f.Name : F + f.Name, f.Value)).ToArray());

        /// <summary>Chooses an item of an auto-postback list or combo, as its onchange does, with the other fields given.</summary>
        private Task<string> Pick(string control, string value, params (string, string)[] fields) =>
            Post(fields.Concat(new[] { (control, value), ("__EVENTTARGET", F + control) }).ToArray());

        /// <summary>
        /// Captures the inner text of the notification div whose style is display:block, that is,
        /// the one being shown. Singleline lets .*? cross lines, and the lazy match stops at the
        /// first &lt;/div&gt;. When no notification is visible the result is "", which fails any
        /// Contains check.
        /// </summary>
        private string Note() => Regex.Match(_c.Html, "class=\"RadNotification[^\"]*\" style=\"display:block;\">\\s*(.*?)\\s*</div>", RegexOptions.Singleline).Groups[1].Value;

        /// <summary>
        /// Relies on the value attribute coming directly before the name attribute. HtmlDecode
        /// turns entities back into the typed text. An empty box and a missing box both give "".
        /// </summary>
        private string Value(string id) =>
            WebUtility.HtmlDecode(Regex.Match(_c.Html, "value=\"([^\"]*)\" name=\"" + Regex.Escape(F + id) + "\"").Groups[1].Value);

        /// <summary>
        /// [^&gt;]* keeps the search inside the button's own tag, so only a disabled attribute on
        /// that input counts.
        /// </summary>
        private bool Disabled(string button) => Regex.IsMatch(_c.Html, "name=\"" + Regex.Escape(F + button) + "\"[^>]*disabled=");

        /// <summary>The options of a select: (selected, value, text).</summary>
        private List<(bool Selected, string Value, string Text)> Options(string id)
        {
            // Takes the inner markup of the select with this full name. Each option must be
            // written as optional selected="selected", then value, then text to be matched. Group
            // 1 succeeding marks the selected option.
            string select = Regex.Match(_c.Html, "<select[^>]*name=\"" + Regex.Escape(F + id) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(select, "<option( selected=\"selected\")? value=\"([^\"]*)\">([^<]*)</option>").Cast<Match>()
                .Select(m => (m.Groups[1].Success, m.Groups[2].Value, WebUtility.HtmlDecode(m.Groups[3].Value))).ToList();
        }

        /// <summary>
        /// Single throws unless exactly one option has this text. Tests get the id of a row they
        /// just saved this way, and a duplicated name in the list fails here.
        /// </summary>
        private string IdOf(string list, string text) => Options(list).Single(o => o.Text == text).Value;

        /// <summary>
        /// With no selected option, SingleOrDefault gives a default tuple whose Value is null. More
        /// than one selected option throws.
        /// </summary>
        private string Selected(string id) => Options(id).SingleOrDefault(o => o.Selected).Value;

        /// <summary>
        /// Setup for the Zone and Woreda tests. It saves a region by name and code and returns its
        /// id as listed in lbxRegion.
        /// </summary>
        private async Task<string> SaveRegion(string name, string code)
        {
            await Open("hprlKelil", "Region.aspx");
            await Post(("txtRegionName", name), ("txtRegionCode", code), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            return IdOf("lbxRegion", name);
        }

        /// <summary>
        /// The region argument is a region id, such as one returned by SaveRegion, and is posted as
        /// cbxRegion's value.
        /// </summary>
        private async Task<string> SaveZone(string region, string name, string code)
        {
            await Open("hprlZone", "Zone.aspx");
            await Post(("cbxRegion", region), ("txtZoneName", name), ("txtZoneCode", code), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            return IdOf("lbxZone", name);
        }

        [Fact]
        public async Task HouseType_saves_lists_selects_updates_and_clears_an_entry()
        {
            await Open("HyperLink4", "HouseType.aspx");
            await Post(("txtHouseType", "ጭቃ ቤት"), ("txtHouseTypeDescription", "በጭቃ የተሠራ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            // A successful save leaves the name box empty.
            Assert.Equal("", Value("txtHouseType"));
            string id = IdOf("lbxHouseType", "ጭቃ ቤት");

            // Pick names the list in __EVENTTARGET so its change handler runs. This loads the
            // entry, disables Save and enables Update.
            await Pick("lbxHouseType", id);
            Assert.Equal("ጭቃ ቤት", Value("txtHouseType"));
            Assert.Equal("በጭቃ የተሠራ", Value("txtHouseTypeDescription"));
            Assert.True(Disabled("btnSave"));
            Assert.False(Disabled("btnUpdate"));

            await Post(("lbxHouseType", id), ("txtHouseType", "የጭቃ ቤት"), ("txtHouseTypeDescription", "በጭቃና በእንጨት"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal("የጭቃ ቤት", Options("lbxHouseType").Single(o => o.Value == id).Text);
            Assert.Equal(new object[] { "የጭቃ ቤት", "በጭቃና በእንጨት" },
                Db.Rows("SELECT House_Type_Name, House_Type_Description FROM HouseType WHERE Id = @p0", id).Single());

            await Pick("lbxHouseType", id);                              // the name kept, only the description changed
            await Post(("lbxHouseType", id), ("txtHouseType", "የጭቃ ቤት"), ("txtHouseTypeDescription", "በጭቃና በድንጋይ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal("በጭቃና በድንጋይ", Db.Scalar("SELECT House_Type_Description FROM HouseType WHERE Id = @p0", id));

            await Pick("lbxHouseType", id);
            // Clear is posted while the boxes still hold text. It must empty both boxes and swap
            // Save and Update back.
            await Post(("lbxHouseType", id), ("txtHouseType", "የጭቃ ቤት"), ("txtHouseTypeDescription", "በጭቃና በእንጨት"), ("btnClear", "አጽዳ"));
            Assert.Equal("", Value("txtHouseType"));
            Assert.Equal("", Value("txtHouseTypeDescription"));
            Assert.False(Disabled("btnSave"));
            Assert.True(Disabled("btnUpdate"));
        }

        [Fact]
        public async Task HouseType_refuses_an_empty_name_and_a_name_already_saved()
        {
            await Open("HyperLink4", "HouseType.aspx");
            // An empty name is refused on save.
            await Post(("txtHouseType", ""), ("txtHouseTypeDescription", "ስም የሌለው"), ("btnSave", "መዝግብ"));
            Assert.Contains(EmptyName, Note());
            await Post(("txtHouseType", "ሳር ቤት"), ("txtHouseTypeDescription", "የሳር ክዳን"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            // A second save with the same name is refused as a duplicate, even with a different
            // description.
            await Post(("txtHouseType", "ሳር ቤት"), ("txtHouseTypeDescription", "ሁለተኛ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Duplicate, Note());

            string id = IdOf("lbxHouseType", "ሳር ቤት");
            await Pick("lbxHouseType", id);
            // Updating the saved entry to an empty name is also refused.
            await Post(("lbxHouseType", id), ("txtHouseType", ""), ("txtHouseTypeDescription", "ስም የሌለው"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(EmptyName, Note());
            // Exactly one row holds the name, and neither refused description was stored, so all
            // three refusals wrote nothing.
            Assert.Single(Db.Rows("SELECT Id FROM HouseType WHERE House_Type_Name = 'ሳር ቤት'"));
            Assert.Empty(Db.Rows("SELECT Id FROM HouseType WHERE House_Type_Description IN ('ስም የሌለው', 'ሁለተኛ')"));
        }

        /// <summary>
        /// Each row gives the link id, page path, name box, description box, list, table and the
        /// value to save. SELECT * is compared with three values, so each table must have exactly
        /// Id, name and description in that order. Id is compared as a long.
        /// </summary>
        [Theory]
        [InlineData("hprlYekihinetDereja", "YekehnetDerreja.aspx", "txtYekihinetDereja", "txtDescription", "lbxKeinetDereja", "YekhinetDereja", "ቀሲስ")]
        [InlineData("hprAbnetTimhrtDereja", "AbnetEducationLevel.aspx", "txtEducationLevelName", "txtEducationLevelDescription", "lbxAbnetEducaionLevel", "AbnetTemhrtDereja", "ቅኔ")]
        [InlineData("HyperLink5", "AGELGLOTZERF.aspx", "txtAgelglotZeref", "txtAgelglotZerfDescription", "lbxAgelglotZerfoch", "AgelglotZerf", "ስብከተ ወንጌል")]
        [InlineData("HyperLink6", "AgelglotShumetSimoch.aspx", "txtAgelglotShumetSim", "txtAgelglotShumetDescription", "lbxAgelglotShumetInformation", "AgelglotShumet", "ሊቀ ካህናት")]
        [InlineData("HyperLink3", "AskualaTemhirt_Dereja.aspx", "txtAskualaTemhirtDerejaNam", "txtAskualaTemehrtDescription", "lbxAskualaTemehrtDerejawoch", "AskualaTemhrtDereja", "ዲግሪ")]
        [InlineData("HyperLink10", "FamiliyResponsibility.aspx", "txtGingnunetSim", "txtBetesebHalafinetDescription", "lbxBetesebHalafinetoch", "FamilyRelationship", "ባለቤት")]
        [InlineData("HyperLink9", "KifyaTypeNames.aspx", "txtKifyaName", "txtDescription", "lbxKifyaNames", "KifyaNames", "የአባልነት ክፍያ")]
        [InlineData("HyperLink8", "Metedaderia.aspx", "txtMetedaderya", "txtMetedaderyaDescription", "lbxMetedadryafoch", "Metedaderia", "ግብርና")]
        [InlineData("HyperLink1", "Administrations/AgelglotMedib.aspx", "txtAgelglotMedib", "txtAgelglotMedibDescription", "lbxAgelgloMediboch", "AgelglotMedib", "ሒሳብ ክፍል")]
        [InlineData("HyperLink2", "Administrations/CommonAssetNames.aspx", "txtQuseName", "txtDesceiption", "lbxQuseNames", "QuseTypeName", "ወንበር")]
        public async Task Lookup_page_saves_an_entry_selecting_it_shows_its_fields_and_its_description_alone_can_be_updated(
            string link, string page, string name, string description, string list, string table, string value)
        {
            await Open(link, page);
            await Post((name, value), (description, value + " መግለጫ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            string id = IdOf(list, value);

            await Pick(list, id);
            Assert.Equal(value, Value(name));
            Assert.Equal(value + " መግለጫ", Value(description));
            Assert.Equal(new object[] { long.Parse(id), value, value + " መግለጫ" }, Db.Rows("SELECT * FROM " + table + " WHERE Id = @p0", id).Single());

            // The name is kept and only the description changes. The duplicate check must
            // therefore accept an entry keeping its own name.
            await Post((list, id), (name, value), (description, value + " አዲስ መግለጫ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal(new object[] { long.Parse(id), value, value + " አዲስ መግለጫ" }, Db.Rows("SELECT * FROM " + table + " WHERE Id = @p0", id).Single());
        }

        [Fact]
        public async Task Maereg_saves_its_type_and_selecting_shows_type_name_and_description()
        {
            await Open("HyperLink7", "Maereg.aspx");
            // The type combo lists a blank first, then the two types.
            Assert.Equal(new[] { "", "መንፈሳዊ", "ዓለማዊ" }, Options("cbxMearegType").Select(o => o.Text));
            await Post(("cbxMearegType", "1"), ("txtMeareg", "ዶክተር"), ("txtMearegDescription", "የትምህርት ማዕረግ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            string id = IdOf("lbxMeareg", "ዶክተር");

            // cbxMearegType is posted blank, so the "1" asserted next must come from the stored
            // entry, not from the request.
            await Pick("lbxMeareg", id, ("cbxMearegType", ""));
            Assert.Equal("1", Selected("cbxMearegType"));
            Assert.Equal("ዶክተር", Value("txtMeareg"));
            Assert.Equal("የትምህርት ማዕረግ", Value("txtMearegDescription"));
            // Maereg_Type is stored and read back as the text "1".
            Assert.Equal(new object[] { "ዶክተር", "1", "የትምህርት ማዕረግ" },
                Db.Rows("SELECT Maereg_Name, Maereg_Type, Maereg_Description FROM Maereg WHERE Id = @p0", id).Single());

            await Post(("lbxMeareg", id), ("cbxMearegType", "1"), ("txtMeareg", "ዶክተር"), ("txtMearegDescription", "የከፍተኛ ትምህርት ማዕረግ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal("የከፍተኛ ትምህርት ማዕረግ", Db.Scalar("SELECT Maereg_Description FROM Maereg WHERE Id = @p0", id));
        }

        [Fact]
        public async Task Region_saves_selects_and_updates_and_refuses_a_code_already_given()
        {
            await Open("hprlKelil", "Region.aspx");
            await Post(("txtRegionName", "ኦሮሚያ"), ("txtRegionCode", "04"), ("txtRegionCity", "አዳማ"), ("txtRegionLocation", "መሀል"),
                ("txtRegionDescription", "ክልል 4"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            string id = IdOf("lbxRegion", "ኦሮሚያ");
            await Post(("txtRegionName", "ሲዳማ"), ("txtRegionCode", "04"), ("btnSave", "መዝግብ"));
            Assert.Contains(Duplicate, Note());

            await Pick("lbxRegion", id);
            Assert.Equal(new[] { "ኦሮሚያ", "04", "አዳማ", "መሀል", "ክልል 4" },
                new[] { "txtRegionName", "txtRegionCode", "txtRegionCity", "txtRegionLocation", "txtRegionDescription" }.Select(Value));
            // The update changes the name, the code (to "OR") and the city at once. The code "04"
            // is then free.
            await Post(("lbxRegion", id), ("txtRegionName", "ኦሮሚያ ክልል"), ("txtRegionCode", "OR"), ("txtRegionCity", "አዲስ አበባ"),
                ("txtRegionLocation", "መሀል"), ("txtRegionDescription", "ክልል 4"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal(new object[] { "ኦሮሚያ ክልል", "OR", "አዲስ አበባ", "መሀል", "ክልል 4" },
                Db.Rows("SELECT Region_Name, Region_Code, Region_City, Region_Location, Region_Description FROM Region WHERE Id = @p0", id).Single());
            Assert.Empty(Db.Rows("SELECT Id FROM Region WHERE Region_Name = 'ሲዳማ'"));

            await Pick("lbxRegion", id);                                 // same name and code, another description
            await Post(("lbxRegion", id), ("txtRegionName", "ኦሮሚያ ክልል"), ("txtRegionCode", "OR"), ("txtRegionCity", "አዲስ አበባ"),
                ("txtRegionLocation", "መሀል"), ("txtRegionDescription", "ክልል አራት"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal("ክልል አራት", Db.Scalar("SELECT Region_Description FROM Region WHERE Id = @p0", id));
        }

        [Fact]
        public async Task Zone_is_saved_under_its_region_and_a_name_already_in_that_region_is_refused()
        {
            // The zone tests need a region id to post in cbxRegion.
            string region = await SaveRegion("ሶማሌ", "05");
            await Open("hprlZone", "Zone.aspx");
            await Post(("cbxRegion", region), ("txtZoneName", "ፋፈን"), ("txtZoneCode", "FF"), ("txtZoneCity", "ጅግጅጋ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());
            // The same zone name under the same region is refused even with another code.
            await Post(("cbxRegion", region), ("txtZoneName", "ፋፈን"), ("txtZoneCode", "F2"), ("btnSave", "መዝግብ"));
            Assert.Contains(Duplicate, Note());
            // A blank zone code is refused with the EmptyName notification.
            await Post(("cbxRegion", region), ("txtZoneName", "ሊበን"), ("txtZoneCode", ""), ("btnSave", "መዝግብ"));
            Assert.Contains(EmptyName, Note());
            // Single proves that only the first zone was stored under the region.
            Assert.Equal(new object[] { "ፋፈን", "FF", "ጅግጅጋ" },
                Db.Rows("SELECT Zone_Name, Zone_Code, Zone_City FROM Zone WHERE Zone_Region = @p0", region).Single());

            string zone = IdOf("lbxZone", "ፋፈን");
            await Pick("lbxZone", zone);
            // Selecting the zone also selects its region in the combo.
            Assert.Equal(region, Selected("cbxRegion"));
            Assert.Equal("FF", Value("txtZoneCode"));
            Assert.Equal("ጅግጅጋ", Value("txtZoneCity"));

            await Post(("lbxZone", zone), ("cbxRegion", region), ("txtZoneName", "ፋፈን"), ("txtZoneCode", "FF"), ("txtZoneCity", "ቀብሪ በያህ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal("ቀብሪ በያህ", Db.Scalar("SELECT Zone_City FROM Zone WHERE Id = @p0", zone));
        }

        [Fact]
        public async Task Woreda_region_fills_its_zones_and_the_woreda_is_saved_and_updated_under_its_zone()
        {
            string amhara = await SaveRegion("አማራ", "03"), tigray = await SaveRegion("ትግራይ", "01");
            string wag = await SaveZone(amhara, "ዋግ ኽምራ", "WH"), mekele = await SaveZone(tigray, "መቀሌ", "MK");
            await Open("hprWoreda", "Woreda.aspx");
            // Picking a region refills cbxWoredaZone with only that region's zones, after a blank
            // option.
            await Pick("cbxWoredaRegion", amhara);
            Assert.Equal(new[] { "", "ዋግ ኽምራ" }, Options("cbxWoredaZone").Select(o => o.Text));
            await Post(("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag), ("txtWoredaName", "ሰቆጣ"), ("txtWoredaTown", "ሰቆጣ"),
                ("txtLocation", "ሰሜን"), ("txtWoredaDescription", "ወረዳ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Saved, Note());

            // Switching to the other region lists only its zone. Switching back restores the first
            // region's zone before saving again.
            await Pick("cbxWoredaRegion", tigray);
            Assert.Equal(new[] { "", "መቀሌ" }, Options("cbxWoredaZone").Select(o => o.Text));
            await Pick("cbxWoredaRegion", amhara);
            // The same woreda name in the same zone is refused as a duplicate.
            await Post(("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag), ("txtWoredaName", "ሰቆጣ"), ("btnSave", "መዝግብ"));
            Assert.Contains(Duplicate, Note());

            string id = IdOf("lbxWoreda", "ሰቆጣ");
            // Region and zone are posted with the pick, and the page shows the stored ones
            // afterwards.
            await Pick("lbxWoreda", id, ("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag));
            Assert.Equal(amhara, Selected("cbxWoredaRegion"));
            Assert.Equal(wag, Selected("cbxWoredaZone"));
            Assert.Equal("ሰቆጣ", Value("txtWoredaTown"));
            await Post(("lbxWoreda", id), ("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag), ("txtWoredaName", "ሰቆጣ ዙሪያ"),
                ("txtWoredaTown", "ሰቆጣ"), ("txtLocation", "ሰሜን"), ("txtWoredaDescription", "ወረዳ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            // Woreda_Region and Woreda_Zone hold the ids as integers, hence long.Parse.
            Assert.Equal(new object[] { "ሰቆጣ ዙሪያ", long.Parse(amhara), long.Parse(wag), "ሰቆጣ" },
                Db.Rows("SELECT Woreda_Name, Woreda_Region, Woreda_Zone, Woreda_Town FROM Woreda WHERE Id = @p0", id).Single());
            Assert.Empty(Db.Rows("SELECT Id FROM Woreda WHERE Woreda_Zone = @p0", mekele));
            // A second row with the old name is inserted directly under the same zone. Renaming
            // the woreda back to that name must then be refused.
            Db.Insert("Woreda", "Woreda_Name, Woreda_Region, Woreda_Zone", "ሰቆጣ", amhara, wag);
            await Pick("lbxWoreda", id, ("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag));
            await Post(("lbxWoreda", id), ("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag), ("txtWoredaName", "ሰቆጣ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Duplicate, Note());                                    // a zone's other woreda already has the name
            // Keeping the woreda's current name while changing only the town is accepted.
            await Post(("lbxWoreda", id), ("cbxWoredaRegion", amhara), ("cbxWoredaZone", wag), ("txtWoredaName", "ሰቆጣ ዙሪያ"), ("txtWoredaTown", "አበርገሌ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains(Updated, Note());
            Assert.Equal("አበርገሌ", Db.Scalar("SELECT Woreda_Town FROM Woreda WHERE Id = @p0", id));
            await Pick("lbxWoreda", id);
            await Post(("lbxWoreda", id), ("cbxWoredaRegion", amhara), ("cbxWoredaZone", ""), ("txtWoredaName", "ሰቆጣ ዙሪያ"), ("btnUpdate", "አሻሽል"));
            Assert.Contains("መረጃው አልተሻሻለም፣ ስም ባዶ መሆን አይችልም", Note());
            Assert.Equal(long.Parse(wag), Db.Scalar("SELECT Woreda_Zone FROM Woreda WHERE Id = @p0", id));
        }
    }
}
