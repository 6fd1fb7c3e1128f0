// Stand-in for the diagram core's orientation extensions (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class OrientationExtensions {
        public static OrientationKind ToCoreOrientation(this System.Windows.Controls.Orientation orientation) { return default; }
        public static OrientationKind Rotate(this OrientationKind orientation) { return default; }
        public static double GetSize(this OrientationKind orientation, Size size) { return default; }
        public static Point MakePoint(this OrientationKind orientation, double value, double otherValue) { return default; }
    }
}
