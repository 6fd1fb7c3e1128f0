/*
 * Resource keys for the checked tree-list filter element's templates, styles, margin and
 * background.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Themes {
	public enum CheckedTreeListFilterElementThemeKeys {
		Template,
		TreeViewStyle,
		TreeViewTemplate,
		TreeViewScrollViewerTemplate,
		SearchControlStyle,
		SearchControlMargin,
		DataPresenterBackground
	}
}
