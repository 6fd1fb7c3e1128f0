// Stand-in for the scheduler's i interval resource, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public interface IIntervalResource {
	}
}
