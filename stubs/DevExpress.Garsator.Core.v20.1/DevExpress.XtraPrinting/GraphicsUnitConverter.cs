// Stand-in for the printing library's graphics unit converter (absent framework).
using System;
namespace DevExpress.XtraPrinting {
    public static class GraphicsUnitConverter {
        public static float Convert(float value, float fromDpi, float toDpi) { return default; }
    }
}
