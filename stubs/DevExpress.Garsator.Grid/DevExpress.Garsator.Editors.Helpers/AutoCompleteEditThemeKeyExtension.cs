// Stand-in for the control suite's auto-complete editor theme key (absent framework).
namespace DevExpress.Garsator.Editors.Helpers {
	public class AutoCompleteEditThemeKeyExtension {
		public DevExpress.Garsator.Grid.Themes.AutoCompleteEditGridThemeKeys ResourceKey { get; set; }
		public string ThemeName { get; set; }
	}
}
