// Stand-in for the control suite's guarded process launcher (absent framework).
namespace DevExpress.Data.Utils {
    public static class SafeProcess {
        public static void Start(string fileName) {
        }
        public static bool TryStart(string fileName, string arguments, System.Action<System.Diagnostics.ProcessStartInfo> setup) { return default; }
    }
}
