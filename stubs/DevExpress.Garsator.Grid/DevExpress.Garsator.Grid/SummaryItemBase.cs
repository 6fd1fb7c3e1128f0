// Stand-in for the control suite's grid summary item base (absent framework).
namespace DevExpress.Garsator.Grid {
	public abstract class SummaryItemBase {
	}
}
