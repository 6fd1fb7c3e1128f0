// Stand-in for the scheduler's custom work times cache base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class CustomWorkTimesCacheBase {
	}
}
