// Stand-in for the scheduler's panel item data contract, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemData {
	}
}
