// Stand-in for the portable layer's dialog result (absent framework).
namespace DevExpress.Portable {
    public enum PortableDialogResult { None, OK, Retry }
}
