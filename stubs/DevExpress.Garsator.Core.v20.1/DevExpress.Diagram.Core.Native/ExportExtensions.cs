// Stand-in for the diagram core's export extensions (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class ExportExtensions {
        public static Rect GetBackgroundPrintBounds(this IDiagramControl diagram) { return default; }
        public static Rect GetActualExportBounds(this IDiagramControl diagram) { return default; }
        public static Rect GetActualPrintBounds(this IDiagramControl diagram) { return default; }
        public static bool IsContentExport(this IDiagramControl diagram) { return default; }
    }
}
