// Stand-in for the scheduler's brush transform contract, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushTransform {
	}
}
