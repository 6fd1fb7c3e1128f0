// Stand-in for the scheduler's i tree item, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public interface ITreeItem {
	}
}
