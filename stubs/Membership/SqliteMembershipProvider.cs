// Stand-in for ASP.NET's SQL Server membership store (SqlMembershipProvider and its aspnet_* tables, not available here):
// the Account/ pages' Login, CreateUserWizard and ChangePassword controls keep their users in the Memberships table of
// the site's SQLite database. Only the members those controls call do work; the rest are not supported.
using System;
using System.Web.Security;
using ZENNORIA.Administrator;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace MembershipStandIn
{
    public class SqliteMembershipProvider : MembershipProvider
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        public override string ApplicationName { get { return "/"; } set { } }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        /// <summary>
        /// These values are only reported here: ValidateUser counts no failed attempts and never
        /// locks a user out, unlike SqlMembershipProvider, which locks the account after that many
        /// failures within PasswordAttemptWindow minutes.
        /// </summary>
        public override int MaxInvalidPasswordAttempts { get { return 5; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 6; } }
        public override int PasswordAttemptWindow { get { return 10; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }

        /// <summary>
        /// The isApproved argument is ignored, and GetUser always reports the user as approved and
        /// not locked out, whereas SqlMembershipProvider stores isApproved.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (string.IsNullOrEmpty(password) || password.Length < MinRequiredPasswordLength)
                status = MembershipCreateStatus.InvalidPassword;
            else if (GetUser(username, false) != null)
                status = MembershipCreateStatus.DuplicateUserName;
            else if (_db.TryExecute("INSERT INTO Memberships (UserName, Email, Password) VALUES (@UserName, @Email, @Password)",
                SqliteDatabase.Parameters("@UserName", username, "@Email", email, "@Password", SecurityManager.CreatePasswordHash(password))))
                status = MembershipCreateStatus.Success;
            else
                status = MembershipCreateStatus.InvalidUserName;
            return status == MembershipCreateStatus.Success ? GetUser(username, false) : null;
        }

        public override bool ValidateUser(string username, string password)
        {
            return (long)_db.ExecuteScalar("SELECT COUNT(*) FROM Memberships WHERE UserName = @UserName AND Password = @Password",
                SqliteDatabase.Parameters("@UserName", username, "@Password", SecurityManager.CreatePasswordHash(password ?? ""))) > 0;
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            return ValidateUser(username, oldPassword) && newPassword.Length >= MinRequiredPasswordLength
                && _db.TryExecute("UPDATE Memberships SET Password = @Password WHERE UserName = @UserName",
                    SqliteDatabase.Parameters("@Password", SecurityManager.CreatePasswordHash(newPassword), "@UserName", username));
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            var rows = _db.GetDataTable("SELECT UserName, Email FROM Memberships WHERE UserName = @UserName",
                SqliteDatabase.Parameters("@UserName", username)).Rows;
            if (rows.Count == 0) return null;
            // The provider user key is the user name, where SqlMembershipProvider uses a Guid; all
            // five dates are DateTime.MinValue rather than stored ones.
            return new MembershipUser(Name, (string)rows[0][0], rows[0][0], rows[0][1] as string, null, null, true, false,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { return GetUser(providerUserKey as string, userIsOnline); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
    }
}
