using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Mono.Data.Sqlite;
using Xunit;

namespace ZENNORIA.Tests
{
    /// <summary>Starts the site with scripts/serve.sh on its own ports, on a fresh database; stops it after the tests.</summary>
    public sealed class SiteFixture : IDisposable
    {
        // TEST_PORT moves the test site (and its FastCGI port, +1000) for a second checkout on the same machine.
        private static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("TEST_PORT") ?? "18091");
        public static readonly string BaseUrl = "http://127.0.0.1:" + Port + "/";
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public static readonly string DatabaseFile = Path.Combine(Root, "src", "App_Data", "zennoria.db");

        public SiteFixture()
        {
            File.Delete(DatabaseFile);
            Serve("start");
            new WebFormsClient().LogIn("admin", "admin123").Wait();   // the site makes its database, before any test writes to it
        }

        public void Dispose() => Serve("stop");

        private static string FindRoot(string dir) =>
            File.Exists(Path.Combine(dir, "scripts", "serve.sh")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));

        private static void Serve(string verb)
        {
            var psi = new ProcessStartInfo("bash", "scripts/serve.sh " + verb)
            {
                WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["PORT"] = Port.ToString();
            psi.EnvironmentVariables["FCGI_PORT"] = (Port + 1000).ToString();
            psi.EnvironmentVariables["RUN"] = Path.Combine(Root, "run", "tests");
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("serve.sh " + verb + ": " + output);
            }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>Browser-like client: keeps the session cookie and posts a page back with its hidden fields.</summary>
    public sealed class WebFormsClient
    {
        private static readonly Regex Hidden = new Regex("<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"");
        private readonly HttpClient _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), UseProxy = false })
        { BaseAddress = new Uri(SiteFixture.BaseUrl) };

        public string Html { get; private set; } = "";

        public async Task<string> Get(string path) => await Read(await _http.GetAsync(path));

        /// <summary>Posts the last page back: its hidden fields (__VIEWSTATE, __EVENTVALIDATION, __VIEWSTATEGENERATOR
        /// where rendered, __EVENTTARGET...), then the given fields, e.g. ("ctl00$MainContent$txtName", "x") and the button.</summary>
        public async Task<string> PostBack(string path, params (string Name, string Value)[] fields)
        {
            var form = Hidden.Matches(Html).Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            foreach (var f in fields) form[f.Name] = f.Value;
            return await Read(await _http.PostAsync(path, new FormUrlEncodedContent(form)));
        }

        /// <summary>Logs in through Administrator/Login.aspx; returns the page that answers (Default.aspx on success).</summary>
        public async Task<string> LogIn(string userName, string password)
        {
            await Get("Administrator/Login.aspx");
            return await PostBack("Administrator/Login.aspx", ("txtUserName", userName), ("txtPassword", password), ("btnLogin", "ግባ"));
        }

        private async Task<string> Read(HttpResponseMessage response)
        {
            Html = await response.Content.ReadAsStringAsync();
            Assert.True(response.IsSuccessStatusCode, (int)response.StatusCode + " " + response.RequestMessage.RequestUri + "\n" + Html);
            return Html;
        }
    }
}

namespace ZENNORIA.Tests
{
    /// <summary>The test site's database, read and set up directly; values go in as parameters @p0, @p1, ...</summary>
    internal static class Db
    {
        internal static List<object[]> Rows(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            using (var db = new SqliteConnection("Data Source=" + SiteFixture.DatabaseFile))
            using (var command = new SqliteCommand(sql, db))
            {
                db.Open();
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) { var row = new object[reader.FieldCount]; reader.GetValues(row); rows.Add(row); }
            }
            return rows;
        }

        internal static object Scalar(string sql, params object[] values) => Rows(sql, values).Select(r => r[0]).FirstOrDefault();

        /// <summary>Inserts a row and returns its id.</summary>
        internal static string Insert(string table, string columns, params object[] values) =>
            Scalar("INSERT INTO " + table + " (" + columns + ") VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + "); SELECT last_insert_rowid()",
                values).ToString();
    }

    /// <summary>xunit's Assert, with substring checks made ordinal: under Mono a culture-aware search skips Ethiopic
    /// letters, so an Amharic message would be "found" in any page.</summary>
    internal class Assert : Xunit.Assert
    {
        public static new void Contains(string expectedSubstring, string actualString) =>
            Xunit.Assert.Contains(expectedSubstring, actualString, StringComparison.Ordinal);

        public static new void DoesNotContain(string expectedSubstring, string actualString) =>
            Xunit.Assert.DoesNotContain(expectedSubstring, actualString, StringComparison.Ordinal);
    }
}
