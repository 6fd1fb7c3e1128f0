// Stand-in for the control suite's theme key extension base (absent framework).
using System;
using System.Reflection;
using System.Windows;
namespace DevExpress.Garsator.Utils.Themes {
    public abstract class ThemeKeyExtensionBase<T> : ResourceKey {
        public T ResourceKey { get; set; }
        public override Assembly Assembly { get { return default; } }
    }
}
