// Stand-in for the scheduler's items container grids panel data, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class ItemsContainerGridsPanelData {
	}
}
