// Stand-in for the scheduler's grids items containers panel contract (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainerGridsPanel {
	}
}
