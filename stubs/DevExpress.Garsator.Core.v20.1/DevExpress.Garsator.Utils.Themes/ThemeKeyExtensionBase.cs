// Stand-in for the control suite's theme resource key markup extension (absent framework).
using System.Windows;
using System;
using System.Reflection;
namespace DevExpress.Garsator.Utils.Themes {
    public class ThemeKeyExtensionBase<T> : ResourceKey {
        public override System.Reflection.Assembly Assembly { get { return default; } }
        public T ResourceKey { get; set; }
    }
}
