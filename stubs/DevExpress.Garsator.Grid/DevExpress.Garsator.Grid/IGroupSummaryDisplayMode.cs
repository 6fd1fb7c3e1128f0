// Stand-in for the control suite's group summary display mode contract (absent framework).
namespace DevExpress.Garsator.Grid {
	public interface IGroupSummaryDisplayMode {
		GroupSummaryDisplayMode GroupSummaryDisplayMode { get; }
	}
}
