/*
 * Drives the staff-record pages end to end through WebFormsClient and its multipart counterpart
 * Upload. Each test logs in, opens its page through the Default.aspx menu link, seeds lookup rows
 * straight into the SQLite file with Db, posts the form back, then checks both the notification
 * text and the stored row. Control names carry the master-page prefix M, or B for pages chosen by
 * Prefix, so Fields, Post and Value take bare control ids. The test classes share the site
 * collection and its one database, so every query filters on ids the test inserted itself. The
 * helpers are internal so StaffMovementTests can import them statically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace ZENNORIA.Tests
{
    /// <summary>Staff records: a staff member's family and references, the Employee page's photo, Handler1, PhotoSample.</summary>
    [Collection("site")]
    public class StaffFamilyTests
    {
        /// <summary>
        /// The name prefix of controls inside MainContent of MasterPage.master; Fields prepends it,
        /// and Value accepts either this or B.
        /// </summary>
        internal const string M = "ctl00$MainContent$";
        /// <summary>The field-name prefix of the boss's pages, which sit in the message master (ResponsibleConfirmationa.master)
        /// inside MasterPage.master; Prefix(page) gives a page's.</summary>
        internal const string B = "ctl00$ctl00$MainContent$MainContent$";
        /// <summary>
        /// A path matching any of the fragments gets B, every other path gets M; e.g.
        /// "Egeda_ReturnForBoss.aspx" matches "ForBoss" and gets B, while "Egeda_Return.aspx"
        /// matches none and gets M.
        /// </summary>
        internal static string Prefix(string page) => Regex.IsMatch(page, "/Boss|Confirmations/EdgetZiwuwur|assetTransactions|ForBoss") ? B : M;
        private const string FamilyPage = "Registrations/HumanResourceRegistration/AgelgayFamilyInformation.aspx";
        private const string ReferencePage = "Registrations/HumanResourceRegistration/AgelgayReferenceInformation.aspx";
        private const string EmployeePage = "Registrations/Employee.aspx";
        private const string PhotoPage = "Registrations/HumanResourceRegistration/PhotoSample.aspx";
        /// <summary>
        /// Photo content for the upload tests; stored blobs and the rendered base64 data URI are
        /// compared against it byte for byte.
        /// </summary>
        internal static readonly byte[] Jpeg = { 0xFF, 0xD8, 0xFF, 0xE0, 0x10, 0x4A, 0x46, 0x49, 0x46, 0x00, 0xFF, 0xD9 };

        /// <summary>
        /// Saves a family member, checks the notification, the list option (the member's three
        /// names with the staff member's names in parentheses) and the stored columns, then selects
        /// it and updates it.
        /// </summary>
        [Fact]
        public async Task FamilyMember_IsAdded_Selected_AndUpdated()
        {
            var c = await Open(FamilyPage);
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name, Agelgay_Last_Name", "ዮሐንስ", "ተስፋዬ", "በቀለ");
            string wife = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "ሚስት");
            string degree = Insert("AskualaTemhrtDereja", "Askuala_Temhrt_Dereja_Name", "ዲፕሎማ");
            string trade = Insert("Metedaderia", "Metedaderia_Name", "ንግድ");
            // Fetched again after the inserts, so the page's lists and hidden fields include the
            // new staff member and lookups before they are posted.
            await c.Get(FamilyPage);
            // A dictionary, so later steps overwrite single entries such as the first name and
            // birth date and repost everything else unchanged.
            var form = Fields(("cbxAgelgayFullName", staff), ("cbxFamilyRelationship", wife), ("txtFamilyFirstName", "ማርታ"),
                ("txtFamilyMiddleName", "አበበ"), ("txtFamilyLastName", "ከበደ"), ("txtFamilyKirstinaSim", "ወለተ ማርያም"), ("rbxFamilyGender", "0"),
                ("dpFamBirthDate", "መስከረም 1, 2017"), ("cbxFamilyEducationLevel", degree), ("cbxFamilyMetedaderya", trade), ("txtFamilyDescription", "ባለቤት"));
            await Post(c, FamilyPage, form, (M + "btnSaveFamily", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            // Single also asserts that exactly one family row exists for this staff member, so a
            // duplicate save fails here.
            string id = Rows("SELECT Id FROM AgelgayFamily WHERE Agelgay_Id = @p0", staff).Single()[0].ToString();
            Assert.Contains("<option value=\"" + id + "\">ማርታ አበበ ከበደ (ዮሐንስ ተስፋዬ በቀለ)</option>", c.Html);
            // CAST AS TEXT makes integer keys compare with the string ids Insert returns, and
            // date() drops the time part, so the picker's text must come back as this yyyy-MM-dd
            // value.
            Assert.Equal(new object[] { wife, "ማርታ", "ከበደ", "0", "2024-09-11", degree, trade, "ባለቤት" }, Rows(
                "SELECT CAST(Family_Relationship AS TEXT), Family_First_Name, Family_Last_Name, Family_Gender, date(Family_Birth_Date), " +
                "CAST(Family_Temehrt_Dereja AS TEXT), CAST(Family_Metedaderia AS TEXT), Family_Description FROM AgelgayFamily WHERE Id = @p0", id).Single());

            // Posting the list box's value with __EVENTTARGET naming it raises the page's
            // selection handler, which fills the form from the stored row.
            var pick = (M + "lbxFamilyInformation", id);
            await Post(c, FamilyPage, form, ("__EVENTTARGET", M + "lbxFamilyInformation"), pick);
            Assert.Equal("ማርታ", Value(c.Html, "txtFamilyFirstName"));
            Assert.Equal("መስከረም 1, 2017", Value(c.Html, "dpFamBirthDate"));
            // Selecting the family member also selects its staff member in the staff combo.
            Assert.Contains("<option selected=\"selected\" value=\"" + staff + "\">", c.Html);

            form[M + "txtFamilyFirstName"] = "ሜሮን";
            form[M + "dpFamBirthDate"] = "ጥር 10, 2016";
            // pick goes with the update button, so the list's selection is still in the posted
            // form.
            await Post(c, FamilyPage, form, pick, (M + "btnUpdateFamily", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            Assert.Equal(new object[] { "ሜሮን", "2024-01-19" }, Rows("SELECT Family_First_Name, date(Family_Birth_Date) FROM AgelgayFamily WHERE Id = @p0", id).Single());
        }

        /// <summary>
        /// Inserts the record directly, selects it, and posts back exactly what the page displayed;
        /// the stored description must survive that round trip unchanged.
        /// </summary>
        [Fact]
        public async Task FamilyMember_DescriptionStaysAsTyped_OnUpdate()
        {
            var c = await Open(FamilyPage);
            string staff = Insert("Agelgay", "Agelgay_First_Name", "ተክሌ");
            string id = Insert("AgelgayFamily", "Agelgay_Id, Family_First_Name, Family_Last_Name, Family_Relationship, Family_Birth_Date, Family_Description",
                staff, "ሩት", "ሀይሉ", Insert("FamilyRelationship", "Family_Relation_Ship_Name", "እህት"), new DateTime(2000, 5, 1), "ነጋዴ");
            await c.Get(FamilyPage);
            var pick = (M + "lbxFamilyInformation", id);
            await c.PostBack(FamilyPage, ("__EVENTTARGET", M + "lbxFamilyInformation"), pick);
            // shown is lazy, but ToArray on the next line runs it before PostBack replaces c.Html,
            // so it reads the selection response; Value HTML-decodes each field.
            var shown = new[] { "txtFamilyFirstName", "txtFamilyLastName", "dpFamBirthDate", "txtFamilyDescription" }.Select(f => (M + f, Value(c.Html, f)));
            await c.PostBack(FamilyPage, shown.Append(pick).Append((M + "btnUpdateFamily", "አሻሽል")).ToArray());
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            Assert.Equal("ነጋዴ", Rows("SELECT Family_Description FROM AgelgayFamily WHERE Id = @p0", id).Single()[0]);
        }

        /// <summary>
        /// A blank first name shows the validation message and no row is written for the staff
        /// member.
        /// </summary>
        [Fact]
        public async Task FamilyMember_WithoutFirstName_IsRefused()
        {
            var c = await Open(FamilyPage);
            string staff = Insert("Agelgay", "Agelgay_First_Name", "ሳሙኤል");
            string son = Insert("FamilyRelationship", "Family_Relation_Ship_Name", "ልጅ");
            await c.Get(FamilyPage);
            // The button goes through Fields too, so it gets the same M prefix as the other
            // controls.
            await Post(c, FamilyPage, Fields(("cbxAgelgayFullName", staff), ("cbxFamilyRelationship", son), ("txtFamilyFirstName", ""),
                ("txtFamilyLastName", "ሳሙኤል"), ("btnSaveFamily", "መዝግብ")));
            Assert.Equal("ስም የአባት ስም  ወይም ዝምድና ዓይነት ባዶ መሆን አይችልም", Note(c.Html));
            Assert.Empty(Rows("SELECT Id FROM AgelgayFamily WHERE Agelgay_Id = @p0", staff));
        }

        /// <summary>
        /// Fills the reference form including its cascading address lists, saves, checks the stored
        /// address ids, selects the record and updates its phone.
        /// </summary>
        [Fact]
        public async Task Reference_IsAdded_WithItsAddress_Selected_AndUpdated()
        {
            var c = await Open(ReferencePage);
            string staff = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ሄኖክ", "ታደሰ");
            string region = Insert("Region", "Region_Name", "ደቡብ ምዕራብ");
            string zone = Insert("Zone", "Zone_Name, Zone_Region", "ከፋ", region);
            string woreda = Insert("Woreda", "Woreda_Name, Woreda_Region, Woreda_Zone", "ጊምቦ", region, zone);
            await c.Get(ReferencePage);
            var form = Fields(("cbxAgelgayNameReference", staff), ("txtReferenceFirstName", "ታደሰ"), ("txtReferenceMiddleName", "ገብሬ"),
                ("txtReferenceLastName", "ወልዴ"), ("rbxReferenceGender", "1"), ("dbReferenceBirthDate", "ጳጉሜ 5, 2015"),
                ("txtReferenceMessriaBet", "ንግድ ባንክ"), ("txtReferenceWorhawiGebi", "8500"), ("cbxReferenceCountry", "1"), ("cbxReferenceLivingRegion", region));
            // Posting with __EVENTTARGET on the region combo must refill the zone list with that
            // region's zones; the zone is only posted once its option is rendered.
            await Post(c, ReferencePage, form, ("__EVENTTARGET", M + "cbxReferenceLivingRegion"));
            Assert.Contains("<option value=\"" + zone + "\">ከፋ</option>", c.Html);
            form[M + "cbxReferenceZone"] = zone;
            // The same step one level down: the zone choice fills the woreda list.
            await Post(c, ReferencePage, form, ("__EVENTTARGET", M + "cbxReferenceZone"));
            Assert.Contains("<option value=\"" + woreda + "\">ጊምቦ</option>", c.Html);
            // ToDictionary throws on a duplicate key, so only fields not yet in the form may be
            // added this way.
            form = form.Concat(Fields(("cbxReferenceWoreda", woreda), ("txtReferenceKebele", "05"), ("txtReferenceHouseNo", "123"),
                ("txtReferencePhoneNumber", "0911234567"), ("txtReferenceDescription", "ዋስ"))).ToDictionary(f => f.Key, f => f.Value);
            await Post(c, ReferencePage, form, (M + "btnSaveReferenceInformation", "መዝግብ"));
            Assert.Equal("በትክክል ተመዝግቧል", Note(c.Html));
            var row = Rows("SELECT Id, Reference_First_Name, date(Reference_Birth_Date), Reference_Mesria_Bet, Reference_Menoria_Hager, " +
                "CAST(Reference_Menoria_Kelil AS TEXT), CAST(Reference_Menoria_Zone AS TEXT), CAST(Reference_Menoria_Woreda AS TEXT), Reference_Phone " +
                "FROM AgelgayReference WHERE Agelgay_Id = @p0", staff).Single();
            // Skip(1) drops the Id so the rest compare as one sequence; the country is compared as
            // the posted text "1".
            Assert.Equal(new object[] { "ታደሰ", "2023-09-10", "ንግድ ባንክ", "1", region, zone, woreda, "0911234567" }, row.Skip(1));
            string id = row[0].ToString();
            Assert.Contains("<option value=\"" + id + "\">ታደሰ ገብሬ ወልዴ (ሄኖክ ታደሰ)</option>", c.Html);

            var pick = (M + "lbxReferenceInformation", id);
            await Post(c, ReferencePage, form, ("__EVENTTARGET", M + "lbxReferenceInformation"), pick);
            Assert.Equal("ጳጉሜ 5, 2015", Value(c.Html, "dbReferenceBirthDate"));
            Assert.Equal("0911234567", Value(c.Html, "txtReferencePhoneNumber"));

            form[M + "txtReferencePhoneNumber"] = "0922000111";
            await Post(c, ReferencePage, form, pick, (M + "btnUpdateReferenceInformation", "አሻሽል"));
            Assert.Equal("በትክክል ተሻሽሏል", Note(c.Html));
            Assert.Equal("0922000111", Rows("SELECT Reference_Phone FROM AgelgayReference WHERE Id = @p0", id).Single()[0]);
        }

        /// <summary>
        /// First a save with no staff member, which must be refused and write nothing; then an
        /// update that blanks the middle name, which must be refused and leave the stored one.
        /// </summary>
        [Fact]
        public async Task Reference_WithoutStaffMember_OrMiddleNameOnUpdate_IsRefused()
        {
            var c = await Open(ReferencePage);
            await Post(c, ReferencePage, Fields(("txtReferenceFirstName", "ብርሃኑ"), ("btnSaveReferenceInformation", "መዝግብ")));
            Assert.Equal("መረጃው አልተመዘገበም", Note(c.Html));
            Assert.Empty(Rows("SELECT Id FROM AgelgayReference WHERE Reference_First_Name = @p0", "ብርሃኑ"));

            string staff = Insert("Agelgay", "Agelgay_First_Name", "ዳዊት");
            // Inserted directly so the update test does not depend on the page's own save.
            string id = Insert("AgelgayReference", "Agelgay_Id, Reference_First_Name, Reference_Middle_Name", staff, "ገነት", "ሙሉ");
            await c.Get(ReferencePage);
            var pick = (M + "lbxReferenceInformation", id);
            await c.PostBack(ReferencePage, ("__EVENTTARGET", M + "lbxReferenceInformation"), pick);
            Assert.Equal("ሙሉ", Value(c.Html, "txtReferenceMiddleName"));
            await Post(c, ReferencePage, Fields(("cbxAgelgayNameReference", staff), ("txtReferenceFirstName", "ገነት"), ("txtReferenceMiddleName", ""),
                ("btnUpdateReferenceInformation", "አሻሽል")), pick);
            Assert.Equal("መረጃው አልተሟላም New 2", Note(c.Html));
            Assert.Equal("ሙሉ", Rows("SELECT Reference_Middle_Name FROM AgelgayReference WHERE Id = @p0", id).Single()[0]);
        }

        /// <summary>
        /// Previews an uploaded photo, then saves with no file in that post; the saved blob must
        /// still equal the previewed bytes, and selecting the employee shows the photo again.
        /// </summary>
        [Fact]
        public async Task Employee_IsSavedWithThePreviewedPhoto_AndShownWhenSelected()
        {
            var c = await Upload.Open(EmployeePage);
            await c.Post(EmployeePage, Jpeg, (M + "btnPreview", "አሳይ"));
            Assert.Contains("<img src=\"data:image/jpeg;base64," + Convert.ToBase64String(Jpeg) + "\"", c.Html);
            // file is null here, so the photo can only come from the earlier preview post.
            await c.Post(EmployeePage, null, (M + "txtName", "አበበ ቢቂላ"), (M + "btnSave", "መዝግብ"));
            Assert.Equal("Saved Sucessfully!", Note(c.Html));
            var row = Rows("SELECT Id, Employee_Photo FROM Employee WHERE Employee_Name = @p0", "አበበ ቢቂላ").Single();
            Assert.Equal(Jpeg, row[1]);
            Assert.Contains("<option value=\"" + row[0] + "\">አበበ ቢቂላ</option>", c.Html);

            // The list value is the Employee Id read back from the database.
            await c.Post(EmployeePage, null, ("__EVENTTARGET", M + "lbxEmployeeList"), (M + "lbxEmployeeList", row[0].ToString()));
            Assert.Equal("አበበ ቢቂላ", Value(c.Html, "txtName"));
            Assert.Contains("<img src=\"data:image/jpeg;base64," + Convert.ToBase64String(Jpeg) + "\"", c.Html);
        }

        /// <summary>
        /// Counting rows before and after shows the refused save adds none.
        /// </summary>
        [Fact]
        public async Task Employee_WithoutName_IsRefused()
        {
            var c = await Upload.Open(EmployeePage);
            long before = Count("Employee");
            await c.Post(EmployeePage, null, (M + "txtName", ""), (M + "btnSave", "መዝግብ"));
            Assert.Equal("Failed to Saved!", Note(c.Html));
            Assert.Equal(before, Count("Employee"));
        }

        /// <summary>
        /// Employee 41 is written with INSERT OR REPLACE, so an existing row with that id is
        /// overwritten rather than failing on the key; the handler must answer with the stored
        /// bytes and the media type "image/jpg".
        /// </summary>
        [Fact]
        public async Task Handler1_ServesTheStoredPhotoOfEmployee41()
        {
            await new WebFormsClient().LogIn("admin", "admin123");
            Exec("INSERT OR REPLACE INTO Employee (Id, Employee_Name, Employee_Photo) VALUES (41, 'ሰላም', @p0)", Jpeg);
            // A new handler with its own cookies, so this request carries none of the login's
            // session.
            using (var http = new HttpClient(new HttpClientHandler { UseProxy = false }) { BaseAddress = new Uri(SiteFixture.BaseUrl) })
            {
                var response = await http.GetAsync("Handler1.ashx");
                Assert.Equal("image/jpg", response.Content.Headers.ContentType.MediaType);
                Assert.Equal(Jpeg, await response.Content.ReadAsByteArrayAsync());
            }
        }

        /// <summary>
        /// Previews without a file and then with one; afterwards the Employee page, on the same
        /// client and cookies, saves that photo although no file is posted.
        /// </summary>
        [Fact]
        public async Task PhotoSample_PreviewsThePhoto_AndHandsItOnInTheSession()
        {
            var c = await Upload.Open(PhotoPage);
            await c.Post(PhotoPage, null, (M + "btnPreview", "አሳይ"));
            Assert.DoesNotContain("<img src=\"data:", c.Html);
            // Reversed bytes differ from Jpeg, so the final check cannot pass on a photo stored by
            // another test.
            byte[] photo = Jpeg.Reverse().ToArray();
            await c.Post(PhotoPage, photo, (M + "btnPreview", "አሳይ"));
            // The file name the Upload client sends with the file part.
            Assert.Contains("photo.jpg", c.Html);
            Assert.Contains("<img src=\"data:image/jpeg;base64," + Convert.ToBase64String(photo) + "\"", c.Html);

            // Opened by URL with the same session, not through Open, which would start a new one.
            await c.Get(EmployeePage);
            await c.Post(EmployeePage, null, (M + "txtName", "ከናሙና ፎቶ"), (M + "btnSave", "መዝግብ"));
            Assert.Equal(photo, Rows("SELECT Employee_Photo FROM Employee WHERE Employee_Name = @p0", "ከናሙና ፎቶ").Single()[0]);
        }

        /// <summary>Logs in and opens the page through the menu's link.</summary>
        internal static async Task<WebFormsClient> Open(string page)
        {
            var c = new WebFormsClient();
            await c.LogIn("admin", "admin123");
            // Following the menu's link, rather than the bare URL, makes a page missing from the
            // logged-in menu fail the test.
            await c.Get(MenuLink(await c.Get("Default.aspx"), page));
            return c;
        }

        internal static string MenuLink(string html, string page)
        {
            // The link must be root-relative, "/" plus page; with no match Groups[1].Value is ""
            // and the assertion names the missing page.
            string href = Regex.Match(html, "href=\"/(" + Regex.Escape(page) + ")\"").Groups[1].Value;
            Assert.Equal(page, href);
            return href;
        }

        /// <summary>
        /// The dictionary's pairs come first and more after; PostBack assigns them in order, so a
        /// later pair with the same name wins.
        /// </summary>
        internal static Task<string> Post(WebFormsClient c, string page, Dictionary<string, string> form, params (string, string)[] more) =>
            c.PostBack(page, form.Select(f => (f.Key, f.Value)).Concat(more).ToArray());

        /// <summary>
        /// Each id gets the M prefix; a repeated id throws.
        /// </summary>
        internal static Dictionary<string, string> Fields(params (string Id, string Value)[] fields) => fields.ToDictionary(f => M + f.Id, f => f.Value);

        /// <summary>
        /// The text of the first RadNotification rendered with display:block, trimmed; "" when none
        /// is visible. Singleline lets the lazy group span lines, ending at the first closing div.
        /// </summary>
        internal static string Note(string html) =>
            Regex.Match(html, "class=\"RadNotification[^\"]*\" style=\"display:block;\">\\s*(.*?)\\s*</div>", RegexOptions.Singleline).Groups[1].Value;

        /// <summary>
        /// Matches a value attribute that comes before the name in the same tag; the optional group
        /// accepts both the M and B prefixes. Returns "" when the control is absent, HTML-decoded
        /// otherwise.
        /// </summary>
        internal static string Value(string html, string id) =>
            WebUtility.HtmlDecode(Regex.Match(html, "value=\"([^\"]*)\"[^>]* name=\"ctl00\\$(ctl00\\$MainContent\\$)?MainContent\\$" + Regex.Escape(id) + "\"").Groups[1].Value);

        /// <summary>
        /// The returned id is last_insert_rowid as a string, ready to post as an option value.
        /// </summary>
        internal static string Insert(string table, string columns, params object[] values) => Db.Insert(table, columns, values);

        /// <summary>
        /// SQLite's COUNT comes back as a long, so the cast needs long, not int.
        /// </summary>
        private static long Count(string table) => (long)Db.Scalar("SELECT COUNT(*) FROM " + table);

        /// <summary>
        /// Runs statements for their effect; any rows read are discarded.
        /// </summary>
        internal static void Exec(string sql, params object[] values) => Db.Rows(sql, values);

        internal static List<object[]> Rows(string sql, params object[] values) => Db.Rows(sql, values);

        /// <summary>A browser on a page with an asp:FileUpload: it posts the form as multipart/form-data, the file as FileField.</summary>
        internal sealed class Upload
        {
            /// <summary>
            /// Its own client and cookie jar, separate from any WebFormsClient, so Open must log it
            /// in through this same multipart Post.
            /// </summary>
            private readonly HttpClient _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), UseProxy = false })
            { BaseAddress = new Uri(SiteFixture.BaseUrl) };

            public string Html { get; private set; } = "";

            /// <summary>The id of the page's asp:FileUpload the file goes to.</summary>
            public string FileField { get; set; } = "imgUpload";

            /// <summary>
            /// The login fields are posted unprefixed, as they are on Login.aspx.
            /// </summary>
            public static async Task<Upload> Open(string page, string userName = "admin", string password = "admin123")
            {
                var c = new Upload();
                await c.Get("Administrator/Login.aspx");
                await c.Post("Administrator/Login.aspx", null, ("txtUserName", userName), ("txtPassword", password), ("btnLogin", "ግባ"));
                await c.Get(MenuLink(await c.Get("Default.aspx"), page));
                return c;
            }

            /// <summary>
            /// GetStringAsync throws on a failing status instead of asserting like Post.
            /// </summary>
            public async Task<string> Get(string path) => Html = await _http.GetStringAsync(path);

            /// <summary>Posts the page's hidden fields and the given ones, with the file if any.</summary>
            public async Task<string> Post(string path, byte[] file, params (string Name, string Value)[] fields)
            {
                // The same hidden-field pattern as WebFormsClient: the last page's hidden inputs,
                // decoded, then the given fields overwrite by name.
                var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"").Cast<Match>()
                    .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
                foreach (var f in fields) form[f.Name] = f.Value;
                var content = new MultipartFormDataContent();
                // The names are passed already wrapped in quotes for the Content-Disposition
                // header.
                foreach (var f in form) content.Add(new StringContent(f.Value), "\"" + f.Key + "\"");
                if (file != null)
                    content.Add(new ByteArrayContent(file) { Headers = { ContentType = new MediaTypeHeaderValue("image/jpeg") } }, "\"" + M + FileField + "\"", "\"photo.jpg\"");
                var response = await _http.PostAsync(path, content);
                Html = await response.Content.ReadAsStringAsync();
                Assert.True(response.IsSuccessStatusCode, (int)response.StatusCode + " " + path + "\n" + Html);
                return Html;
            }
        }
    }
}
