// Stand-in for the control suite's summary item contract (absent framework).
namespace DevExpress.Data.Summary {
	public interface ISummaryItem {
		DevExpress.Data.SummaryItemType SummaryType { get; }
		string FieldName { get; }
	}
}
