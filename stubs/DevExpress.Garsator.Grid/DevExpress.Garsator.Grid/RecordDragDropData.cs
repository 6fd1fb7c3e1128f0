// Stand-in for the control suite's drag-and-drop data of grid records (absent framework).
namespace DevExpress.Garsator.Grid {
	public class RecordDragDropData {
		public object[] Records { get; }
	}
}
