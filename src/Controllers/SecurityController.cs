/*
 * Stores and checks user accounts and roles in SQLite through one SqliteDatabase shared by all
 * methods. Login calls IsUserExsist, then UploadIdentity with the same name and hash; the hash is
 * compared as stored text, so saving and checking must hash the same way. A password change pairs
 * IsPassWordCorrect with ChangePassword on the same account id. Writes return TryExecute's result,
 * and reads return DataTables whose column order the summaries fix.
 */
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIAEntity.Administrator
{
    /// <summary>
    /// User accounts and roles (tables Users and Roles). Passwords arrive already hashed by
    /// SecurityManager.CreatePasswordHash; a user's TypeOfUser is a role id.
    /// </summary>
    public class SecurityController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>
        /// Names are joined with single spaces, and IFNULL turns a null middle or last name into
        /// empty text. TRIM only cuts the ends, so "Abebe", null, "Kebede" gives "Abebe  Kebede"
        /// with two inner spaces. A null first name makes the whole result null.
        /// </summary>
        private const string FullName = "TRIM(a.Agelgay_First_Name || ' ' || IFNULL(a.Agelgay_Middle_Name, '') || ' ' || IFNULL(a.Agelgay_Last_Name, ''))";

        public bool IsUserExsist(string userName, string passwordHash)
        {
            // True when at least one row matches both name and hash, so duplicate accounts still
            // count as a match.
            return (long)_db.ExecuteScalar("SELECT COUNT(*) FROM Users WHERE UserName = @UserName AND Password = @Password",
                SqliteDatabase.Parameters("@UserName", userName, "@Password", passwordHash)) > 0;
        }

        /// <summary>[0] UserID (the staff id), [1] UserName, [2] UserFullName, [3] TypeOfUser, [4] IdentityId (account id).</summary>
        public DataTable UploadIdentity(string userName, string passwordHash)
        {
            // The LEFT JOIN keeps an account that has no matching Agelgay row; its full name in
            // [2] is then null.
            return _db.GetDataTable("SELECT u.Agelgay_ID, u.UserName, " + FullName + ", u.TypeOfUser, u.Id FROM Users u " +
                "LEFT JOIN Agelgay a ON a.Id = u.Agelgay_ID WHERE u.UserName = @UserName AND u.Password = @Password",
                SqliteDatabase.Parameters("@UserName", userName, "@Password", passwordHash));
        }

        public bool IsPassWordCorrect(int identityId, int userId, string oldPasswordHash)
        {
            // The account id and the staff id must both belong to the same row, so an id pair from
            // two different accounts fails even when the hash is right.
            return (long)_db.ExecuteScalar("SELECT COUNT(*) FROM Users WHERE Id = @Id AND Agelgay_ID = @UserId AND Password = @Password",
                SqliteDatabase.Parameters("@Id", identityId, "@UserId", userId, "@Password", oldPasswordHash)) > 0;
        }

        public bool ChangePassword(int identityId, string newPasswordHash)
        {
            // Only the account id is checked here, so calling IsPassWordCorrect first is what ties
            // the change to the old password.
            return _db.TryExecute("UPDATE Users SET Password = @Password WHERE Id = @Id",
                SqliteDatabase.Parameters("@Password", newPasswordHash, "@Id", identityId));
        }

        /// <summary>[0] account id, [1] user name.</summary>
        public DataTable UploadAllUser()
        {
            return _db.GetDataTable("SELECT Id, UserName FROM Users ORDER BY UserName");
        }

        /// <summary>[0] account id, [1] Agelgay_ID, [2] TypeOfUser, [3] UserName.</summary>
        public DataTable UploadUser(int userId)
        {
            return _db.GetDataTable("SELECT Id, Agelgay_ID, TypeOfUser, UserName FROM Users WHERE Id = @Id", SqliteDatabase.Parameters("@Id", userId));
        }

        public bool SaveUser(Dictionary<string, string> user)
        {
            // UserArgs reads all four dictionary keys, so a missing key throws before anything is
            // written.
            return _db.TryExecute("INSERT INTO Users (Agelgay_ID, UserName, Password, TypeOfUser) VALUES (@Agelgay_ID, @UserName, @Password, @TypeOfUser)",
                UserArgs(user));
        }

        /// <summary>Changes account userId; a null password keeps the stored one.</summary>
        public bool UpdateUser(Dictionary<string, string> user, int userId)
        {
            var args = UserArgs(user);
            args.Add("@Id", userId);
            // An empty string is not null, so IFNULL stores it in place of the hash; only null
            // leaves the stored password unchanged.
            return _db.TryExecute("UPDATE Users SET Agelgay_ID = @Agelgay_ID, UserName = @UserName, Password = IFNULL(@Password, Password), TypeOfUser = @TypeOfUser WHERE Id = @Id", args);
        }

        private static Dictionary<string, object> UserArgs(Dictionary<string, string> user)
        {
            // The role id comes from the key "Type of User", with spaces, and goes into the
            // TypeOfUser column.
            return SqliteDatabase.Parameters("@Agelgay_ID", user["Agelgay_ID"], "@UserName", user["UserName"],
                "@Password", user["Password"], "@TypeOfUser", user["Type of User"]);
        }

        public bool DeleteUser(int userId)
        {
            return _db.TryExecute("DELETE FROM Users WHERE Id = @Id", SqliteDatabase.Parameters("@Id", userId));
        }

        /// <summary>[0] role id, [1] role name.</summary>
        public DataTable UploadRoles()
        {
            return _db.GetDataTable("SELECT Id, Role_Name FROM Roles ORDER BY Id");
        }

        /// <summary>[0] role id, [1] Role_Name, [2] Description, [3] Creator.</summary>
        public DataTable UploadRoles(int roleId)
        {
            return _db.GetDataTable("SELECT Id, Role_Name, Description, Creator FROM Roles WHERE Id = @Id", SqliteDatabase.Parameters("@Id", roleId));
        }

        public bool CreateRole(Dictionary<string, string> role)
        {
            return _db.TryExecute("INSERT INTO Roles (Role_Name, Description, Creator) VALUES (@Role_Name, @Description, @Creator)",
                SqliteDatabase.Parameters("@Role_Name", role["Role_Name"], "@Description", role["Description"], "@Creator", role["Creator"]));
        }

        public bool UpdateRole(Dictionary<string, string> role)
        {
            // Each of Role_Name, Description, Creator and Id must be present in the dictionary, or
            // the indexer throws before the update runs.
            return _db.TryExecute("UPDATE Roles SET Role_Name = @Role_Name, Description = @Description, Creator = @Creator WHERE Id = @Id",
                SqliteDatabase.Parameters("@Role_Name", role["Role_Name"], "@Description", role["Description"], "@Creator", role["Creator"], "@Id", (role["Id"])));
        }

        public bool DeleteRole(int roleId)
        {
            return _db.TryExecute("DELETE FROM Roles WHERE Id = @Id", SqliteDatabase.Parameters("@Id", roleId));
        }
    }
}
