/*
 * Values for breadcrumb navigation: history directions, the role of a history item, whether the
 * box shows crumbs or a path, and kinds of history update.
 */
namespace DevExpress.Garsator.Dialogs.Native {
	public enum BreadCrumbHistoryDirection {
		Backward,
		Forward
	}
	public enum BreadCrumbHistoryItemType {
		Current,
		Backward,
		Forward
	}
	public enum BreadCrumbsBoxState {
		Crumbs, Path
	}
	public enum BreadCrumbHistoryUpdateKind {
		Backward,
		Forward,
		RecentLocation,
		Increase
	}
}
