// Stand-in for the diagram core's item style pairing extensions (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public static class ItemStylePairExtensions {
        public static ItemStylePair<T> WithStyle<T>(this T item, IDiagramItemStyle style) where T : IDiagramItem { return default; }
    }
}
