using System.Data;
using System.IO;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers
{
    /// <summary>Employees with a photo (table Employee): the Employee page and Handler1.</summary>
    public class EmployeeController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        /// <summary>Adds an employee; the photo may be null. True = saved (a name is required).</summary>
        public bool SaveEmployee(string name, byte[] photo)
        {
            return _db.TryExecute("INSERT INTO Employee (Employee_Name, Employee_Photo) VALUES (@Name, @Photo)",
                SqliteDatabase.Parameters("@Name", name, "@Photo", photo));
        }

        /// <summary>All employees: [0] id, [1] name.</summary>
        public DataTable LoadEmployee()
        {
            return _db.GetDataTable("SELECT Id, Employee_Name FROM Employee ORDER BY Id");
        }

        /// <summary>One employee: [0] id, [1] name, [2] photo (byte[], or DBNull).</summary>
        public DataTable LoadEmployee(int id)
        {
            return _db.GetDataTable("SELECT Id, Employee_Name, Employee_Photo FROM Employee WHERE Id = @Id", SqliteDatabase.Parameters("@Id", id));
        }

        /// <summary>The employee's stored photo; empty when there is none.</summary>
        public Stream ShowEmpImage(int employeeId)
        {
            return new MemoryStream(_db.ExecuteScalar("SELECT Employee_Photo FROM Employee WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", employeeId)) as byte[] ?? new byte[0]);
        }
    }
}
