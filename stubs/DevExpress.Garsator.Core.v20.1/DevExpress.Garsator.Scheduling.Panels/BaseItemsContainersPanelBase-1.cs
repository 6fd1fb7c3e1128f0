// Stand-in for the scheduler's base items containers panel base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class BaseItemsContainersPanelBase<T> {
	}
}
