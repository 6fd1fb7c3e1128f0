// Stand-in for the scheduler's brush provider contract (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushProvider {
	}
}
