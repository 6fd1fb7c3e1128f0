// Stand-in for the scheduler's tree item, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class TreeItem : ITreeItem {
		public static TreeItem CreateBound(object item, string[] groupIdPath, string[] checkBoxPath, string[] captionPath) { return default; }
	}
}
