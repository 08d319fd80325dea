using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using static ZENNORIA.Tests.StaffFamilyTests;

namespace ZENNORIA.Tests
{
    /// <summary>Issues #13 and #14, in part: the boss decides recruitments, annual leave, representations, baptisms and marriages;
    /// HR carries out or cancels the recruitments, annual leave and representations he decided, and prints their letters.</summary>
    [Collection("site")]
    public class HrConfirmationTests
    {
        private const string Sent = "መልእክቱ በትክክል ተልኳል", NotSent = "ይቅርታ አልተላከም", NeedComment = "እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ";
        private static readonly string Today = DateTime.UtcNow.ToString("yyyy-MM-dd");

        [Fact]
        public async Task Boss_ConfirmsOneBaptism_AndRefusesAnother()
        {
            var ids = await BossDecides("Confirmations/BossEletKirstinaConfirmation.aspx", "lbxEletKirstinaInformation", false, () => new[] {
                Insert("EletKirstina", "Baby_Full_Name, Baby_Kirstna_Sim", "ሩት ዳዊት", "ወለተ ሥላሴ"), Insert("EletKirstina", "Baby_Full_Name", "ኤርምያስ ዳዊት") });
            Assert.Equal(new[] { "1", "0" }, Decisions("EletKirstina", "Boss_Confirmed_By", ids));
        }

        [Fact]
        public async Task Boss_ConfirmsOneMarriage_AndRefusesAnother()
        {
            var ids = await BossDecides("Confirmations/BossGabchaConfirmation.aspx", "lbxGabchaRegistration", false, () => new[] {
                Insert("Gabcha", "Mushiraw_Full_Name, Mushirit_Full_Name", "ሳሙኤል በቀለ", "ሄለን ታደሰ"),
                Insert("Gabcha", "Mushiraw_Full_Name, Mushirit_Full_Name", "ዮናስ ገብሩ", "ማርታ አበበ") });
            Assert.Equal(new[] { "1", "0" }, Decisions("Gabcha", "Boss_Confirmed_By", ids));
        }

        /// <summary>Two requests a and b (made by seed) wait on the boss page: he approves a and refuses b (a refusal needs a comment
        /// where the page has a comment box); both leave the list; a second browser still showing a can't decide it again.</summary>
        private static async Task<string[]> BossDecides(string page, string list, bool comment, Func<string[]> seed)
        {
            var c = await Open(page);
            var stale = await Open(page);
            string[] ids = seed();
            string a = ids[0], b = ids[1];
            await c.Get(page);
            await stale.Get(page);
            Assert.Contains(Option(a), c.Html);
            Assert.Contains(Option(b), c.Html);
            await Decide(c, page, list, a, "1", "");
            Assert.Equal(Sent, Note(c.Html));
            if (comment)
            {
                await Decide(c, page, list, b, "0", "");
                Assert.Equal(NeedComment, Note(c.Html));
            }
            await Decide(c, page, list, b, "0", "ሰነዱ አልተሟላም");
            Assert.Equal(Sent, Note(c.Html));
            Assert.DoesNotContain(Option(a), c.Html);
            Assert.DoesNotContain(Option(b), c.Html);
            await Decide(stale, page, list, a, "0", "ዘግይቷል");
            Assert.Equal(NotSent, Note(stale.Html));
            return ids;
        }

        /// <summary>Picks request id in the list, then the decision, then confirms with the comment.</summary>
        private static async Task Decide(WebFormsClient c, string page, string list, string id, string type, string comment)
        {
            await Post(c, page, (list, id));
            await Post(c, page, (list, id), ("rbxConfirmationType", type));
            await Post(c, page, (list, id), ("rbxConfirmationType", type), ("txtBossComment", comment), ("btnConfirm", "ወስን"));
        }

        /// <summary>The boss decisions of rows a and b, after checking that both were stored by the admin's account (userColumn) today.</summary>
        private static string[] Decisions(string table, string userColumn, string[] ids)
        {
            var rows = Rows("SELECT Boss_Confirmation, " + userColumn + ", date(Boss_Confirmation_Date) FROM " + table + " WHERE Id IN (@p0, @p1) ORDER BY Id", ids[0], ids[1]);
            foreach (var row in rows) Assert.Equal(new object[] { 1L, Today }, row.Skip(1));
            return rows.Select(r => (string)r[0]).ToArray();
        }

        private static string Option(string id) => "<option value=\"" + id + "\"";

        private static Task<string> Post(WebFormsClient c, string page, params (string Id, string Value)[] fields) =>
            c.PostBack(page, fields.Select(f => (M + f.Id, f.Value)).ToArray());
    }
}
