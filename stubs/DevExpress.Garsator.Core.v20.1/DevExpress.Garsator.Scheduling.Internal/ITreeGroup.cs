// Stand-in for the scheduler's tree group contract, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public interface ITreeGroup {
	}
}
