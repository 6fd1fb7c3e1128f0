// Stand-in for the control suite's layout unit converter (absent framework).
namespace DevExpress.Office.Layout {
    public abstract class DocumentLayoutUnitConverter {
        public float Dpi { get { return default; } }
        public System.Drawing.Rectangle LayoutUnitsToPixels(System.Drawing.Rectangle value, float dpiX, float dpiY) { return default; }
        public float PointsToLayoutUnitsF(float value) { return default; }
    }
}
