// Stand-in for the scheduler's list view visual data (absent framework).
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class ListViewVisualData : ListViewVisualDataBase {
		public ListViewVisualData(ListView view) { }
		public GridControl TryGetGridControl() { return default; }
	}
}
