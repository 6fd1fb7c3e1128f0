// Stand-in for the scheduler's cells grid info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class CellsGridInfo {
	}
}
