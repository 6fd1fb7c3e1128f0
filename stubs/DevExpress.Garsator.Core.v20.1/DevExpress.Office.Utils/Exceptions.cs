// Stand-in for the office engine's exception helper (absent framework).
namespace DevExpress.Office.Utils {
    public static class Exceptions {
        public static void ThrowInvalidOperationException(string message) {
        }
    }
}
