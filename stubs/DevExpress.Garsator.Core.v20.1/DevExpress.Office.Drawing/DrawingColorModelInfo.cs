// Stand-in for the control suite's drawing color model info (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingColorModelInfo {
        public static DrawingColorModelInfo CreateScheme(SchemeColorValues value) { return default; }
    }
}
