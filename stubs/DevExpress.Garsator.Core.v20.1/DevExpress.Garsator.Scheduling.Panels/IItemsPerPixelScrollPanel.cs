// Stand-in for the scheduler's per-pixel items scroll panel contract (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsPerPixelScrollPanel {
		double GetItemsOffsetFromPxOffset(double px);
	}
}
