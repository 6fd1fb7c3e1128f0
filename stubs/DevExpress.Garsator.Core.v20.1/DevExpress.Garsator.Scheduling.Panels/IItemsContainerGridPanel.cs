// Stand-in for the scheduler's i items container grid panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainerGridPanel {
	}
}
