// Stand-in for the control suite's tree list node change type (absent framework).
namespace DevExpress.Data.TreeList {
	public enum NodeChangeType {
		Add,
		Remove
	}
}
