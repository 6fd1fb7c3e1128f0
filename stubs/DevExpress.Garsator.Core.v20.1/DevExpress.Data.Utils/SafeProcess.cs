// Stand-in for the control suite's guarded process launcher (absent framework).
namespace DevExpress.Data.Utils {
    public static class SafeProcess {
        public static void Start(string fileName) {
        }
    }
}
