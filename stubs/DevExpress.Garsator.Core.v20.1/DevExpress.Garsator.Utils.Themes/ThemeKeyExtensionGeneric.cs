// Stand-in for the control suite's theme key extension generic (absent framework).
namespace DevExpress.Garsator.Utils.Themes {
    public class ThemeKeyExtensionGeneric {
        public object ThemeName { get; set; }
    }
}
