// Stand-in for the scheduler's i brush provider, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushProvider {
	}
}
