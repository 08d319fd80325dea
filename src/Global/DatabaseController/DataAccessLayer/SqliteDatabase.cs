using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace ZENNORIA.Global.DatabaseController.DataAccessLayer
{
    /// <summary>
    /// Access to the site's SQLite database (connection string "ZENNORIA" in Web.config, Mono.Data.Sqlite).
    /// A database file that does not exist yet is created by running schema.sql from the same folder (App_Data).
    /// SQL takes its values as parameters: name ("@Name") to value, null stored as NULL.
    /// </summary>
    public class SqliteDatabase
    {
        private const string DataDirectoryMacro = "|DataDirectory|";
        private static readonly object CreateLock = new object();
        private readonly string _connectionString;

        public SqliteDatabase() : this(ConfigurationManager.ConnectionStrings["ZENNORIA"].ConnectionString) { }

        public SqliteDatabase(string connectionString)
        {
            var builder = new SqliteConnectionStringBuilder(connectionString);
            if (builder.DataSource.StartsWith(DataDirectoryMacro, StringComparison.OrdinalIgnoreCase))
            {
                // ASP.NET sets "DataDirectory" to the site's App_Data folder.
                string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                builder.DataSource = Path.Combine(dataDirectory, builder.DataSource.Substring(DataDirectoryMacro.Length).TrimStart('/', '\\'));
            }
            DatabaseFile = builder.DataSource;
            _connectionString = builder.ToString();
        }

        public string DatabaseFile { get; private set; }

        /// <summary>Opens a connection; the caller disposes it.</summary>
        public SqliteConnection OpenConnection()
        {
            lock (CreateLock)
            {
                if (!File.Exists(DatabaseFile)) CreateDatabase();
            }
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private void CreateDatabase()
        {
            string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(DatabaseFile), "schema.sql"));
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                using (var command = new SqliteCommand(schema, connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                File.Delete(DatabaseFile);   // a half-made database would never be completed
                throw;
            }
        }

        public DataTable GetDataTable(string sql, IDictionary<string, object> parameters = null)
        {
            using (var connection = OpenConnection())
            using (var command = NewCommand(connection, sql, parameters))
            using (var adapter = new SqliteDataAdapter(command))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>Runs INSERT/UPDATE/DELETE; returns the number of rows changed.</summary>
        public int ExecuteNonQuery(string sql, IDictionary<string, object> parameters = null)
        {
            using (var connection = OpenConnection())
            using (var command = NewCommand(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>Runs INSERT/UPDATE/DELETE for a controller's bool answer: true when a row changed, false when none did
        /// or the database refused the values (a NOT NULL, UNIQUE or foreign key constraint).</summary>
        public bool TryExecute(string sql, IDictionary<string, object> parameters = null)
        {
            try
            {
                return ExecuteNonQuery(sql, parameters) > 0;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>Returns the first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar(string sql, IDictionary<string, object> parameters = null)
        {
            using (var connection = OpenConnection())
            using (var command = NewCommand(connection, sql, parameters))
                return command.ExecuteScalar();
        }

        /// <summary>Runs several statements as one transaction on one connection. work runs each statement through the function
        /// it is given, (sql, parameters) -> the first column of its first row ("...; SELECT changes()" or "SELECT
        /// last_insert_rowid()" give counts and ids). Committed when work returns true; rolled back when it returns false or
        /// the database refuses a value (then false, as TryExecute).</summary>
        public bool InTransaction(Func<Func<string, IDictionary<string, object>, object>, bool> work)
        {
            using (var connection = OpenConnection())
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    if (!work((sql, parameters) =>
                    {
                        using (var command = NewCommand(connection, sql, parameters))
                        {
                            command.Transaction = transaction;
                            return command.ExecuteScalar();
                        }
                    })) return false;
                }
                catch (SqliteException)
                {
                    return false;
                }
                transaction.Commit();
                return true;
            }
        }

        /// <summary>INSERT of the named columns, each value taken from the parameter "@Column".</summary>
        public static string InsertSql(string table, IEnumerable<string> columns)
        {
            return "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c)) + ")";
        }

        /// <summary>UPDATE of the named columns of the row "@Id", each value taken from the parameter "@Column".</summary>
        public static string UpdateSql(string table, IEnumerable<string> columns)
        {
            return "UPDATE " + table + " SET " + string.Join(", ", columns.Select(c => c + " = @" + c)) + " WHERE Id = @Id";
        }

        /// <summary>Sets columns of row id of the table only while the condition holds (e.g. "Boss_Confirmation IS NULL": a request is
        /// decided once); columnsAndValues are column/value pairs. True = the row changed.</summary>
        public bool UpdateWhere(string table, string condition, object id, params object[] columnsAndValues)
        {
            return UpdateWhereThen(table, condition, null, id, columnsAndValues);
        }

        /// <summary>As UpdateWhere; once the row has changed, then (SQL over the same parameters: @Id and "@Column", or null for
        /// none) runs in the same transaction.</summary>
        public bool UpdateWhereThen(string table, string condition, string then, object id, params object[] columnsAndValues)
        {
            var values = Parameters(columnsAndValues.Select((v, i) => i % 2 == 0 ? "@" + v : v).ToArray());
            values["@Id"] = id;
            return InTransaction(run =>
            {
                if (Convert.ToInt64(run(UpdateSql(table, columnsAndValues.Where((c, i) => i % 2 == 0).Cast<string>()) + " AND " + condition +
                    "; SELECT changes()", values)) == 0) return false;
                if (then != null) run(then, values);
                return true;
            });
        }

        /// <summary>Parameters from name/value pairs: Parameters("@Id", 1, "@Name", "x"); an empty string is stored as NULL.</summary>
        public static Dictionary<string, object> Parameters(params object[] namesAndValues)
        {
            var parameters = new Dictionary<string, object>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                parameters[(string)namesAndValues[i]] = namesAndValues[i + 1] as string == "" ? null : namesAndValues[i + 1];
            return parameters;
        }

        private static SqliteCommand NewCommand(SqliteConnection connection, string sql, IDictionary<string, object> parameters)
        {
            var command = new SqliteCommand(sql, connection);
            if (parameters != null)
                foreach (var parameter in parameters)
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            return command;
        }
    }
}
