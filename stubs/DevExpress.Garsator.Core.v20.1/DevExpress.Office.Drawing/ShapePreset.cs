// Stand-in for the control suite's shape preset (absent framework).
namespace DevExpress.Office.Drawing {
    public enum ShapePreset {
        RoundRectangle
    }
}
