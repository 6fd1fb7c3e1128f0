// Stand-in for the scheduler's week view, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class WeekView {
	}
}
