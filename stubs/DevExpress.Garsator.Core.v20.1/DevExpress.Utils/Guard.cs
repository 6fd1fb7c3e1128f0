// Stand-in for the control suite's argument checks (absent framework).
namespace DevExpress.Utils {
    public static class Guard {
        public static void ArgumentNotNull(object value, string name) {
        }
    }
}
