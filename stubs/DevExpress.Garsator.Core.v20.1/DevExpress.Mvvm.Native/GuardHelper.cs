// Stand-in for the control suite's argument checks (absent framework).
namespace DevExpress.Mvvm.Native {
    public static class GuardHelper {
        public static void ArgumentNotNull(object value, string name) { }
    }
}
