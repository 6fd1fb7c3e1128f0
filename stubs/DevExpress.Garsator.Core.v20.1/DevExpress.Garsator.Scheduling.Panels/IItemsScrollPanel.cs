// Stand-in for the scheduler's items scroll panel contract, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsScrollPanel {
	}
}
