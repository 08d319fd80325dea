using System.Collections.Generic;
using System.Data;
using ZENNORIA.Global.DatabaseController.DataAccessLayer;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    /// <summary>Purchase requests (table AssetPurchaseRequest), made by the store keeper and confirmed by the boss.</summary>
    public class AssetPurchaseRequestController : AssetRecordController
    {
        public AssetPurchaseRequestController() : base("AssetPurchaseRequest", new[] { "Requested_Date" }, "Asset_Type", "Quantity", "Reason",
            "Requested_Date", "Description", "Asset_Name", "UserID", "Store_Keeper") { }

        /// <summary>All requests: [0] id, [1] "type: name (quantity)".</summary>
        public DataTable LoadAssetPurchaseRequestInformation() { return Requests("1 = 1"); }

        /// <summary>[1] asset type, [2] quantity, [3] reason, [4] requested date, [5] description, [6] asset name, [7] type name,
        /// [8] boss decision (1 approved, 0 refused), [9] boss comment, [10] decision date.</summary>
        public DataTable LoadAssetPurchaseRequestInformation(int requestId)
        {
            return Db.GetDataTable("SELECT r.Id, r.Asset_Type, r.Quantity, r.Reason, r.Requested_Date, r.Description, r.Asset_Name, t.Quse_Type_Name, " +
                "r.Boss_Confirmation, r.Boss_Comment, r.Boss_Confirmation_Date FROM AssetPurchaseRequest r LEFT JOIN QuseTypeName t ON t.Id = r.Asset_Type WHERE r.Id = @Id", SqliteDatabase.Parameters("@Id", requestId));
        }

        public bool SaveAssetPurchaseRequest(Dictionary<string, string> data) { return Save(data); }

        public bool UpdateAssetPurchaseRequest(Dictionary<string, string> data) { return Change(data); }

        /// <summary>Requests waiting for the boss: [0] id, [1] "type: name (quantity)".</summary>
        public DataTable LoadBossUnconfirmedPuchaseRequestList() { return Requests("r.Boss_Confirmation IS NULL"); }

        /// <summary>As LoadAssetPurchaseRequestInformation(int): [2] quantity, [3] reason, [4] requested date, [5] description,
        /// [6] asset name, [7] type name.</summary>
        public DataTable LoadBossUnconfirmedPuchaseRequestList(int requestId) { return LoadAssetPurchaseRequestInformation(requestId); }

        /// <summary>The boss approves ('1') or refuses a request not decided yet (keys Id, Confirmation_Type, Boss_Comment,
        /// Confirmation_Date, UserID). True = decided now.</summary>
        public bool SendBossPuchaseRequestConfirmationData(Dictionary<string, string> data) { return Decision("Boss", "1 = 1", data); }

        /// <summary>Requests the boss decided that the store keeper has not carried out or cancelled: [0] id, [1] "type: name (quantity)".</summary>
        public DataTable LoadBossConfirmedAssetPuchaseRequestList() { return Requests("r.Boss_Confirmation IS NOT NULL AND r.Purchase_Confirmation IS NULL"); }

        /// <summary>As LoadAssetPurchaseRequestInformation(int): [2]-[7] the request, [8] boss decision (1 approved), [9] boss comment,
        /// [10] decision date.</summary>
        public DataTable LoaBossConfirmedPurchasRequestList(int requestId) { return LoadAssetPurchaseRequestInformation(requestId); }

        /// <summary>The store keeper carries out the approved request id on the Ethiopian date. True = done now.</summary>
        public bool AssurePurchaseRequest(string userId, string storeKeeperConfirmationDate, int id)
        {
            return Purchase("Boss_Confirmation = 1", 1, userId, storeKeeperConfirmationDate, id);
        }

        /// <summary>The store keeper closes the decided request id without buying, on the Ethiopian date. True = cancelled now.</summary>
        public bool CancelPurchaseRequest(string userId, string storeKeeperConfirmationDate, int id)
        {
            return Purchase("Boss_Confirmation IS NOT NULL", 0, userId, storeKeeperConfirmationDate, id);
        }

        private bool Purchase(string condition, int done, string userId, string date, int id)
        {
            return UpdateWhere("Purchase_Confirmation IS NULL AND " + condition, id, "Purchase_Confirmation", done,
                "Purchase_Date", AgelgayInformationController.Gregorian(date), "Purchase_UserID", userId);
        }

        private DataTable Requests(string condition)
        {
            return Db.GetDataTable("SELECT r.Id, t.Quse_Type_Name || ': ' || IFNULL(r.Asset_Name, '') || ' (' || r.Quantity || ')' " +
                "FROM AssetPurchaseRequest r JOIN QuseTypeName t ON t.Id = r.Asset_Type WHERE " + condition + " ORDER BY r.Id");
        }
    }
}
