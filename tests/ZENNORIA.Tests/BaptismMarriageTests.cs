/*
 * These tests drive the baptism and marriage registration pages end to end through a client that
 * posts Web Forms fields and can attach an uploaded file. Each check looks at the page's status
 * note and at the database rows the page wrote. Tests build a form dictionary with Child or Fields
 * and send postbacks in the order a user clicks: preview a photo, save, pick from a list, update,
 * then ask for a certificate. A certificate is refused until the test sets Boss_Confirmation
 * directly in the database, and then Report turns the report viewer's HTML into plain text for the
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using ZENNORIA.Administrator;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>The baptism register (EletKirstinaInformation) and the marriage register (GabchaRegistration), with
    /// their certificates.</summary>
    [Collection("site")]
    public class BaptismMarriageTests
    {
        private const string Baptism = "Registrations/HumanResourceRegistration/EletKirstinaInformation.aspx";
        private const string Marriage = "Registrations/HumanResourceRegistration/GabchaRegistration.aspx";
        /// <summary>
        /// Status notes that are compared exactly against Note(c.Html), so any change to the page's
        /// wording breaks these tests.
        /// </summary>
        private const string Saved = "በትክክል ተመዝግቧል", Updated = "በትክክል ተሻሽሏል", NotReady = "ይቅርታ ይህን ለማድረግ የሚያስችል መርጃ አልተሟላም";
        /// <summary>
        /// The same bytes as Jpeg with one zero byte added, so the groom's and bride's photos
        /// differ and a swap between the two columns shows in the assertions.
        /// </summary>
        private static readonly byte[] Jpeg2 = Jpeg.Concat(new byte[] { 0 }).ToArray();

        [Fact]
        public async Task Baptism_IsRegistered_Selected_Updated_AndCertifiedOnceTheBossConfirmed()
        {
            // Without credentials the client acts as the admin, since Registered_By is later
            // asserted to equal AdminUserId().
            var c = await Upload.Open(Baptism);
            // FileField names the upload input that c.Post fills with the byte array it is given.
            c.FileField = "FileUpload1";
            var form = Child("ሳሙኤል ተስፋዬ", "መስከረም 1, 2017", "ጥቅምት 10, 2017");
            // The photo is sent only with the preview, and the save that follows posts no file,
            // yet the row ends up with Jpeg, so the page keeps the previewed photo between
            // postbacks.
            await c.Post(Baptism, Jpeg, Pairs(form, ("btnPreview", "አሳይ")));
            await Send(c, Baptism, form, ("btnSave", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            var row = Rows("SELECT Id, Baby_Gender, date(Baby_Birth_Date), date(Baby_Kirstna_Date), date(Registration_Date), Registered_By, Baby_Photo " +
                "FROM EletKirstina WHERE Baby_Full_Name = @p0", "ሳሙኤል ተስፋዬ").Single();
            // Skip(1) drops the Id. Gender "0" comes from rbGender, and the text dates are stored
            // as Gregorian dates: born መስከረም 1, 2017 becomes 2024-09-11, baptised ጥቅምት 10, 2017
            // becomes 2024-10-20, and registered ታህሳስ 4, 2017 becomes 2024-12-13.
            Assert.Equal(new object[] { "0", "2024-09-11", "2024-10-20", "2024-12-13", AdminUserId(), Jpeg }, row.Skip(1));
            string id = row[0].ToString();
            // The list option is labelled with the full name followed by the baptism name in
            // parentheses, and its value is the row Id.
            Assert.Contains("<option value=\"" + id + "\">ሳሙኤል ተስፋዬ (ወለተ ማርያም)</option>", c.Html);

            // Selecting the row fills the form back in, with the dates as text again and the
            // registrar's name shown in txtHRName.
            await Send(c, Baptism, Fields(("lbxKirstinaInformation", id)));
            Assert.Equal("ጥቅምት 10, 2017", Value(c.Html, "txtKirstanaDate"));
            Assert.Equal("ስርዓት አስተዳዳሪ", Value(c.Html, "txtHRName"));
            // Form keys carry the M prefix, so a changed field must be set under M plus the
            // control id.
            form[M + "txtBabyKirstinaSim"] = "ወለተ ገብርኤል";
            await Send(c, Baptism, form, ("lbxKirstinaInformation", id), ("btnUpdate", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { "ወለተ ገብርኤል", Jpeg }, Rows("SELECT Baby_Kirstna_Sim, Baby_Photo FROM EletKirstina WHERE Id = @p0", id).Single());

            var certificate = Fields(("lbxKirstinaInformation", id), ("btnBirthCertificate", "የክርስትና ምስክር ወረቀት"));
            // The row is picked again before the certificate is asked for, because the certificate
            // postback reads the selection from the list.
            await Send(c, Baptism, Fields(("lbxKirstinaInformation", id)));
            await Send(c, Baptism, certificate);
            Assert.Equal(NotReady, Note(c.Html));
            // Once the boss's confirmation is set in the row, the same certificate postback that
            // returned NotReady now renders the report.
            Exec("UPDATE EletKirstina SET Boss_Confirmation = '1', Boss_Confirmed_By = @p0 WHERE Id = @p1", AdminUserId(), id);
            await Send(c, Baptism, certificate);
            // Report keeps each img src, so the photo shows up in the text as a base64 data URI.
            string text = Report(c.Html, "rvKirstinaCertificate");
            foreach (string line in new[] { "የክርስትና ስም፦ ወለተ ገብርኤል", "ጾታ፦ ሴት", "የትውልድ ቀን፦ መስከረም 1, 2017", "የክርስትና ቀን፦ ጥቅምት 10, 2017",
                "የተመዘገበበት ቀን፦ ታህሳስ 4, 2017", "መዝጋቢ፦ ስርዓት አስተዳዳሪ", "data:image/jpeg;base64," + Convert.ToBase64String(Jpeg) })
                Assert.Contains(line, text);
        }

        /// <summary>
        /// Two photo-less rows are updated in turn, and only the first gets a previewed photo. The
        /// second must stay without one, so a photo held from the previous update is not reused.
        /// </summary>
        [Fact]
        public async Task Baptism_UpdatedWithoutAPhoto_DoesNotTakeThePhotoOfTheOneUpdatedBefore()
        {
            var c = await Upload.Open(Baptism);
            c.FileField = "FileUpload1";
            string[] ids = { Insert("EletKirstina", "Baby_Full_Name", "ናትናኤል"), Insert("EletKirstina", "Baby_Full_Name", "ኤፍሬም") };
            // The rows were inserted after the page was opened, so it is loaded again to list
            // them.
            await c.Get(Baptism);
            foreach (string id in ids)
            {
                var form = Child(id == ids[0] ? "ናትናኤል" : "ኤፍሬም", "መስከረም 1, 2017", "ጥቅምት 10, 2017");
                await Send(c, Baptism, Fields(("lbxKirstinaInformation", id)));
                if (id == ids[0]) await c.Post(Baptism, Jpeg, Pairs(form, ("lbxKirstinaInformation", id), ("btnPreview", "አሳይ")));
                await Send(c, Baptism, form, ("lbxKirstinaInformation", id), ("btnUpdate", "አሻሽል"));
                Assert.Equal(Updated, Note(c.Html));
            }
            // IS NULL yields an integer, so the expected values are 0 for the first row (it has a
            // photo) and 1 for the second (it has none).
            Assert.Equal(new object[] { 0L, 1L }, ids.Select(id => Rows("SELECT Baby_Photo IS NULL FROM EletKirstina WHERE Id = @p0", id).Single()[0]));
        }

        [Fact]
        public async Task Baptism_BeforeBirthOrInTheFuture_IsRefused()
        {
            var c = await Upload.Open(Baptism);
            // The baptism date ታህሳስ 1, 2017 comes before the birth date ጥር 5, 2017, so the save is
            // refused.
            await Send(c, Baptism, Child("ያልተወለደ", "ጥር 5, 2017", "ታህሳስ 1, 2017"), ("btnSave", "መዝግብ"));
            Assert.StartsWith("ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው!", Note(c.Html), StringComparison.Ordinal);
            // A baptism date in 2030 lies in the future and is refused with the same message.
            await Send(c, Baptism, Child("ያልተወለደ", "ጥር 5, 2017", "መስከረም 1, 2030"), ("btnSave", "መዝግብ"));
            Assert.StartsWith("ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው!", Note(c.Html), StringComparison.Ordinal);
            // Neither refused save may leave a row behind.
            Assert.Empty(Rows("SELECT Id FROM EletKirstina WHERE Baby_Full_Name = @p0", "ያልተወለደ"));
        }

        [Fact]
        public async Task Marriage_IsRegisteredWithWitnessesAndPhotos_Searched_Updated_AndCertifiedOnceTheBossConfirmed()
        {
            // Two titles are inserted, one of type "0" and one of type "1", one for each of the
            // two title drop-downs.
            string deacon = Insert("Maereg", "Maereg_Name, Maereg_Type", "ዲያቆን", "0"), ato = Insert("Maereg", "Maereg_Name, Maereg_Type", "አቶ", "1");
            // A second couple without photos, used later to check that photos are not carried over
            // from another couple.
            Insert("Gabcha", "Mushiraw_Full_Name, Mushirit_Full_Name", "ናትናኤል ደጀኔ", "ቤተልሔም ሙሉጌታ");
            var c = await Upload.Open(Marriage);
            var couple = Fields(("cbxMusherawMenfesawiMaereg", deacon), ("cbxMusherawAlemawiMaereg", ato), ("txtMusherawFullName", "ዳዊት አለሙ"),
                ("txtMushiritFullName", "ሰላም ግርማ"), ("cbxMushirawNatonality", "1"), ("cbxMushiritNationality", "2"), ("txtGabchaDate", "ጥር 18, 2017"),
                ("txtGabchaChurch", "ቅድስት ማርያም"), ("txtGabchawunYakenawenutKahin", "ቀሲስ ሰሎሞን"));
            // Registration takes three saves, and this first one (the basic data) creates the
            // Gabcha row.
            await Send(c, Marriage, couple, ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            string id = Rows("SELECT Id FROM Gabcha WHERE Mushiraw_Full_Name = @p0", "ዳዊት አለሙ").Single()[0].ToString();
            // Witnesses are tied to the couple through the chosen id in
            // cbxMushrochFullNameForMiskiroch and are written into the same row.
            var witnesses = Fields(("cbxMushrochFullNameForMiskiroch", id), ("txtMusherawMesiker1FullName", "ሀብታሙ ታደሰ"),
                ("txtMushiritMesiker1FullName", "ትዕግስት አበራ"), ("txtMushiritMesiker3Phone", "0944"));
            await Send(c, Marriage, witnesses, ("btnSaveAndGoNextForMiskiroch", "መዝግብ"));
            Assert.Equal(Saved, Note(c.Html));
            // Each photo has its own upload input, so FileField is switched before each preview.
            c.FileField = "imgUploadMushiraw";
            await c.Post(Marriage, Jpeg, Pairs(Fields(("btnPreviewMushiraw", "አሳይ"))));
            c.FileField = "imgUploadMushirit";
            await c.Post(Marriage, Jpeg2, Pairs(Fields(("btnPreviewMushirit", "አሳይ"))));
            // The photo save adds the description, and its note is Saved followed by "!".
            await Send(c, Marriage, Fields(("cbxMushirochFullNameForPhoto", id), ("txtGabchaDescription", "በሰላም ተፈጽሟል")), ("btnSaveMushirochPhoto", "መዝግብ"));
            Assert.Equal(Saved + "!", Note(c.Html));
            // The title column is cast to text so it matches the deacon id string, and ጥር 18, 2017
            // is stored as 2025-01-26.
            Assert.Equal(new object[] { deacon, "2025-01-26", "1", "2", "ሀብታሙ ታደሰ", "0944", Jpeg, Jpeg2, "በሰላም ተፈጽሟል", AdminUserId() }, Rows(
                "SELECT CAST(Mushiraw_Menfesawi_Mareg AS TEXT), date(Gabcha_Date), Mushiraw_Nationality, Mushirit_Nationality, Mushiraw_Misikir1_Full_Name, " +
                "Mushirit_Misikir3_Phone, Mushiraw_Photo, Mushirit_Photo, Gabcha_Description, Registered_By FROM Gabcha WHERE Id = @p0", id).Single());
            string bare = Rows("SELECT Id FROM Gabcha WHERE Mushiraw_Full_Name = @p0", "ናትናኤል ደጀኔ").Single()[0].ToString();
            // Picking the couple with photos first and then the bare couple checks that the update
            // writes null photos rather than the previous selection's photos.
            await c.Get(Marriage);                                                   // a couple without photos, picked next, gets none
            await Send(c, Marriage, Fields(("lbxPhotoInformation", id)));
            await c.Get(Marriage);
            await Send(c, Marriage, Fields(("lbxPhotoInformation", bare)));
            await Send(c, Marriage, Fields(("lbxPhotoInformation", bare), ("cbxMushirochFullNameForPhoto", bare), ("txtGabchaDescription", "ያለ ፎቶ"),
                ("btnUpdateMushirochPhotoInformation", "አሻሽል")));
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, "ያለ ፎቶ" },
                Rows("SELECT Mushiraw_Photo, Mushirit_Photo, Gabcha_Description FROM Gabcha WHERE Id = @p0", bare).Single());
            await c.Get(Marriage);

            // Searching takes two postbacks: btnSearchInformation, then btnSearch with part of the
            // bride's name.
            await Send(c, Marriage, Fields(("btnSearchInformation", "ፈልግ")));
            await Send(c, Marriage, Fields(("txtMushiratName", "ሰላም")), ("btnSearch", "ፈልግ"));
            // Captures the search result list's options. Exactly one option must remain, labelled
            // with the groom's and bride's names.
            string found = Regex.Match(c.Html, "lbxMushirochBasicInformaton\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            Assert.Equal("<option value=\"" + id + "\">ዳዊት አለሙ እና ሰላም ግርማ</option>", found.Trim());
            await Send(c, Marriage, Fields(("lbxMushirochBasicInformaton", id)));
            Assert.Equal("ጥር 18, 2017", Value(c.Html, "txtGabchaDate"));
            // The stored title comes back selected, and the rendering puts selected before value.
            Assert.Contains("<option selected=\"selected\" value=\"" + deacon + "\">ዲያቆን</option>", c.Html);
            // The couple dictionary is reused with only the bride's phone changed.
            couple[M + "txtMushiritPhone"] = "0911999999";
            await Send(c, Marriage, couple, ("lbxMushirochBasicInformaton", id), ("btnUpdateBasicData", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            await Send(c, Marriage, Fields(("lbxMiskirochInformation", id)));
            Assert.Equal("0944", Value(c.Html, "txtMushiritMesiker3Phone"));
            witnesses[M + "txtMusherawMesiker2FullName"] = "ያሬድ ካሳ";
            await Send(c, Marriage, witnesses, ("lbxMiskirochInformation", id), ("btnUpdateMiskirochData", "አሻሽል"));
            Assert.Equal(Updated, Note(c.Html));
            Assert.Equal(new object[] { "0911999999", "ያሬድ ካሳ" }, Rows("SELECT Mushirit_Phone, Mushiraw_Misikir2_Full_Name FROM Gabcha WHERE Id = @p0", id).Single());

            var certificate = Fields(("lbxMushirochBasicInformaton", id), ("btnGenerateCertificate", "የጋብቻ ምስክር ወረቀት"));
            await Send(c, Marriage, Fields(("lbxMushirochBasicInformaton", id)));
            await Send(c, Marriage, certificate);
            Assert.Equal(NotReady, Note(c.Html));
            // Only Boss_Confirmation is set here, without Boss_Confirmed_By, and that is enough
            // for the certificate.
            Exec("UPDATE Gabcha SET Boss_Confirmation = '1' WHERE Id = @p0", id);
            await Send(c, Marriage, certificate);
            string text = Report(c.Html, "rvGabchaCertificate");
            // The groom's line shows one title before his name and the other in parentheses after
            // it. Nationality codes "1" and "2" render as different texts, and the base64 of Jpeg2
            // is the bride's photo.
            foreach (string line in new[] { "ሙሽራው፦ ዲያቆን ዳዊት አለሙ ( አቶ )", "ዜግነት፦ ኢትዮጵያዊ", "ዜግነት፦ አሜሪካዊት", "የጋብቻ ቀን፦ ጥር 18, 2017",
                "የሙሽራው ምስክሮች፦ ሀብታሙ ታደሰ", "ያሬድ ካሳ", Convert.ToBase64String(Jpeg2) })
                Assert.Contains(line, text);
        }

        [Fact]
        public async Task Marriage_WithoutBothNames_OrWithoutAChosenCouple_IsRefused()
        {
            var c = await Upload.Open(Marriage);
            // Each of the three save buttons refuses incomplete input with its own note text, and
            // the three texts differ slightly.
            await Send(c, Marriage, Fields(("txtMusherawFullName", "ብቻውን")), ("btnSaveAndGoForBasicNext", "መዝግብ"));
            Assert.Equal("ይቅርታ መረጃው አልተሙላም", Note(c.Html));
            await Send(c, Marriage, Fields(("txtMusherawMesiker1FullName", "ምስክር ብቻ")), ("btnSaveAndGoNextForMiskiroch", "መዝግብ"));
            Assert.Equal("መረጃው አልተሙላም", Note(c.Html));
            await Send(c, Marriage, Fields(("txtGabchaDescription", "ፎቶ ብቻ")), ("btnSaveMushirochPhoto", "መዝግብ"));
            Assert.Equal("መረጃው አልተሟላም !", Note(c.Html));
            // None of the refused saves may have written a row.
            Assert.Empty(Rows("SELECT Id FROM Gabcha WHERE Mushiraw_Full_Name = @p0 OR Mushiraw_Misikir1_Full_Name = @p1 OR Gabcha_Description = @p2",
                "ብቻውን", "ምስክር ብቻ", "ፎቶ ብቻ"));
        }

        [Fact]
        public async Task BaptismAndMarriage_RegisteredByAnHrUserWhoIsNotTheAdmin_NameThatUser()
        {
            // The HR user's display name is built from the first and middle names of the Agelgay
            // row that the user account points to.
            string hr = Insert("Agelgay", "Agelgay_First_Name, Agelgay_Middle_Name", "ሄራን", "መዝጋቢ"), boss = Insert("Agelgay", "Agelgay_First_Name", "ኃላፊ");
            Insert("Users", "Agelgay_ID, UserName, Password, TypeOfUser", boss, "boss23", SecurityManager.CreatePasswordHash("boss-pass"), 4);
            Insert("Users", "Agelgay_ID, UserName, Password, TypeOfUser", hr, "hr23", SecurityManager.CreatePasswordHash("hr-pass"), 2);
            // The client logs in as the HR account, TypeOfUser 2, instead of the admin.
            var c = await Upload.Open(Baptism, "hr23", "hr-pass");
            await Send(c, Baptism, Child("ሄኖክ ሄራን", "መስከረም 1, 2017", "ጥቅምት 10, 2017"), ("btnSave", "መዝግብ"));
            await Send(c, Baptism, Fields(("lbxKirstinaInformation", Rows("SELECT Id FROM EletKirstina WHERE Baby_Full_Name = 'ሄኖክ ሄራን'").Single()[0].ToString())));
            Assert.Equal("ሄራን መዝጋቢ", Value(c.Html, "txtHRName"));
            c = await Upload.Open(Marriage, "hr23", "hr-pass");
            await Send(c, Marriage, Fields(("txtMusherawFullName", "ሄኖክ ሄራን"), ("txtMushiritFullName", "ሊድያ ሄራን")), ("btnSaveAndGoForBasicNext", "መዝግብ"));
            await Send(c, Marriage, Fields(("lbxMushirochBasicInformaton", Rows("SELECT Id FROM Gabcha WHERE Mushirit_Full_Name = 'ሊድያ ሄራን'").Single()[0].ToString())));
            Assert.Equal("ሄራን መዝጋቢ", Value(c.Html, "txtHRName"));
        }

        /// <summary>A baptism form: a girl of ተስፋዬ and አልማዝ registered ታህሳስ 4, 2017.</summary>
        private static Dictionary<string, string> Child(string name, string born, string baptised) =>
            Fields(("txtFatherFullName", "ተስፋዬ በቀለ"), ("txtMotherFullName", "አልማዝ ከበደ"), ("txtBabyFullName", name), ("txtBabyKirstinaSim", "ወለተ ማርያም"),
                ("rbGender", "0"), ("txtBabyBirthDate", born), ("txtKirstanaDate", baptised), ("txtKirstnaAbatFullName", "ሮማን ታደሰ"),
                ("txtKirstinaYnesutKahinSim", "ቀሲስ ዮሐንስ"), ("txtDescription", "የመጀመሪያ ልጅ"), ("txtRegistrationDate", "ታህሳስ 4, 2017"));

        /// <summary>
        /// Fields(more) turns the extra pairs into the same kind of keyed dictionary. The base
        /// fields are listed first and the extras after them.
        /// </summary>
        private static (string, string)[] Pairs(Dictionary<string, string> form, params (string Id, string Value)[] more) =>
            form.Concat(Fields(more)).Select(f => (f.Key, f.Value)).ToArray();

        /// <summary>
        /// Posts the merged fields with no file attached.
        /// </summary>
        private static Task<string> Send(Upload c, string page, Dictionary<string, string> form, params (string Id, string Value)[] more) =>
            c.Post(page, null, Pairs(form, more));

        /// <summary>The text (and picture sources) the report viewer shows.</summary>
        private static string Report(string html, string viewer) =>
            Regex.Replace(Regex.Match(html, "id=\"ctl00_MainContent_" + viewer + "\">(.*?)</div>\\s*</div>", RegexOptions.Singleline).Groups[1].Value,
                "<img src=\"([^\"]*)\"[^>]*>|<[^>]+>|\\s+", m => m.Groups[1].Success ? m.Groups[1].Value : " ");

        /// <summary>
        /// The admin's Users.Id, found by the user name 'admin', is the value expected in
        /// Registered_By and Boss_Confirmed_By.
        /// </summary>
        private static object AdminUserId() => Rows("SELECT Id FROM Users WHERE UserName = 'admin'").Single()[0];
    }
}
