// Stand-in for the scheduler's day view visual data base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class DayViewVisualDataBase {
	}
}
