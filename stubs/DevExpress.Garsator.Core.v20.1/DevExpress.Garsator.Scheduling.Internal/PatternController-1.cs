// Stand-in for the scheduler's pattern controller, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class PatternController<T> {
	}
}
