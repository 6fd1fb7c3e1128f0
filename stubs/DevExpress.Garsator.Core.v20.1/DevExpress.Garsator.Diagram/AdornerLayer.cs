// Stand-in for the diagram's adorner layer attached properties (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public static class AdornerLayer {
        /// <summary>
        /// Left null and GetZoom gives 0, unlike the library.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty;
        public static double GetZoom(DependencyObject obj) { return default; }
    }
}
