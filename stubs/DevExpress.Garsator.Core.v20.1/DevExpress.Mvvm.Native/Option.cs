// Stand-in for the MVVM helpers' optional value factory (absent framework).
namespace DevExpress.Mvvm.Native {
    public static class Option {
        public static Option<T> AsOption<T>(this T value) { return default; }
    }
}
