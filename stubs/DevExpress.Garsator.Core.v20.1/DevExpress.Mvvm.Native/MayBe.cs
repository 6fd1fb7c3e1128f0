// Stand-in for the control suite's null-conditional helpers (absent framework).
using System;
namespace DevExpress.Mvvm.Native {
    public static class MayBe {
        public static void Do<TI>(this TI input, Action<TI> action) {
        }
    }
}
