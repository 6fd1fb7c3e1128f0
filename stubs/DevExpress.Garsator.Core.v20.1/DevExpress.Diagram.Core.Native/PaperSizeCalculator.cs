// Stand-in for the diagram core's paper size calculator (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class PaperSizeCalculator {
        public static string GetForcedKindsPrefix(System.Drawing.Printing.PaperKind paperKind, string format) { return default; }
        public static System.Drawing.Printing.PaperKind? CalculatePaperKind(Size size, System.Drawing.Printing.PaperKind? defaultPaperKind, double tolerance) { return default; }
    }
}
