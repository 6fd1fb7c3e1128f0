// Stand-in for the control suite's empty exception handler (absent framework).
namespace DevExpress.DataAccess.Native {
    public class EmptyExceptionHandler : DevExpress.DataAccess.Wizard.Services.IExceptionHandler {
        public bool AnyExceptions { get { return default; } }
        public void HandleException(System.Exception exception) { }
    }
}
