// Stand-in for the control suite's auto-suggest editor property provider (absent framework).
namespace DevExpress.Garsator.Editors.Native {
	public class AutoSuggestEditPropertyProvider : ActualPropertyProvider {
		public SelectionEventMode SelectionEventMode { get; }
		public bool ClosePopupOnClick { get; }
	}
}
