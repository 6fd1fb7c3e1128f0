// Stand-in for the tree list's hit test kinds (absent framework).
namespace DevExpress.Garsator.Grid.TreeList {
	public enum TreeListViewHitTest {
		Row,
		DataArea
	}
}
