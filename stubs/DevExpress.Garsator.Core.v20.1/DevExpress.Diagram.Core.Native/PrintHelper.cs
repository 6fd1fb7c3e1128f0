// Stand-in for the diagram core's print helper (absent framework).
using System.Windows;
namespace DevExpress.Diagram.Core.Native {
    public static class PrintHelper {
        public static Size GetNormalSize(Size size) { return default; }
        public static Size Ceiling(Size size) { return default; }
        public static DiagramPrintPages CreatePrintPages(IDiagramControl diagram, Size pageSize, ThicknessInfo pageMargin, ScaleSettings settings) { return default; }
        public static DiagramPrintPages CreatePrintPages(IDiagramControl diagram, Size pageSize, ThicknessInfo pageMargin, Rect printBounds, ScaleSettings settings) { return default; }
        public static PrintRange CalcPageRange(int from, int to, int pageCount) { return default; }

        public struct PrintRange {
            public int From { get; }
            public int Count { get; }
        }
    }
}
