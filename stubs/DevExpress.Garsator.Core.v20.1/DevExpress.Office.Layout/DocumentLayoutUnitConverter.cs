// Stand-in for the office engine's layout unit converter (absent framework).
namespace DevExpress.Office.Layout {
    /// <summary>
    /// Returns zeros here, while DevExpress converts units.
    /// </summary>
    public class DocumentLayoutUnitConverter {
        public int ToModelUnits(int value) {
            return default;
        }
        public int ToLayoutUnits(int value) {
            return default;
        }
        public float Dpi { get { return default; } }
        public System.Drawing.Rectangle LayoutUnitsToPixels(System.Drawing.Rectangle value, float dpiX, float dpiY) { return default; }
        public float PointsToLayoutUnitsF(float value) { return default; }
    }
}
