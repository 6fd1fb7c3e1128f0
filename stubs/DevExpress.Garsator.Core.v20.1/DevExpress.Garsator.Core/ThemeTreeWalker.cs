// Stand-in for the control suite's theme tree walker (absent framework).
namespace DevExpress.Garsator.Core {
    public class ThemeTreeWalker {
        public string ThemeName { get; set; }
    }
}
