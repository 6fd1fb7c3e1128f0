// Stand-in for the printing library's graphics resolutions (absent framework).
using System;
namespace DevExpress.XtraPrinting {
    public static class GraphicsDpi {
        public const float Pixel = 96f;
        public static float UnitToDpiI(System.Drawing.GraphicsUnit unit) { return default; }
    }
}
