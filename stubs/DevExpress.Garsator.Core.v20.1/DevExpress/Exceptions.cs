// Stand-in for the control suite's exception helper (absent framework).
namespace DevExpress {
    public static class Exceptions {
        public static void ThrowInvalidOperationException(string message) {
        }
        public static void ThrowArgumentNullException(string argumentName) {
        }
        public static void ThrowArgumentException(string argumentName, object argumentValue) {
        }
    }
}
