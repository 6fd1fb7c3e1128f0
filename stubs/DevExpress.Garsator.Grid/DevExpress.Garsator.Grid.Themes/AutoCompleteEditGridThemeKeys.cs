// Stand-in for the control suite's auto-complete grid theme keys (absent framework).
namespace DevExpress.Garsator.Grid.Themes {
	public enum AutoCompleteEditGridThemeKeys {
		PopupContentTemplate
	}
}
