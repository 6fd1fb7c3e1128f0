// Stand-in for the MVVM helpers' factory of either-values (absent framework).
namespace DevExpress.Mvvm.Native {
    public static class Either {
        public static Either<TLeft, object> AsLeft<TLeft>(TLeft value) { return default; }
        public static Either<object, TRight> AsRight<TRight>(TRight value) { return default; }
    }
}
