/*
 * Two layout enums: a fill mode by row, column or rectangle, and a direction by row or column.
 */
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.VisualData {
    public enum CellPositionFillMode {
        Row,
        Column,
        Rectangle
    }
    public enum CellsLayoutDirection {
        Row,
        Column
    }
}
