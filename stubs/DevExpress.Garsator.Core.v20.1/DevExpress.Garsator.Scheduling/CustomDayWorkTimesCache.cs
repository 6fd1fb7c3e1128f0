// Stand-in for the scheduler's custom day work times cache, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class CustomDayWorkTimesCache {
	}
}
