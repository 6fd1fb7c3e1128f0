// Stand-in for the scheduler's one month view visual data base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthViewVisualDataBase {
	}
}
