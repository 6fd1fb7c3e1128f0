// Stand-in for the scheduler's items container data contract (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainerData : IItemData {
	}
}
