// Stand-in for the scheduler's items containers panel contract (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainersPanel {
	}
}
