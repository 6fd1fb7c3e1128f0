// Stand-in for the control suite's auto-suggest editor (absent framework).
namespace DevExpress.Garsator.Editors {
	public class AutoSuggestEdit : PopupBaseEdit {
	}
}
