using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Purchase requests (table AssetPurchaseRequest), made by the store keeper and confirmed by the boss.</summary>
    public class AssetPurchaseRequestController : AssetRecordController
    {
        public AssetPurchaseRequestController() : base("AssetPurchaseRequest", new[] { "Requested_Date" }, "Asset_Type", "Quantity", "Reason",
            "Requested_Date", "Description", "Asset_Name", "UserID", "Store_Keeper") { }

        /// <summary>All requests: [0] id, [1] "type: name (quantity)".</summary>
        public DataTable LoadAssetPurchaseRequestInformation()
        {
            return Db.GetDataTable("SELECT r.Id, t.Quse_Type_Name || ': ' || IFNULL(r.Asset_Name, '') || ' (' || r.Quantity || ')' " +
                "FROM AssetPurchaseRequest r JOIN QuseTypeName t ON t.Id = r.Asset_Type ORDER BY r.Id");
        }

        /// <summary>[1] asset type, [2] quantity, [3] reason, [4] requested date, [5] description, [6] asset name, [7] type name.</summary>
        public DataTable LoadAssetPurchaseRequestInformation(int requestId)
        {
            return Db.GetDataTable("SELECT r.Id, r.Asset_Type, r.Quantity, r.Reason, r.Requested_Date, r.Description, r.Asset_Name, t.Quse_Type_Name " +
                "FROM AssetPurchaseRequest r LEFT JOIN QuseTypeName t ON t.Id = r.Asset_Type WHERE r.Id = @Id", SqliteDatabase.Parameters("@Id", requestId));
        }

        public bool SaveAssetPurchaseRequest(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateAssetPurchaseRequest(Dictionary<string, string> data) { return Change(data); }
    }
}
