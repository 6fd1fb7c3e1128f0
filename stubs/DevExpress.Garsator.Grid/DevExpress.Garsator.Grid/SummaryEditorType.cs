// Stand-in for the control suite's summary editor kinds (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum SummaryEditorType {
		GroupRow
	}
}
