// Stand-in for the control suite's printing system native helpers (absent framework).
using System;

namespace DevExpress.XtraPrinting.Native {
    public static class PSNativeMethods {
        public static bool IsNumericalType(Type type) { return default; }
    }
}
