// Stand-in for the control suite's platform-neutral dialog result (absent framework).
namespace DevExpress.Utils.CommonDialogs.Internal {
    public enum DialogResult {
    }
}
