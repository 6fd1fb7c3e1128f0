// Stand-in for the scheduler's cell position info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellPositionInfo {
	}
}
