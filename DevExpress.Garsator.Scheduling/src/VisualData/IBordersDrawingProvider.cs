/*
 * Internal contract for drawing cell borders. It exposes separate vertical and horizontal
 * thicknesses, a complex-borders flag, a color index per row, column and direction, and pens
 * fetched by color index or by cell.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.Garsator.Scheduling.Reporting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Garsator.Scheduling.VisualData {
    internal interface IBordersDrawingProvider {
        bool HasComplexBorders { get; }
        double VerticalBorderThickness { get; }
        double HorizontalBorderThickness { get; }
        
        Pen GetPen(int colorIndex, bool isVertical);
        Pen GetPen(int row, int column, bool isVertical);
        int GetColorIndex(int row, int column, bool isVertical);
    }
}
