// Stand-in for the scheduler's timeline view custom work times cache (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class CustomTimelineWorkTimesCache : CustomWorkTimesCacheBase {
	}
}
