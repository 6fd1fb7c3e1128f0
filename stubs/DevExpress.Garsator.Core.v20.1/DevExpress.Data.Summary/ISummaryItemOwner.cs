// Stand-in for the control suite's summary item owner contract (absent framework).
namespace DevExpress.Data.Summary {
	public interface ISummaryItemOwner {
	}
}
