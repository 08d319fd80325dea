using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Prices of items and houses (table AssetPrice): a sale price and rents, estimated by a boss (UserID); a revision
    /// changes the asset's one price row, found by its code.</summary>
    public class AssetPriceMaintinanceController : AssetRecordController
    {
        private static readonly string[] Columns = { "Asset_Type_Name", "House_Id", "Quse_Id", "Saling_Price", "Renting_Price_Per_Day",
            "Renting_Price_Per_Month", "Renting_Price_Per_Year", "Description", "Price_Estimation_Date", "UserID", "Asset_Name", "Asset_Code" };

        private static readonly string Estimator = "(SELECT " + Name("a") + " FROM Agelgay a WHERE a.Id = p.UserID)";

        public AssetPriceMaintinanceController() : base("AssetPrice", new[] { "Price_Estimation_Date" }, Columns) { }

        /// <summary>All prices: [0] id, [1] "name (code)".</summary>
        public DataTable LoadAssetPriceInformation()
        {
            return Db.GetDataTable("SELECT Id, IFNULL(Asset_Name, '') || ' (' || IFNULL(Asset_Code, '') || ')' FROM AssetPrice ORDER BY Id");
        }

        /// <summary>[1] asset type, [2] house id, [3] item id, [4] sale price, [5] daily, [6] monthly, [7] annual rent, [8] description,
        /// [9] estimation date, [10] estimator's name.</summary>
        public DataTable LoadAssetPriceInformation(int estimateId)
        {
            return Db.GetDataTable("SELECT Id, Asset_Type_Name, House_Id, Quse_Id, Saling_Price, Renting_Price_Per_Day, Renting_Price_Per_Month, " +
                "Renting_Price_Per_Year, Description, Price_Estimation_Date, " + Estimator + " FROM AssetPrice p WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", estimateId));
        }

        /// <summary>[1] asset type, [2] house id, [3] item id, [4] daily, [5] monthly, [6] annual rent, [7] sale price,
        /// [8] estimation date, [9] estimator's name, [10] description.</summary>
        public DataTable LoadEstimatedAssetPrice(int estimateId)
        {
            return Db.GetDataTable("SELECT Id, Asset_Type_Name, House_Id, Quse_Id, Renting_Price_Per_Day, Renting_Price_Per_Month, " +
                "Renting_Price_Per_Year, Saling_Price, Price_Estimation_Date, " + Estimator + ", Description FROM AssetPrice p WHERE Id = @Id",
                SqliteDatabase.Parameters("@Id", estimateId));
        }

        /// <summary>The item's price rows: [0] id; none when it has no price yet.</summary>
        public DataTable CheckEstimatedAssetPrice(int quseId)
        {
            return Db.GetDataTable("SELECT Id FROM AssetPrice WHERE Quse_Id = @Id", SqliteDatabase.Parameters("@Id", quseId));
        }

        /// <summary>The house's price rows: [0] id; none when it has no price yet.</summary>
        public DataTable CheckEstimatedHousetPrice(int houseId)
        {
            return Db.GetDataTable("SELECT Id FROM AssetPrice WHERE House_Id = @Id", SqliteDatabase.Parameters("@Id", houseId));
        }

        public bool SaveAssetPriceData(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateAssetPriceData(Dictionary<string, string> data) { return Change(data); }

        /// <summary>Revises the price of data["Asset_Code"]: its prices, date, estimator and description. True = changed.</summary>
        public bool UpdateAssetImprovedPriceData(Dictionary<string, string> data)
        {
            string[] revised = { "Renting_Price_Per_Day", "Renting_Price_Per_Month", "Renting_Price_Per_Year", "Saling_Price", "Price_Estimation_Date",
                "UserID", "Description", "Asset_Code" };
            return Db.TryExecute("UPDATE AssetPrice SET " + string.Join(", ", revised.Take(7).Select(c => c + " = @" + c)) + " WHERE Asset_Code = @Asset_Code",
                SqliteDatabase.Parameters(revised.SelectMany(c => new object[] { "@" + c,
                    DateColumns.Contains(c) ? AgelgayInformationController.Gregorian(data[c]) : data[c] }).ToArray()));
        }

        /// <summary>The current price of the asset with this code: [0] sale price, [1] daily, [2] monthly, [3] annual rent,
        /// [4] estimation date, [5] description, [6] estimator's name, [7] code.</summary>
        public DataTable LoadEstimatedAssetPriceByCode(string assetCode)
        {
            return Db.GetDataTable("SELECT Saling_Price, Renting_Price_Per_Day, Renting_Price_Per_Month, Renting_Price_Per_Year, " +
                "Price_Estimation_Date, Description, " + Estimator + ", Asset_Code FROM AssetPrice p WHERE Asset_Code = @Code",
                SqliteDatabase.Parameters("@Code", assetCode));
        }
    }
}
