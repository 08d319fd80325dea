/*
 * Drives the staff registration page, the all-in-one staff page and the staff search page end to
 * end against the shared test site, the way a browser would, and checks both the HTML each page
 * renders and the rows it writes. Each test seeds its own reference rows (service areas,
 * trainings, regions, zones, woredas, staff, references) directly in the database. It then opens a
 * page with Upload.Open, posts it back with Send or c.Post, and compares the page's note and the
 * stored columns with what it sent. The private helpers at the end build the recurring field sets,
 * find control names or values the page generates, and seed linked rows. Substring checks pass
 * StringComparison.Ordinal so Amharic text is matched exactly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using ZENNORIA.Supporting_Tools;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Staff records: registering a staff member (basic data, address with phones, photo), search, update,
    /// the recruitment letter; the all-in-one staff page; the search page.</summary>
    [Collection("site")]
    public class StaffRegistrationTests
    {
        private const string Registration = "Registrations/HumanResourceRegistration/AgelgayInformationRegistration.aspx";
        private const string AllInOne = "Registrations/HumanResourceRegistration/AgelgayInformation.aspx";
        private const string SearchPage = "Registrations/HumanResourceRegistration/SerachAgelgayInformation.aspx";
        /// <summary>
        /// The notes a page shows after a successful save or update; the photo buttons append "!"
        /// to them, as the photo tests expect.
        /// </summary>
        private const string Saved = "በትክክል ተመዝግቧል", Updated = "በትክክል ተሻሽሏል";
        /// <summary>
        /// Start of the img tag a page renders when it shows the Jpeg bytes inline as a base64 data
        /// URI; finding it proves a previewed or stored photo reached the page.
        /// </summary>
        private static readonly string JpegImg = "<img src=\"data:image/jpeg;base64," + Convert.ToBase64String(Jpeg) + "\"";

        [Fact]
        public async Task Registration_SavesBasicDataWithTrainings_AndShowsThemWhenPicked()
        {
            // Insert returns the new row id as a string, so it can go straight into a form field
            // or be compared with CAST(... AS TEXT) columns.
            string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ሂሳብ ክፍል");
            string deacon = Insert("Maereg", "Maereg_Name, Maereg_Type", "ዲያቆን", "0");
            // Exec takes its values as @p0, @p1... like Insert; here the id just inserted is
            // deleted again, so only the qidase training below is meant to be ticked and stored.
            Exec("DELETE FROM AbnetTemhrtDereja WHERE Id = @p0", Insert("AbnetTemhrtDereja", "Abnet_Temhrt_Dereja_Name", "የተሰረዘ ትምህርት"));
            string qidase = Insert("AbnetTemhrtDereja", "Abnet_Temhrt_Dereja_Name", "ቅዳሴ");
            var c = await Upload.Open(Registration);
            var form = Basic("አበበ", "ከበደ", zerf, "5000", ("cbxMenfesawiMaereg", deacon));
            // Tick finds the generated checkbox name whose value is the training id; putting that
            // name with the id into the post is what ticking the box does.
            form[Tick(c.Html, qidase)] = qidase;
            // The button goes in as name and caption; the server runs the handler of whichever
            // button name is present in the post.
            await Send(c, Registration, form, ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // CAST(... AS TEXT) makes integer columns equal the string ids from Insert, and date()
            // cuts stored dates to yyyy-MM-dd for a plain comparison.
            var row = Rows("SELECT Id, CAST(Agelgay_Menfesawi_Maereg AS TEXT), Agelgay_Kirstna_Sim, Agelgay_Gender, date(Agelgay_Yetwulid_Zemen), " +
                "date(Agelgay_Yekitir_Ken), CAST(Agelgay_Yesira_Zerf AS TEXT), CAST(Agelgay_Demoz AS TEXT), Registered_By FROM Agelgay " +
                "WHERE Agelgay_First_Name = @p0 AND Agelgay_Middle_Name = @p1", "አበበ", "ከበደ").Single();
            // From Basic's defaults: born መስከረም 1, 1980 is stored as 1987-09-12, hired መስከረም 1,
            // 2017 as 2024-09-11, gender "0"; Registered_By must be the admin user's id.
            Assert.Equal(new object[] { deacon, "ወልደ ማርያም", "0", "1987-09-12", "2024-09-11", zerf, "5000", AdminUserId() }, row.Skip(1));
            string id = row[0].ToString();
            // Single() makes sure exactly one training row exists, the ticked one.
            Assert.Equal(new object[] { qidase }, Rows("SELECT CAST(Abnet_Temhrt_Dereja_Id AS TEXT) FROM AgelgayAbnetTemhrt WHERE Agelgay_Id = @p0", id).Single());

            // Picking the record in the list box posts back and refills the form from the
            // database.
            await Send(c, Registration, Fields(("lbxBasicInformation", id)));
            // Stored Gregorian dates must convert back to the same Ethiopian text that was
            // entered.
            Assert.Equal("መስከረም 1, 1980", Value(c.Html, "txtAgelgayBirthDate"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "txtEmployementDate"));
            // The same text is expected as the signer in the recruitment letter test.
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtHRName"));
            // The qidase checkbox must come back rendered as checked.
            Assert.Matches("checked=\"checked\"[^>]*value=\"" + qidase + "\"", c.Html);
        }

        [Fact]
        public async Task Registration_SavesTheAddressWithItsPhones_ForTheChosenStaffMember()
        {
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ገብረ", "ሕይወት");
            string region = Insert("Region", "Region_Name", "ቤንሻንጉል");
            string zone = Insert("Zone", "Zone_Name, Zone_Region", "ማዕከላዊ", region);
            string woreda = Insert("Woreda", "Woreda_Name, Woreda_Zone", "አክሱም", zone);
            var c = await Upload.Open(Registration);
            // Country "1" and the region are picked first; the postback must fill the zone list
            // with that region's zones.
            var form = Fields(("cbxAgelgayFullNameForAdress", staff), ("cbxAgelgayBirthCountry", "1"), ("cbxAgelgayBirthRegion", region));
            await Send(c, Registration, form);
            Assert.Contains("<option value=\"" + zone + "\">ማዕከላዊ</option>", c.Html, StringComparison.Ordinal);
            // Fields' keys are the full control names, so a single field is set here through the
            // same M prefix.
            form[M + "cbxAgelgayBirthZone"] = zone;
            await Send(c, Registration, form);
            Assert.Contains("<option value=\"" + woreda + "\">አክሱም</option>", c.Html, StringComparison.Ordinal);
            // ToDictionary throws on a duplicate key, so these fields must not already be in the
            // form.
            form = form.Concat(Fields(("cbxAgelgayBirthWoreda", woreda), ("txtAgelgayBirthKebele", "02"), ("cbxAgelgayLivingCountry", "1"),
                ("txtAgelgayLivingKebele", "14"), ("txtAgelgayLivingHouseNumber", "301"))).ToDictionary(f => f.Key, f => f.Value);
            // Each phone is added by its own postback with the whole form, and must be kept by the
            // page until the address is saved.
            await AddPhone(c, form, "1", "0911223344");
            await AddPhone(c, form, "2", "0344445566");
            await Send(c, Registration, form, ("btnSaveAndGoNextForAddress", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // Agelgay_Yetwuld_Hager is compared without CAST because it is expected back as the
            // text "1".
            Assert.Equal(new object[] { "1", region, zone, woreda, "02", "14", "301" }, Rows("SELECT Agelgay_Yetwuld_Hager, CAST(Agelgay_Yetwuld_Kelil AS TEXT), " +
                "CAST(Agelgay_Yetwuld_Zone AS TEXT), CAST(Agelgay_Yetwuld_Woreda AS TEXT), Agelgay_Yetwuld_Kebele, Agelgay_Menoria_Kebele, " +
                "Agelgay_Menoria_House_No FROM Agelgay WHERE Id = @p0", staff).Single());
            // Phones gives "number type" per row in insertion order, so both the order of adding
            // and each type are checked.
            Assert.Equal(new[] { "0911223344 1", "0344445566 2" }, Phones(staff));
        }

        [Fact]
        public async Task Registration_PhoneTwiceIsRefused_AndAnEmptyPhoneSavesNoPartOfTheAddress()
        {
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ፍቅሩ", "ታምሩ");
            var c = await Upload.Open(Registration);
            var form = Fields(("cbxAgelgayFullNameForAdress", staff), ("txtAgelgayLivingHouseNumber", "77"));
            await AddPhone(c, form, "1", "0922334455");
            // The same number with a different type must be refused, and the number must appear
            // only once in the page.
            await AddPhone(c, form, "3", "0922334455");
            Assert.Equal("The telephon already Entered!", Note(c.Html));
            Assert.Single(Regex.Matches(c.Html, ">0922334455<"));

            // Adding a phone with an empty number and then saving must fail as a whole: neither
            // the house number 77 nor the phone added earlier may reach the database.
            await AddPhone(c, form, "2", "");
            await Send(c, Registration, form, ("btnSaveAndGoNextForAddress", "መዝግብ"));
            Assert.Equal("መረጃው አልተመዘገበም", Note(c.Html));
            Assert.Equal(DBNull.Value, Rows("SELECT Agelgay_Menoria_House_No FROM Agelgay WHERE Id = @p0", staff).Single()[0]);
            Assert.Empty(Phones(staff));
            // An empty phone type gets a different note, the one for incomplete data.
            await AddPhone(c, form, "", "0922334466");
            Assert.Equal("መረጃው አልተሟላም !", Note(c.Html));
        }

        [Fact]
        public async Task Registration_PreviewsThePhoto_SavesItWithTheDescription_AndKeepsItOnUpdate()
        {
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ሰላማዊት", "ደስታ");
            var c = await Upload.Open(Registration);
            var pick = (M + "cbxAgelgayFullNameForPhoto", staff);
            // c.Post's second argument is the file to upload; with the preview button the page
            // must show it inline.
            await c.Post(Registration, Jpeg, pick, (M + "btnPreview", "አሳይ"));
            Assert.Contains(JpegImg, c.Html, StringComparison.Ordinal);
            // No file goes with the save, so the stored photo can only come from the preview the
            // page kept across postbacks.
            await c.Post(Registration, null, pick, (M + "txtAgelgayDescription", "የሂሳብ ሰራተኛ"), (M + "btnSaveAgelgayPhoto", "መዝግብ"));
            Assert.Equal(Saved + "!", Note(c.Html));
            Assert.Equal(new object[] { "የሂሳብ ሰራተኛ", Jpeg }, Rows("SELECT Agelgay_Description, Agelgay_Photo FROM Agelgay WHERE Id = @p0", staff).Single());

            // Reloads the page so the photo list is picked from a freshly rendered form.
            await c.Get(Registration);
            await c.Post(Registration, null, (M + "lbxPhotoInformation", staff));
            Assert.Contains(JpegImg, c.Html, StringComparison.Ordinal);
            // Again no file is posted: the update must change only the description and keep the
            // stored photo bytes.
            await c.Post(Registration, null, pick, (M + "lbxPhotoInformation", staff), (M + "txtAgelgayDescription", "ዋና ሂሳብ ሰራተኛ"),
                (M + "btnUpdateAgelgayPhotoInformation", "አሻሽል"));
            Assert.Equal(Updated + "!", Note(c.Html));
            Assert.Equal(new object[] { "ዋና ሂሳብ ሰራተኛ", Jpeg }, Rows("SELECT Agelgay_Description, Agelgay_Photo FROM Agelgay WHERE Id = @p0", staff).Single());
        }

        [Fact]
        public async Task Registration_PickingFromThePhotoList_ShowsTheDescription_SoAnUpdateKeepsIt()
        {
            // The page is opened before the staff row exists and reloaded after, so the photo list
            // includes it.
            var c = await Upload.Open(Registration);
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Description, Agelgay_Photo", "ሕይወት", "ታደሰ", "መዝገብ ቤት", Jpeg);
            await c.Get(Registration);
            await c.Post(Registration, null, (M + "lbxPhotoInformation", staff));
            // The description posted is the one the page rendered after the pick; if picking did
            // not fill it, the update would store an empty one.
            await c.Post(Registration, null, (M + "cbxAgelgayFullNameForPhoto", staff), (M + "lbxPhotoInformation", staff),
                (M + "txtAgelgayDescription", Value(c.Html, "txtAgelgayDescription")), (M + "btnUpdateAgelgayPhotoInformation", "አሻሽል"));
            Assert.Equal(Updated + "!", Note(c.Html));
            Assert.Equal("መዝገብ ቤት", Rows("SELECT Agelgay_Description FROM Agelgay WHERE Id = @p0", staff).Single()[0]);
        }

        [Fact]
        public async Task Registration_SearchFindsTheStaffMember_WhoIsThenUpdated()
        {
            string finance = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ቁጥጥር ክፍል"), choir = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "መዘምራን");
            string zema = Insert("AbnetTemhrtDereja", "Abnet_Temhrt_Dereja_Name", "ዜማ");
            // Two staff share the same names but work in different areas, so only the area filter
            // can pick the first one.
            string staff = Staff("ዳንኤል", "ሙሉጌታ", finance, new DateTime(1985, 3, 20));
            Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Yesira_Zerf", "ዳንኤል", "ሙሉጌታ", choir);
            var c = await Upload.Open(Registration);
            // The search button shows the search fields before the search itself is posted.
            await Send(c, Registration, Fields(("btnSearchInformation", "ፈልግ")));
            await Send(c, Registration, Fields(("txtNameForSearching", "ሙሉጌታ"), ("cbxDepartmentForSearching", finance), ("btnSearch", "ፈልግ")));
            // The list box must hold exactly one option, labelled with first, middle and last name
            // (አለሙ from Staff).
            Assert.Equal("<option value=\"" + staff + "\">ዳንኤል ሙሉጌታ አለሙ</option>", Regex.Match(c.Html,
                "id=\"ctl00_MainContent_lbxBasicInformation\">\\s*(.*?)\\s*</select>", RegexOptions.Singleline).Groups[1].Value);

            await Send(c, Registration, Fields(("lbxBasicInformation", staff)));
            // The stored 1985-03-20 shows as መጋቢት 11, 1977.
            Assert.Equal("መጋቢት 11, 1977", Value(c.Html, "txtAgelgayBirthDate"));
            // That shown date is sent back with the update, so the stored birth date must stay
            // 1985-03-20 and not move by a day.
            var form = Basic("ዳንኤል", "ሙሉጌታ", choir, "3500", ("lbxBasicInformation", staff), ("txtAgelgayBirthDate", "መጋቢት 11, 1977"));
            form[Tick(c.Html, zema)] = zema;
            await Send(c, Registration, form, ("btnUpdateBasicData", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            // The JOIN with Single() means exactly one training row remains, the newly ticked
            // zema.
            Assert.Equal(new object[] { choir, "3500", "1985-03-20", zema }, Rows("SELECT CAST(Agelgay_Yesira_Zerf AS TEXT), CAST(Agelgay_Demoz AS TEXT), " +
                "date(Agelgay_Yetwulid_Zemen), CAST(t.Abnet_Temhrt_Dereja_Id AS TEXT) FROM Agelgay a JOIN AgelgayAbnetTemhrt t ON t.Agelgay_Id = a.Id " +
                "WHERE a.Id = @p0", staff).Single());
        }

        [Fact]
        public async Task Registration_SearchWithoutMatchOrInput_KeepsTheList()
        {
            var c = await Upload.Open(Registration);
            // The list's markup is kept before searching; after a search with no match the very
            // same markup must still be in the page.
            string list = Regex.Match(c.Html, "id=\"ctl00_MainContent_lbxBasicInformation\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            await Send(c, Registration, Fields(("btnSearchInformation", "ፈልግ")));
            await Send(c, Registration, Fields(("txtNameForSearching", "የሌለ ስም"), ("btnSearch", "ፈልግ")));
            Assert.Equal("ይቅርታ ማግኘት አልተቻለም!", Note(c.Html));
            Assert.Contains(list, c.Html, StringComparison.Ordinal);
            await Send(c, Registration, Fields(("btnSearchInformation", "ፈልግ")));
            // An empty name with no area picked gets its own note instead of a search.
            await Send(c, Registration, Fields(("txtNameForSearching", ""), ("btnSearch", "ፈልግ")));
            Assert.Equal("በመጀመርያ መፈለጊያ ስም ወይም ስራ ዘርፍ ያስገቡ", Note(c.Html));
        }

        [Fact]
        public async Task Registration_PrintsTheRecruitmentLetter_OnlyOnceBossAndHrConfirmed()
        {
            string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ንብረት ክፍል");
            string staff = Staff("ትዕግስት", "ብርሃኑ", zerf, new DateTime(1990, 1, 1));
            // Only the boss confirmation is set, so the letter must still be refused.
            Exec("UPDATE Agelgay SET Boss_Confirmation = '1', Boss_Name = 'ኃይሌ ገብሩ' WHERE Id = @p0", staff);
            var c = await Upload.Open(Registration);
            var letter = Fields(("lbxBasicInformation", staff), ("btnGenerateConfirmationLetter", "የቅጥር ደብዳቤ"));
            await Send(c, Registration, Fields(("lbxBasicInformation", staff)));
            await Send(c, Registration, letter);
            Assert.Equal("ይቅርታ ይህን ለመስራት የሚያስችል ሙሉ ምረጃ የለም!", Note(c.Html));
            // This text occurs in the letter body, so its absence shows no letter was rendered.
            Assert.DoesNotContain("ጀምሮ በ", c.Html, StringComparison.Ordinal);

            // With the HR confirmation too, the same post must now render the letter.
            Exec("UPDATE Agelgay SET HR_Confirmation = '1', HR_Confirmed_By = @p0 WHERE Id = @p1", AdminUserId(), staff);
            await Send(c, Registration, letter);
            // Every tag and every whitespace run becomes one space, so the expected lines can be
            // matched as flat text.
            string text = Regex.Replace(Regex.Match(c.Html, "id=\"ctl00_MainContent_rvGenerateRecurimentLetter\">(.*?)</div>\\s*</div>",
                RegexOptions.Singleline).Groups[1].Value, "<[^>]+>|\\s+", " ");
            // The letter is dated today in Ethiopian form; DateConverter gets the date as
            // MM/dd/yyyy in the invariant culture.
            string today = new DateConverter().ConvertToEthiopian2(DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
            // 3000 and the hire date መስከረም 1, 2017 come from the Staff helper, the last two names
            // from the HR and boss confirmations.
            foreach (string line in new[] { "ቀን " + today, "ለ ትዕግስት ብርሃኑ አለሙ", "ከ መስከረም 1, 2017 ጀምሮ በ ንብረት ክፍል የሥራ ዘርፍ", "ወርሃዊ ደመወዝ፦ 3000 ብር",
                "ስርዓት አስተዳዳሪ", "ኃይሌ ገብሩ" })
                Assert.Contains(line, text, StringComparison.Ordinal);
        }

        [Fact]
        public async Task Registration_BasicDataWithoutFirstNameOrWithImpossibleDates_IsRefused()
        {
            string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ጥበቃ");
            var c = await Upload.Open(Registration);
            // An empty first name is refused before any date check.
            await Send(c, Registration, Basic("", "ያልተመዘገበ", zerf), ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.Equal("ይቅርታ ያስገቡት መረጃ በቂ አይደለም", Note(c.Html));
            // Born መስከረም 1, 2010 but hired መስከረም 1, 2017 is refused as unrealistic; StartsWith
            // because more text follows the note.
            await Send(c, Registration, Basic("ሕጻን", "ያልተመዘገበ", zerf, "5000", ("txtAgelgayBirthDate", "መስከረም 1, 2010")), ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.StartsWith("ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው!", Note(c.Html), StringComparison.Ordinal);
            // A hire date before the birth date, and below an empty birth date, both get the note
            // asking for correct dates.
            await Send(c, Registration, Basic("ሕጻን", "ያልተመዘገበ", zerf, "5000", ("txtEmployementDate", "መስከረም 1, 1979")), ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.Equal("እባክዎትን ትክክለኛ የትውልድ እና ቅጥር ቀን ያስገቡ", Note(c.Html));
            await Send(c, Registration, Basic("ሕጻን", "ያልተመዘገበ", zerf, "5000", ("txtAgelgayBirthDate", "")), ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.Equal("እባክዎትን ትክክለኛ የትውልድ እና ቅጥር ቀን ያስገቡ", Note(c.Html));
            // None of the four attempts may have stored a row.
            Assert.Empty(Rows("SELECT Id FROM Agelgay WHERE Agelgay_Middle_Name = @p0", "ያልተመዘገበ"));
        }

        [Fact]
        public async Task AllInOne_SavesAStaffMemberWithPhoneTrainingAndPhoto_LoadsAndUpdatesHim()
        {
            string zerf = Insert("AgelglotZerf", "Agelglot_Zerf_Name", "ጽሕፈት ቤት");
            string kidase = Insert("AbnetTemhrtDereja", "Abnet_Temhrt_Dereja_Name", "መጽሐፈ ቅዳሴ");
            var c = await Upload.Open(AllInOne);
            // On this page the date boxes are the dp... controls and the service area list is
            // cbxAgelglotZerfe.
            var form = Fields(("txtAgelgayFirstName", "ማርታ"), ("txtAgelgayMiddleName", "ዮሐንስ"), ("rbxAgelgayGender", "1"),
                ("dpAgelgayBirthDate", "ጥር 10, 1985"), ("dpEmployementDate", "መስከረም 1, 2017"), ("cbxAgelglotZerfe", zerf),
                ("txtAgelgaySalary", "4200"), ("txtAgelgayDescription", "ጸሐፊ"));
            form[Tick(c.Html, kidase)] = kidase;
            // The phone is added before the record exists and must be stored with it on save.
            await Send(c, AllInOne, form, ("cbxAgelgayPhoneType", "1"), ("txtAgelgayPhoneNumber", "0933000111"), ("btnAddAgelgayPhone", "ጨምር"));
            await c.Post(AllInOne, Jpeg, (M + "btnPreview", "አሳይ"));
            Assert.Contains(JpegImg, c.Html, StringComparison.Ordinal);
            // The save posts no file, so the photo comes from the preview above.
            await Send(c, AllInOne, form, ("btnSaveAgelgayInformaton", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            var row = Rows("SELECT Id, date(Agelgay_Yetwulid_Zemen), CAST(Agelgay_Demoz AS TEXT), Agelgay_Description, Agelgay_Photo FROM Agelgay " +
                "WHERE Agelgay_First_Name = @p0 AND Agelgay_Middle_Name = @p1", "ማርታ", "ዮሐንስ").Single();
            // ጥር 10, 1985 is stored as 1993-01-18.
            Assert.Equal(new object[] { "1993-01-18", "4200", "ጸሐፊ", Jpeg }, row.Skip(1));
            string id = row[0].ToString();
            Assert.Equal(new[] { "0933000111 1" }, Phones(id));
            Assert.Single(Rows("SELECT Id FROM AgelgayAbnetTemhrt WHERE Agelgay_Id = @p0 AND Abnet_Temhrt_Dereja_Id = @p1", id, kidase));

            await Send(c, AllInOne, Fields(("lbxAgegayInformation", id)));
            Assert.Equal("ጥር 10, 1985", Value(c.Html, "dpAgelgayBirthDate"));
            Assert.Contains(">0933000111<", c.Html, StringComparison.Ordinal);
            Assert.Contains(JpegImg, c.Html, StringComparison.Ordinal);
            // Without the comma the date can't be converted and the postback fails, which reaches
            // the test as an exception from Send.
            await Assert.ThrowsAnyAsync<Exception>(() => Send(c, AllInOne, form, ("lbxAgegayInformation", id), ("dpAgelgayBirthDate", "ጥር 10 1985"),
                ("btnUpdateAgelgayInformation", "አሻሽል")));                              // an update that fails keeps the trainings
            Assert.Single(Rows("SELECT Id FROM AgelgayAbnetTemhrt WHERE Agelgay_Id = @p0", id));
            // The page is reloaded and the staff member picked again so the next postbacks start
            // from a rendered form.
            await c.Get(AllInOne);
            await Send(c, AllInOne, Fields(("lbxAgegayInformation", id)));
            form[M + "txtAgelgaySalary"] = "4800";
            // Dropping the checkbox name unticks the training; the update must then delete its
            // row.
            form.Remove(Tick(c.Html, kidase));
            // The form must carry the selection, or the update has no record to change.
            form[M + "lbxAgegayInformation"] = id;
            await Send(c, AllInOne, form, ("cbxAgelgayPhoneType", "2"), ("txtAgelgayPhoneNumber", "0111223344"), ("btnAddAgelgayPhone", "ጨምር"));
            await Send(c, AllInOne, form, ("btnUpdateAgelgayInformation", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            // The update posts no file and must keep the stored photo.
            Assert.Equal(new object[] { "4800", Jpeg }, Rows("SELECT CAST(Agelgay_Demoz AS TEXT), Agelgay_Photo FROM Agelgay WHERE Id = @p0", id).Single());
            Assert.Equal(new[] { "0933000111 1", "0111223344 2" }, Phones(id));
            Assert.Empty(Rows("SELECT Id FROM AgelgayAbnetTemhrt WHERE Agelgay_Id = @p0", id));
            // An empty phone type is refused here as on the registration page.
            await Send(c, AllInOne, form, ("cbxAgelgayPhoneType", ""), ("txtAgelgayPhoneNumber", "0111556677"), ("btnAddAgelgayPhone", "ጨምር"));
            Assert.Equal("መረጃው አልተሟላም !", Note(c.Html));
        }

        [Fact]
        public async Task AllInOne_ShowsTheStoredZonesAndWoredas_AndStaffAndReferenceUpdatesKeepThem()
        {
            var c = await Upload.Open(AllInOne);
            var (region, zone, woreda, staff) = StaffBornAndLivingIn("ጋምቤላ", "ምዕራብ", "ሁመራ", "ሐጎስ", "ገብሩ");
            await c.Get(AllInOne);
            await Send(c, AllInOne, Fields(("lbxAgegayInformation", staff)));
            // Both the birth and the living woreda list must show the stored woreda as selected.
            Assert.Equal(2, Regex.Matches(c.Html, "<option selected=\"selected\" value=\"" + woreda + "\">ሁመራ</option>").Count);
            // The update posts no location fields; the six stored location columns must stay as
            // they were.
            await Send(c, AllInOne, Fields(("lbxAgegayInformation", staff), ("txtAgelgayFirstName", "ሐጎስ"), ("txtAgelgayMiddleName", "ገብሩ"),
                ("txtAgelgaySalary", "2500"), ("btnUpdateAgelgayInformation", "አሻሽል")));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { "2500", region, zone, woreda, region, zone, woreda }, Rows("SELECT CAST(Agelgay_Demoz AS TEXT), " +
                "CAST(Agelgay_Yetwuld_Kelil AS TEXT), CAST(Agelgay_Yetwuld_Zone AS TEXT), CAST(Agelgay_Yetwuld_Woreda AS TEXT), CAST(Agelgay_Menoria_Kelil AS TEXT), " +
                "CAST(Agelgay_Menoria_Zone AS TEXT), CAST(Agelgay_Menoria_Woreda AS TEXT) FROM Agelgay WHERE Id = @p0", staff).Single());

            string reference = ReferenceLivingIn(staff, "ኪዳኔ", "ሐጎስ", region, zone, woreda);
            await c.Get(AllInOne);
            await Send(c, AllInOne, Fields(("lbxReferenceInformation", reference)));
            // Picking and then updating a reference without changing it must keep its stored zone
            // and woreda.
            await Send(c, AllInOne, Fields(("lbxReferenceInformation", reference), ("btnUpdateReferenceInformation", "አሻሽል")));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { region, zone, woreda }, Rows("SELECT CAST(Reference_Menoria_Kelil AS TEXT), CAST(Reference_Menoria_Zone AS TEXT), " +
                "CAST(Reference_Menoria_Woreda AS TEXT) FROM AgelgayReference WHERE Id = @p0", reference).Single());
            // The reference clear button must blank only the reference description, not the staff
            // one.
            await Send(c, AllInOne, Fields(("txtAgelgayDescription", "ጸሐፊ"), ("txtReferenceDescription", "ጎረቤት"), ("btnClearReferenceAdrashaData", "አጽዳ")));
            Assert.Equal(("ጸሐፊ", ""), (Value(c.Html, "txtAgelgayDescription"), Value(c.Html, "txtReferenceDescription")));
        }

        [Fact]
        public async Task RegistrationAndReferencePages_ShowTheStoredZonesAndWoredas_AndAnUpdateKeepsThem()
        {
            var c = await Upload.Open(Registration);
            var (region, zone, woreda, staff) = StaffBornAndLivingIn("አፋር", "ዞን ሁለት", "አብዓላ", "ዓሊ", "መሐመድ");
            await c.Get(Registration);
            await Send(c, Registration, Fields(("lbxAdressInformation", staff)));
            // Picking the address and updating it unchanged must keep both stored zones and
            // woredas.
            await Send(c, Registration, Fields(("lbxAdressInformation", staff), ("btnUpdateAdressData", "አሻሽል")));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { zone, woreda, zone, woreda }, Rows("SELECT CAST(Agelgay_Yetwuld_Zone AS TEXT), CAST(Agelgay_Yetwuld_Woreda AS TEXT), " +
                "CAST(Agelgay_Menoria_Zone AS TEXT), CAST(Agelgay_Menoria_Woreda AS TEXT) FROM Agelgay WHERE Id = @p0", staff).Single());

            const string ReferencePage = "Registrations/HumanResourceRegistration/AgelgayReferenceInformation.aspx";
            string reference = ReferenceLivingIn(staff, "ሙሳ", "ዓሊ", region, zone, woreda);
            await c.Get(ReferencePage);
            await Send(c, ReferencePage, Fields(("lbxReferenceInformation", reference)));
            await Send(c, ReferencePage, Fields(("lbxReferenceInformation", reference), ("txtReferenceFirstName", "ሙሳ"), ("txtReferenceMiddleName", "ዓሊ"),
                ("btnUpdateReferenceInformation", "አሻሽል")));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { zone, woreda }, Rows("SELECT CAST(Reference_Menoria_Zone AS TEXT), CAST(Reference_Menoria_Woreda AS TEXT) " +
                "FROM AgelgayReference WHERE Id = @p0", reference).Single());
        }

        [Fact]
        public async Task AllInOne_StoresASonAndAMaleReference_AsMale_TheWayTheFamilyAndReferencePagesReadIt()
        {
            var c = await Upload.Open(AllInOne);
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ብርሃኑ", "ጌታቸው");
            string son = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "ወንድ ልጅ");
            await c.Get(AllInOne);
            // Male reads the radio button's value from the page, so the test posts whatever value
            // the list renders for male.
            await Send(c, AllInOne, Fields(("cbxAgelgayFullName", staff), ("cbxFamilyRelationship", son), ("txtFamilyFirstName", "ናሆም"),
                ("txtFamilyLastName", "ጌታቸው"), ("rbxFamilyGender", Male(c.Html, "rbxFamilyGender")), ("btnSaveFamily", "መዝግብ")));
            await Send(c, AllInOne, Fields(("cbxAgelgayNameReference", staff), ("txtReferenceFirstName", "ተስፋዬ"),
                ("rbxReferenceGender", Male(c.Html, "rbxReferenceGender")), ("btnSaveReferenceInformation", "መዝግብ")));
            // Both the family member and the reference must be stored with gender "1".
            Assert.Equal(new object[] { "1", "1" }, Rows("SELECT (SELECT Family_Gender FROM AgelgayFamily WHERE Agelgay_Id = @p0), " +
                "(SELECT Reference_Gender FROM AgelgayReference WHERE Agelgay_Id = @p0)", staff).Single());
            // After clearing the family form a second son must still save as a new row.
            await Send(c, AllInOne, Fields(("btnClearFamily", "አጽዳ")));
            await Send(c, AllInOne, Fields(("cbxAgelgayFullName", staff), ("cbxFamilyRelationship", son), ("txtFamilyFirstName", "ዳዊት"),
                ("txtFamilyLastName", "ጌታቸው"), ("rbxFamilyGender", Male(c.Html, "rbxFamilyGender")), ("btnSaveFamily", "መዝግብ")));
            Assert.Equal(Saved, Note(c.Html));
            Assert.Single(Rows("SELECT Id FROM AgelgayFamily WHERE Agelgay_Id = @p0 AND Family_First_Name = @p1", staff, "ዳዊት"));
        }

        [Fact]
        public async Task AllInOne_UpdateTakesThePreviewedPhotoOnce_SoTheNextStaffMemberUpdatedGetsNone()
        {
            var c = await Upload.Open(AllInOne);
            string[] staff = { Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ፍቅሩ", "አለሙ"), Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ገዛኸኝ", "አለሙ") };
            await c.Get(AllInOne);
            // One photo is previewed, then two staff members are updated in turn without a new
            // upload.
            await c.Post(AllInOne, Jpeg, (M + "btnPreview", "አሳይ"));
            foreach (string id in staff)
            {
                await Send(c, AllInOne, Fields(("lbxAgegayInformation", id)));
                // The first name posted is the one the page rendered after the pick.
                await Send(c, AllInOne, Fields(("lbxAgegayInformation", id), ("txtAgelgayFirstName", Value(c.Html, "txtAgelgayFirstName")),
                    ("txtAgelgayMiddleName", "አለሙ"), ("btnUpdateAgelgayInformation", "አሻሽል")));
                Assert.Equal(Updated, Note(c.Html));
            }
            // Only the first update may take the photo; the second staff member must keep no
            // photo.
            Assert.Equal(new object[] { Jpeg, DBNull.Value }, staff.Select(id => Rows("SELECT Agelgay_Photo FROM Agelgay WHERE Id = @p0", id).Single()[0]));
        }

        [Fact]
        public async Task AllInOne_WithoutNameOrSelection_IsRefused()
        {
            var c = await Upload.Open(AllInOne);
            // Counting rows before and after shows that neither refused post added a staff member.
            long before = (long)Rows("SELECT COUNT(*) FROM Agelgay").Single()[0];
            await Send(c, AllInOne, Fields(("txtAgelgayFirstName", ""), ("txtAgelgayMiddleName", "ሰለሞን"), ("btnSaveAgelgayInformaton", "መዝግብ")));
            Assert.Equal("ስም ባዶ መሆን አይችልም", Note(c.Html));
            await Send(c, AllInOne, Fields(("txtAgelgayFirstName", "ሰለሞን"), ("txtAgelgayMiddleName", "ሰለሞን"), ("btnUpdateAgelgayInformation", "አሻሽል")));
            Assert.Equal("በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!", Note(c.Html));
            Assert.Equal(before, (long)Rows("SELECT COUNT(*) FROM Agelgay").Single()[0]);
        }

        [Fact]
        public async Task SearchPage_OpensFromTheMenu_AndItsButtonsChangeNothing()
        {
            var c = await Upload.Open(SearchPage);
            foreach (string id in new[] { "rbxAgelgayGender", "txtStartDate", "txtEndDate", "cbxAgelglotZerfe", "lbxAnnualLeaveInformation", "btnSave" })
                Assert.Contains("name=\"" + M + id, c.Html, StringComparison.Ordinal);
            await c.Post(SearchPage, null, (M + "txtNote", "ማስታወሻ"), (M + "btnSave", "መዝግብ"));
            Assert.Equal("ማስታወሻ", Regex.Match(c.Html, "id=\"ctl00_MainContent_txtNote\">\\s*(.*?)</textarea>").Groups[1].Value);
            // After the save the text area keeps the note and the page shows no message.
            Assert.Equal("", Note(c.Html));
        }

        [Fact]
        public async Task StaffPages_ShowTheDateFormInEveryDateBox()
        {
            var c = await Upload.Open(Registration);
            foreach (var page in new[] { (Registration, "txtAgelgayBirthDate txtEmployementDate"), (AllInOne, "dpAgelgayBirthDate dpEmployementDate dpFamBirthDate dbReferenceBirthDate"),
                ("Registrations/HumanResourceRegistration/AgelgayFamilyInformation.aspx", "dpFamBirthDate"), (SearchPage, "txtStartDate txtEndDate"),
                ("Registrations/HumanResourceRegistration/AgelgayReferenceInformation.aspx", "dbReferenceBirthDate") })
                foreach (string id in page.Item2.Split(' '))
                    Assert.Matches("name=\"" + Regex.Escape(M + id) + "\"[^>]* placeholder=\"ሚያዝያ 12, 1975\"", await c.Get(page.Item1));
        }

        [Theory]
        [InlineData("መስከረም 1, 2017", "9/11/2024")]
        [InlineData("መስከረም 1, 2012", "9/12/2019")]
        [InlineData("ጥር 10, 1985", "1/18/1993")]
        [InlineData("ጳጉሜ 5, 2015", "9/10/2023")]
        public void EthiopianDates_ConvertToGregorianAndBack_AsTheStaffPagesUseThem(string ethiopian, string gregorian)
        {
            var converter = new DateConverter();
            Assert.Equal(gregorian, converter.ConvertToGregorian(ethiopian));
            // The Gregorian text is parsed as M/d/yyyy and passed on as MM/dd/yyyy, e.g.
            // "9/10/2023" goes in as "09/10/2023" and must give ጳጉሜ 5, 2015.
            Assert.Equal(ethiopian, converter.ConvertToEthiopian2(string.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy}", DateTime.ParseExact(gregorian, "M/d/yyyy", CultureInfo.InvariantCulture))));
        }

        /// <summary>The registration page's basic fields (born መስከረም 1, 1980, hired መስከረም 1, 2017) and more fields.</summary>
        private static Dictionary<string, string> Basic(string first, string middle, string zerf, string salary = "5000", params (string, string)[] more)
        {
            // Defaults give a born and hired date pair the page accepts; tests pass only what
            // differs.
            var form = Fields(("txtAgelgayFirstName", first), ("txtAgelgayMiddleName", middle), ("txtAgelgayLastName", "ተሰማ"),
                ("txtAgelgayKirstnaSim", "ወልደ ማርያም"), ("rbxAgelgayGender", "0"), ("txtAgelgayBirthDate", "መስከረም 1, 1980"),
                ("txtEmployementDate", "መስከረም 1, 2017"), ("cbxAgelglotZerfe", zerf), ("txtAgelgaySalary", salary));
            // Fields in more replace defaults with the same name, e.g. a birth date of መስከረም 1,
            // 2010 replaces 1980.
            foreach (var f in Fields(more)) form[f.Key] = f.Value;
            return form;
        }

        /// <summary>A staff member hired መስከረም 1, 2017 with salary 3000.</summary>
        private static string Staff(string first, string middle, string zerf, DateTime born) =>
            Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Last_Name, Agelgay_Yetwulid_Zemen, Agelgay_Yekitir_Ken, " +
                "Agelgay_Yesira_Zerf, Agelgay_Demoz", first, middle, "አለሙ", born, new DateTime(2024, 9, 11), zerf, 3000);

        /// <summary>The value of the radio list's ወንድ button.</summary>
        private static string Male(string html, string list) =>
            Regex.Match(html, "value=\"(\\w+)\" /><label for=\"ctl00_MainContent_" + list + "_\\d\">ወንድ</label>").Groups[1].Value;

        /// <summary>The name of the training's checkbox.</summary>
        private static string Tick(string html, string training) =>
            Regex.Match(html, "name=\"([^\"]*cbListYetemarutAbnetTimhrtoch\\$\\d+)\"[^>]*value=\"" + training + "\"").Groups[1].Value;

        /// <summary>
        /// Posts without a file: form fields first, then the extra ones; Concat doesn't merge
        /// names, so a name in both is sent twice.
        /// </summary>
        private static Task<string> Send(Upload c, string page, Dictionary<string, string> form, params (string Id, string Value)[] more) =>
            c.Post(page, null, form.Concat(Fields(more)).Select(f => (f.Key, f.Value)).ToArray());

        /// <summary>
        /// Always posts to the registration page, whose phone controls these names are.
        /// </summary>
        private static Task<string> AddPhone(Upload c, Dictionary<string, string> form, string type, string phone) =>
            Send(c, Registration, form, ("cbxAgelgayPhoneType", type), ("txtAgelgayPhoneNumber", phone), ("btnAddAgelgayPhone", "ጨምር"));

        /// <summary>A new region, zone and woreda, and a staff member born and living there (country "1").</summary>
        private static (string, string, string, string) StaffBornAndLivingIn(string regionName, string zoneName, string woredaName, string first, string middle)
        {
            string region = Insert("Region", "Region_Name", regionName);
            string zone = Insert("Zone", "Zone_Name, Zone_Region", zoneName, region);
            string woreda = Insert("Woreda", "Woreda_Name, Woreda_Zone", woredaName, zone);
            // Birth and living place are the same, each with country "1".
            return (region, zone, woreda, Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Yetwuld_Hager, Agelgay_Yetwuld_Kelil, " +
                "Agelgay_Yetwuld_Zone, Agelgay_Yetwuld_Woreda, Agelgay_Menoria_Hager, Agelgay_Menoria_Kelil, Agelgay_Menoria_Zone, Agelgay_Menoria_Woreda",
                first, middle, "1", region, zone, woreda, "1", region, zone, woreda));
        }

        /// <summary>A reference of the staff member, born 1970-01-01, living in the given region, zone and woreda.</summary>
        private static string ReferenceLivingIn(string staff, string first, string middle, string region, string zone, string woreda) =>
            Insert("AgelgayReference", "Agelgay_Id, Reference_First_Name, Reference_Middle_Name, Reference_Birth_Date, Reference_Menoria_Hager, " +
                "Reference_Menoria_Kelil, Reference_Menoria_Zone, Reference_Menoria_Woreda", staff, first, middle, new DateTime(1970, 1, 1), "1", region, zone, woreda);

        /// <summary>
        /// Ordered by Id so the phones come back in the order they were added.
        /// </summary>
        private static string[] Phones(string staff) =>
            Rows("SELECT Phone || ' ' || Phone_Type_Id FROM AgelgayPhone WHERE Agelgay_Id = @p0 ORDER BY Id", staff).Select(r => (string)r[0]).ToArray();

        /// <summary>
        /// The admin user, whom the fixture logs in as when the site starts.
        /// </summary>
        private static object AdminUserId() => Rows("SELECT Id FROM Users WHERE UserName = 'admin'").Single()[0];
    }
}
