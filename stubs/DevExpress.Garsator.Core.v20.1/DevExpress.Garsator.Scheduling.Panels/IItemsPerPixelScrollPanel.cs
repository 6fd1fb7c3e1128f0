// Stand-in for the scheduler's i items per pixel scroll panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsPerPixelScrollPanel {
	}
}
