// Stand-in for the control suite's summary collection kinds (absent framework).
namespace DevExpress.Data {
	public enum SummaryItemCollectionType {
		GroupRow
	}
}
