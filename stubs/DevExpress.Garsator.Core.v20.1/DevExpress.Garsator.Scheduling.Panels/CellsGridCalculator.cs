// Stand-in for the scheduler's cells grid calculator, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class CellsGridCalculator {
	}
}
