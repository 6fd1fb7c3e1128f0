// Stand-in for the control suite's theme resource key markup extension (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Utils.Themes {
    public class ThemeKeyExtensionBase<T> : ResourceKey {
        public override System.Reflection.Assembly Assembly { get { return default; } }
    }
}
