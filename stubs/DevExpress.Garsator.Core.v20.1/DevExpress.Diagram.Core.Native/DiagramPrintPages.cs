// Stand-in for the diagram core's print page layout (absent framework).
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core.Native {
    public class DiagramPrintPages {
        public IEnumerable<Rect> Pages { get; }
        public Size PageSize { get; }
        public ThicknessInfo PageMargin { get; }
        public int TotalPageCount { get; }
        public Rect PrintBounds { get; }
        public Rect BackgroundBounds { get; }
        public double Scale { get; }
        public Rect GetPageBounds(int pageIndex) { return default; }
        public Rect GetPagePrintBounds(int pageIndex) { return default; }
    }
}
