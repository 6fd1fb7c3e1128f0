// Stand-in for the control suite's safe process starter (absent framework).
namespace DevExpress.Office.Services.Implementation {
    public static class SafeProcess {
        public static bool TryStart(string fileName, string arguments, System.Action<System.Diagnostics.ProcessStartInfo> setup) { return default; }
    }
}
