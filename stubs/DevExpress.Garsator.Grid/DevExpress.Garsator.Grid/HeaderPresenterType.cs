// Stand-in for the control suite's header presenter kinds (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum HeaderPresenterType {
		ColumnChooser
	}
}
