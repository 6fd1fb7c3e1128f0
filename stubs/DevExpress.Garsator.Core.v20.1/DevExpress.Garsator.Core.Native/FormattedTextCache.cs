// Stand-in for the diagram core's formatted text cache (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Core.Native {
    public class FormattedTextCache {
        public FormattedTextCache(FrameworkElement owner) { }
        public static void Register<T>(DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<T> registrator, Action<T> invalidate) where T : DependencyObject { }
        public FormattedText Get(string text) { return default; }
        public void Invalidate() { }
    }
}
