// Stand-in for the scheduler's tree manager base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class TreeManagerBase {
	}
}
