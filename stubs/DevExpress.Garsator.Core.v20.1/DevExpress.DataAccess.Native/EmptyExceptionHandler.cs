// Stand-in for the control suite's empty exception handler (absent framework).
namespace DevExpress.DataAccess.Native {
    public class EmptyExceptionHandler {
    }
}
