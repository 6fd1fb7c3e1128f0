// Stand-in for the control suite's portable dialog result (absent framework).
namespace DevExpress.Portable {
    public enum PortableDialogResult {
        OK,
        Retry
    }
}
