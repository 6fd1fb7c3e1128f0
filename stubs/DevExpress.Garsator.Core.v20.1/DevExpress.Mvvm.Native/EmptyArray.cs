// Stand-in for the control suite's shared empty array (absent framework).
namespace DevExpress.Mvvm.Native {
    public static class EmptyArray<T> {
        public static T[] Instance { get; }
    }
}
