// Stand-in for the control suite's grid control (absent framework).
namespace DevExpress.Garsator.Grid {
	public partial class GridControl : DataControlBase {
		public GridViewBase View { get; }
		public DevExpress.Data.Summary.ISummaryItemOwner GroupSummary { get; }
		public int GetRowHandleByListIndex(int listIndex) { return default; }
		public int GetListIndexByRowHandle(int rowHandle) { return default; }
	}
}
