// Stand-in for the spell checker's attached spelling settings (absent framework).
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.SpellChecker {
    public static class SpellingSettings {
        public static Color GetUnderlineColor(DependencyObject d) {
            return default;
        }
        public static UnderlineStyle GetUnderlineStyle(DependencyObject d) {
            return default;
        }
    }
}
