// Stand-in for the scheduler's i scroll panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IScrollPanel {
	}
}
