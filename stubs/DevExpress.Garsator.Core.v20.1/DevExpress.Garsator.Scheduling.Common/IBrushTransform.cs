// Stand-in for the scheduler's i brush transform, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushTransform {
	}
}
