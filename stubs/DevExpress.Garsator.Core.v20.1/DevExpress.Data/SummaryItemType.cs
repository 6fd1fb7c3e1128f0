// Stand-in for the control suite's summary kinds (absent framework).
namespace DevExpress.Data {
	public enum SummaryItemType {
		Count
	}
}
