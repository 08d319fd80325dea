/*
 * End-to-end tests drive the site over HTTP with WebFormsClient: they log in, post back forms by
 * their control names, and check both the returned HTML and the rows read through Db. AddUser
 * writes accounts straight into the Users table, so a test can log in with known credentials
 * without using the registration page. A new WebFormsClient starts with no session, as the guest
 * redirects at the start of the first test show, so each log-in that must start clean uses its own
 * client. The xUnit collection attribute keeps these tests from running in parallel with the other
 * "site" classes, which change the same database.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using ZENNORIA.Administrator;

namespace ZENNORIA.Tests
{
    [Collection("site")]
    public class LogInAndFrameTests
    {
        /// <summary>
        /// UniqueID prefix of the controls inside the master page's MainContent placeholder; a
        /// field name is this prefix plus the control ID.
        /// </summary>
        private const string F = "ctl00$MainContent$";

        /// <summary>
        /// Stores the SecurityManager.CreatePasswordHash value of the password, the same hash the
        /// tests later query for. That lets the log-in page accept the plain password. Each user is
        /// tied to Agelgay_ID 1.
        /// </summary>
        private static void AddUser(string userName, string password, int typeOfUser) =>
            Db.Rows("INSERT INTO Users (Agelgay_ID, UserName, Password, TypeOfUser) VALUES (1, @p0, @p1, @p2)",
                userName, SecurityManager.CreatePasswordHash(password), typeOfUser);

        [Fact]
        public async Task Log_in_shows_the_user_and_the_menu_a_wrong_password_is_refused_and_log_out_guards_the_pages()
        {
            var client = new WebFormsClient();
            Assert.Contains("Login.aspx", await client.Get("Default.aspx"));   // BasePage sends a guest to the log-in page
            Assert.Contains("id=\"btnLogin\"", await client.Get("Reports/FInance/WochiListReport.aspx"));   // so does the master, on a plain page

            // The admin account exists with a different password, so this checks that a wrong
            // password for a real user is refused, not only an unknown name.
            string html = await client.LogIn("admin", "wrong");
            Assert.Contains("የተሳሳተ የተጠቃሚ መለያ ወይም የሚስጥር ቁልፍ!", html);

            // After a good log-in, the response is the start page. It shows the admin's display
            // name in the master's label and the admin-only links to Register and AgelgayList.
            html = await client.LogIn("admin", "admin123");
            Assert.Contains("እንኳን ደህና መጡ", html);                            // Default.aspx
            Assert.Contains("_lblUserName\">ስርዓት አስተዳዳሪ</span>", html);
            Assert.Contains("href=\"/Administrator/Register.aspx\"", html);
            Assert.Contains("href=\"/Reports/AgelgayList.aspx\"", html);

            // Setting __EVENTTARGET to the master's log-out LinkButton raises its click. The page
            // returned is the log-in form, and Register is guarded again afterwards.
            html = await client.PostBack("Default.aspx", ("__EVENTTARGET", "ctl00$lbtnLogOut"));
            Assert.Contains("id=\"btnLogin\"", html);
            Assert.Contains("id=\"btnLogin\"", await client.Get("Administrator/Register.aspx"));

            AddUser("amharic", "ሀሀሀሀሀሀ", 2);                                  // an Amharic password, and another of the same length
            // Both passwords have six non-ASCII characters. Refusing the second one shows that the
            // stored hash depends on the characters and not only on the length.
            Assert.Contains("የተሳሳተ የተጠቃሚ መለያ ወይም የሚስጥር ቁልፍ!", await new WebFormsClient().LogIn("amharic", "ለለለለለለ"));
            Assert.Contains("እንኳን ደህና መጡ", await new WebFormsClient().LogIn("amharic", "ሀሀሀሀሀሀ"));
        }

        /// <summary>
        /// Each row gives a TypeOfUser, four menu targets that must appear and three that must not.
        /// "-" marks an unused seen slot for types with only three checks.
        /// </summary>
        [Theory]
        [InlineData(2, "AgelgayInformationRegistration", "Allocation/AnnualLeave", "HRRecurimentConfirmation", "HRWukilinaConfirmation", "Finances/Kifyaworch", "BossRecurimentConfirmation", "FInanceWithdrawalConfirmation")]
        [InlineData(3, "Finances/Kifyaworch", "FInanceWithdrawalConfirmation", "Reports/AgelgayList", "-", "AgelgayInformationRegistration", "HRRecurimentConfirmation", "StoreKeeperPurchaseConfirmation")]
        [InlineData(4, "BossRecurimentConfirmation", "HRRecurimentConfirmation", "StoreKeeperPurchaseConfirmation", "-", "Finances/Kifyaworch", "Reports/AgelgayList", "Administrator/Register")]
        [InlineData(5, "AssetPurchaseRequest", "StoreKeeperPurchaseConfirmation", "Reports/AgelgayList", "-", "HRRecurimentConfirmation", "FInanceWithdrawalConfirmation", "Administrator/Register")]
        public async Task Each_type_of_user_sees_only_his_part_of_the_menu(int typeOfUser, string seen1, string seen2, string seen3, string seen4,
            string hidden1, string hidden2, string hidden3)
        {
            // The user name and password are built from the type number, so each row gets its own
            // account.
            AddUser("user" + typeOfUser, "pass" + typeOfUser, typeOfUser);
            var client = new WebFormsClient();
            string html = await client.LogIn("user" + typeOfUser, "pass" + typeOfUser);
            // Keeps only the text from the navigation menu's id up to the first following </div>.
            // Links elsewhere on the page therefore cannot satisfy or break the checks.
            string menu = Regex.Match(html, "(?s)id=\"ctl00_NavigationMenu\".*?</div>").Value;
            Assert.Contains("/Default.aspx\"", menu);
            foreach (string seen in new[] { seen1, seen2, seen3, seen4 })
                if (seen != "-") Assert.Contains(seen + ".aspx\"", menu);
            foreach (string hidden in new[] { hidden1, hidden2, hidden3 })
                Assert.DoesNotContain(hidden + ".aspx\"", menu);
            // the trimmed menu stays trimmed on a postback
            html = await client.PostBack("Default.aspx", ("__EVENTTARGET", ""));
            // An empty event target makes a plain postback. The first hidden entry must still be
            // missing, so the trimming is redone or kept across postbacks, not only applied on the
            // first GET.
            Assert.DoesNotContain(hidden1 + ".aspx\"", Regex.Match(html, "(?s)id=\"ctl00_NavigationMenu\".*?</div>").Value);
        }

        [Fact]
        public async Task Change_password_refuses_a_wrong_old_password_and_the_new_one_logs_in()
        {
            AddUser("changer", "old-pass", 2);
            var client = new WebFormsClient();
            await client.LogIn("changer", "old-pass");
            await client.Get("Administrator/ChangePassword.aspx");
            // The first attempt has a wrong old password, so it must be refused even though the
            // new password and its confirmation agree.
            string html = await client.PostBack("Administrator/ChangePassword.aspx", (F + "txtOldPassword", "not-it"),
                (F + "txtNewPassword", "new-pass"), (F + "txtConformNewPassword", "new-pass"), (F + "btnChangePassword", "ቀይር"));
            Assert.Contains("ያስግቡት ይለፍ ቃል ትክክል አይደለም", html);

            // The old password is right but the confirmation differs, which gives a second,
            // separate refusal message.
            html = await client.PostBack("Administrator/ChangePassword.aspx", (F + "txtOldPassword", "old-pass"),
                (F + "txtNewPassword", "new-pass"), (F + "txtConformNewPassword", "other"), (F + "btnChangePassword", "ቀይር"));
            Assert.Contains("እባክዎትን ይለፍ ቃሉን ያትክክል ያስግቡ!", html);

            // The new password is posted with spaces around it while the confirmation has none.
            // The change is accepted and "new-pass" then logs in, so both values are compared and
            // stored trimmed.
            html = await client.PostBack("Administrator/ChangePassword.aspx", (F + "txtOldPassword", "old-pass"),
                (F + "txtNewPassword", " new-pass "), (F + "txtConformNewPassword", "new-pass"), (F + "btnChangePassword", "ቀይር"));
            Assert.Contains("የይለፍ ቃልዎ ተቀይሯል", html);                      // Account/ChangePasswordSuccess.aspx
            // The old password now fails with the log-in form shown again, while the trimmed new
            // one reaches the start page.
            Assert.Contains("id=\"btnLogin\"", await new WebFormsClient().LogIn("changer", "old-pass"));
            Assert.Contains("እንኳን ደህና መጡ", await new WebFormsClient().LogIn("changer", "new-pass"));
        }

        [Fact]
        public async Task Administrator_creates_selects_and_deletes_a_user_and_manages_roles()
        {
            var client = new WebFormsClient();
            await client.LogIn("admin", "admin123");
            await client.Get("Administrator/Register.aspx");
            // Registers a user of type 3 linked to Agelgay 1. The query below finds it only if the
            // stored password is the hash of "secret1".
            string html = await client.PostBack("Administrator/Register.aspx", (F + "cbxAgelgayFullName", "1"), (F + "cmbTypeOfUser", "3"),
                (F + "txtUserNameRegistraton", "kassa"), (F + "txtPasswordRegistration", "secret1"),
                (F + "txtConfirmPasswordRegistration", "secret1"), (F + "btnSave", "መዝግብ"));
            Assert.Contains("ተጠቃሚ በትክክል ተመዝግቧል!", html);
            long id = (long)Db.Scalar("SELECT Id FROM Users WHERE UserName = 'kassa' AND TypeOfUser = 3 AND Password = @p0",
                SecurityManager.CreatePasswordHash("secret1"));

            // Selecting the id in the list box, with the list box as event target, loads the user
            // back into the form. The password box shows a fixed mask of twelve asterisks instead
            // of the hash.
            html = await client.PostBack("Administrator/Register.aspx", ("__EVENTTARGET", F + "lbxRegstration"), (F + "lbxRegstration", id.ToString()));
            Assert.Matches("name=\"ctl00\\$MainContent\\$txtUserNameRegistraton\" type=\"text\" value=\"kassa\"", html);
            Assert.Contains("<option selected=\"selected\" value=\"3\">", html);
            Assert.Contains("value=\"************\"", html);

            // Deleting takes two postbacks: the delete button and then the confirmation button.
            // Both must carry the selected id, or the confirmation has no user to remove.
            await client.PostBack("Administrator/Register.aspx", (F + "lbxRegstration", id.ToString()), (F + "btnDeleteUser", "አጥፋ"));
            html = await client.PostBack("Administrator/Register.aspx", (F + "lbxRegstration", id.ToString()), (F + "btnYes", "አዎ"));
            Assert.Contains("ተጠቃሚ ጠፍቱል!", html);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Users WHERE UserName = 'kassa'"));

            // roles: a role needs a name; create, select, update, delete
            html = await client.PostBack("Administrator/Register.aspx", (F + "txtRole", ""), (F + "btnCreateRole", "ፍጠር"));
            Assert.Contains("ምርጃው አልተሟላም!", html);
            html = await client.PostBack("Administrator/Register.aspx", (F + "txtRole", "ጸሐፊ"), (F + "txtDescription", "Secretary"), (F + "btnCreateRole", "ፍጠር"));
            Assert.Contains("በትክክል ተፈጥሩአል!", html);
            long role = (long)Db.Scalar("SELECT Id FROM Roles WHERE Role_Name = 'ጸሐፊ'");
            // The new role is added to the role list box straight away, under its database Id.
            Assert.Contains("<option value=\"" + role + "\">ጸሐፊ</option>", html);

            // Selecting the role fills the name and description boxes, and the update then renames
            // it in the Roles table.
            html = await client.PostBack("Administrator/Register.aspx", ("__EVENTTARGET", F + "lbxRoleInformation"), (F + "lbxRoleInformation", role.ToString()));
            Assert.Contains("\nSecretary</textarea>", html);
            html = await client.PostBack("Administrator/Register.aspx", (F + "lbxRoleInformation", role.ToString()), (F + "txtRole", "ዋና ጸሐፊ"),
                (F + "txtDescription", "Head secretary"), (F + "btnUpdateRole", "አሻሽል"));
            Assert.Contains("በትክክል ተሻሽሏል!", html);
            Assert.Equal("ዋና ጸሐፊ", Db.Scalar("SELECT Role_Name FROM Roles WHERE Id = " + role));

            // Roles use the same two-step delete as users, a delete button and then a
            // confirmation, with the role kept selected in both posts.
            await client.PostBack("Administrator/Register.aspx", (F + "lbxRoleInformation", role.ToString()), (F + "btnDeleteRole", "አጥፋ"));
            html = await client.PostBack("Administrator/Register.aspx", (F + "lbxRoleInformation", role.ToString()), (F + "btnYesRole", "አዎ"));
            Assert.Contains("ጠፍቱል!", html);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Roles WHERE Id = " + role));
        }

        [Fact]
        public async Task A_membership_user_registers_logs_in_and_changes_his_password()
        {
            // Prefix of the controls inside the RegisterUser wizard. The step part of the name is
            // read from the page, not hard-coded.
            const string W = F + "RegisterUser$";
            var client = new WebFormsClient();
            await client.LogIn("admin", "admin123");
            string html = await client.Get("Account/Register.aspx");
            // Captures the wizard step's own name segment between RegisterUser$ and $UserName, and
            // below it the full name of its next button.
            string step = Regex.Match(html, "name=\"ctl00\\$MainContent\\$RegisterUser\\$([^$]+)\\$UserName\"").Groups[1].Value;
            string next = Regex.Match(html, "name=\"(ctl00\\$MainContent\\$RegisterUser\\$[^\"]+StepNextButtonButton)\"").Groups[1].Value;
            html = await client.PostBack("Account/Register.aspx", (W + step + "$UserName", "almaz"), (W + step + "$Password", "short"),
                (W + step + "$ConfirmPassword", "short"), (next, "Create User"));
            // "short" has five characters and is refused, so no Memberships row exists yet.
            // "almaz-1", with seven, is accepted.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Memberships"));            // a password under 6 characters is refused
            await client.PostBack("Account/Register.aspx", (W + step + "$UserName", "almaz"), (W + step + "$Password", "almaz-1"),
                (W + step + "$ConfirmPassword", "almaz-1"), (next, "Create User"));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Memberships WHERE UserName = 'almaz'"));

            // A new client without a session logs in on the account log-in page, whose controls
            // carry no ctl00$MainContent$ prefix.
            var member = new WebFormsClient();
            html = await member.Get("Account/Login.aspx");
            string login = "LoginUser$";
            html = await member.PostBack("Account/Login.aspx", (login + "UserName", "almaz"), (login + "Password", "wrong-1"), (login + "LoginButton", "Log In"));
            // A wrong password leaves the user without the change-password form. The right one
            // returns a page holding it, and its name prefix is taken from the HTML.
            Assert.DoesNotContain("ChangeUserPassword", html);
            html = await member.PostBack("Account/Login.aspx", (login + "UserName", "almaz"), (login + "Password", "almaz-1"), (login + "LoginButton", "Log In"));
            string c = Regex.Match(html, "name=\"(ChangeUserPassword\\$[^$]+\\$)CurrentPassword\"").Groups[1].Value;
            Assert.NotEqual("", c);
            html = await member.PostBack("Account/ChangePassword.aspx", (c + "CurrentPassword", "almaz-1"), (c + "NewPassword", "almaz-2"),
                (c + "ConfirmNewPassword", "almaz-2"), (c + "ChangePasswordPushButton", "Change Password"));
            Assert.Contains("Your password has been changed!", html);   // Mono's control shows its success view, not SuccessPageUrl
            // The membership store holds the same SecurityManager hash as the Users table, here of
            // the new password.
            Assert.Equal(SecurityManager.CreatePasswordHash("almaz-2"), Db.Scalar("SELECT Password FROM Memberships WHERE UserName = 'almaz'"));
        }
    }
}
