// Stand-in for the scheduler's i items container panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainerPanel {
	}
}
