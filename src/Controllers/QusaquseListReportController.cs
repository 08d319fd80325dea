using System;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.Report
{
    /// <summary>
    /// The item lists (ReportCode QusaquseListReport and QusaqusTransactionListReport): items received (table Quse) by
    /// receipt date, and the transactions (AssetTransaction: 1 lend, 2 gift, 3 rent, 4 sale) the boss approved, by the
    /// day he approved them. Ranges are inclusive, by day; a type id is a QuseTypeName id, a source id Quse_Source 1-4.
    /// </summary>
    public class QusaquseListReportController
    {
        private readonly SqliteDatabase _db = new SqliteDatabase();

        private static readonly string Items = "SELECT n.Quse_Type_Name, q.Quse_Source, q.Name, q.Quse_Unique_Number, q.Quantity, q.Reciept_Date, " +
            string.Format(HouseListReportsController.StaffName, "q.Store_Keeper") + " FROM Quse q LEFT JOIN QuseTypeName n ON n.Id = q.Quse_Type " +
            "WHERE date(q.Reciept_Date) BETWEEN @Start AND @End AND (@Type = 0 OR q.Quse_Type = @Type) AND (@Source = 0 OR q.Quse_Source = @Source) ORDER BY q.Id";

        // The price columns are the item's (or house's) current estimate, found by its code.
        private static readonly string Transactions = "SELECT t.Transaction_Type, n.Quse_Type_Name, t.Quse_Code, t.Quse_Name, t.Full_Name, t.Phone_Data, t.Quantity, " +
            "t.Boss_Confirmation_Date, " + string.Format(HouseListReportsController.StaffName, "t.Recievier_Storekeeper_Name") + ", " +
            string.Format(HouseListReportsController.StaffName, "t.Boss_UserID") + ", p.Saling_Price, p.Renting_Price_Per_Day, p.Renting_Price_Per_Month, t.Returning_Date " +
            "FROM AssetTransaction t LEFT JOIN QuseTypeName n ON n.Id = t.Quse_Type LEFT JOIN AssetPrice p ON p.Asset_Code = t.Quse_Code " +
            "WHERE t.Boss_Confirmation = 1 AND date(t.Boss_Confirmation_Date) BETWEEN @Start AND @End " +
            "AND (@Type = 0 OR t.Quse_Type = @Type) AND (@Kind = 0 OR t.Transaction_Type = @Kind) ORDER BY t.Id";

        /// <summary>Items received in the range: [0] type name, [1] source code (1 bought, 2 vowed, 3 gift, 4 made here), [2] name, [3] code, [4] quantity, [5] receipt date, [6] store keeper.</summary>
        public DataTable LoadQusaquseListInformationListReport(DateTime start, DateTime end)
        {
            return LoadItems(0, 0, start, end);
        }

        /// <summary>The same for one source.</summary>
        public DataTable LoadQusaquseListInformationListReportWithSourceType(int sourceNameId, DateTime start, DateTime end)
        {
            return LoadItems(0, sourceNameId, start, end);
        }

        /// <summary>The same for one item type.</summary>
        public DataTable LoadQusaquseListInformationListReportWithType(int typeId, DateTime start, DateTime end)
        {
            return LoadItems(typeId, 0, start, end);
        }

        /// <summary>The same for one item type and one source.</summary>
        public DataTable LoadQusaquseListInformationListReportWithSourceANdType(int typeId, int sourceNameId, DateTime start, DateTime end)
        {
            return LoadItems(typeId, sourceNameId, start, end);
        }

        /// <summary>Transactions approved in the range: [0] kind (1 lend, 2 gift, 3 rent, 4 sale), [1] item type, [2] code, [3] name, [4] customer, [5] phone, [6] quantity, [7] approval date, [8] store keeper, [9] boss, [10] sale price, [11] rent a day, [12] rent a month, [13] returning date.</summary>
        public DataTable LoadQusaquseTransactionListInformationListReport(DateTime start, DateTime end)
        {
            return LoadTransactions(0, 0, start, end);
        }

        /// <summary>The same for one item type.</summary>
        public DataTable LoadQusaquseListInformationListReportWithQUSEType(int typeId, DateTime start, DateTime end)
        {
            return LoadTransactions(typeId, 0, start, end);
        }

        /// <summary>The same for one kind of transaction.</summary>
        public DataTable LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(int transactionId, DateTime start, DateTime end)
        {
            return LoadTransactions(0, transactionId, start, end);
        }

        /// <summary>The same for one item type and one kind of transaction.</summary>
        public DataTable LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(int typeId, int transactionId, DateTime start, DateTime end)
        {
            return LoadTransactions(typeId, transactionId, start, end);
        }

        private DataTable LoadItems(int typeId, int sourceId, DateTime start, DateTime end)
        {
            return _db.GetDataTable(Items, HouseListReportsController.Range(start, end, "@Type", typeId, "@Source", sourceId));
        }

        private DataTable LoadTransactions(int typeId, int kind, DateTime start, DateTime end)
        {
            return _db.GetDataTable(Transactions, HouseListReportsController.Range(start, end, "@Type", typeId, "@Kind", kind));
        }
    }
}
