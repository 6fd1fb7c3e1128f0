// Stand-in for the control suite's operating system version checks (absent framework).
namespace DevExpress.Dialogs.Core.Base.Helpers {
    public static class OSHelper {
        public static bool IsWinVistaOrHigher { get; }
    }
}
