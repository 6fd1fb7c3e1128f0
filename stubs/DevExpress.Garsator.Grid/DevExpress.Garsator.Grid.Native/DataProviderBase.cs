// Stand-in for the control suite's grid data provider (absent framework).
namespace DevExpress.Garsator.Grid.Native {
    public class DataProviderBase {
        public object DataSource { get; set; }
		public int ListSourceRowCount { get; }
		public bool IsSummaryItemExists(DevExpress.Data.SummaryItemCollectionType itemsType, SummaryItemBase item) { return default; }
    }
}
