// Stand-in for the control suite's multi query item ex (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class MultiQueryItemEx : MultiQueryItem {
        public DevExpress.DataAccess.Native.DataFederation.QueryBuilder.QueryItemType ItemType { get; set; }
    }
}
