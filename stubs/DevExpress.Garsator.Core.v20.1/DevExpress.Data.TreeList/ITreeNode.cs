// Stand-in for the control suite's tree node contract (absent framework).
namespace DevExpress.Data.TreeList {
	public interface ITreeNode {
	}
}
