// Stand-in for the spell checker's behavior lookup (absent framework).
using System.Windows;
namespace DevExpress.Garsator.SpellChecker.Native {
    public class BehaviorHelper {
        public static BehaviorHelper Instance { get; set; }
        public CheckAsYouTypeBehavior TryGetBehavior(DependencyObject editor) {
            return default;
        }
    }
}
