// Stand-in for the scheduler's i navigation callback service, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public interface INavigationCallbackService {
	}
}
