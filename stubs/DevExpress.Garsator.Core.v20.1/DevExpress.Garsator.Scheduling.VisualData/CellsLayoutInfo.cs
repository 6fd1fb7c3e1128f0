// Stand-in for the scheduler's cells layout info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellsLayoutInfo {
	}
}
