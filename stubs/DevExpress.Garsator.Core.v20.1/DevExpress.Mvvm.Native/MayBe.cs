// Stand-in for the MVVM helpers' maybe-monad extensions (absent framework).
using System;
using System.Collections.Generic;
namespace DevExpress.Mvvm.Native {
    public static class MayBe {
        public static void Do<TI>(this TI input, Action<TI> action) where TI : class { }
    }
}
